/*
 * Builds two kinds of response as windows-1251 encoded XML from a parsed seller file and a signer:
 * the buyer title through TryBuild and the clarification notice through TryBuildClarification.
 * Both take the same path. They check inputs and return false with a message, derive a new file
 * identifier from parts of the seller's identifier with parts 2 and 3 swapped, assemble the
 * element tree, then serialize it into a byte array. Each call reads the clock once and uses that
 * instant for every date and time it writes. Only the buyer title is rechecked by Validate before
 * serialization, while Party and Fio build shared subtrees.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace CylaRen.Methods
{
    // Разобранный файл продавца.
    public class EdoLiteSellerFile
    {
        /// <summary>
        /// For TryBuild this must split on underscores into exactly twelve parts beginning ON and
        /// NSCHFDOPPR. TryBuildClarification only needs four parts and uses parts 2 and 3 as the
        /// two participant ids.
        /// </summary>
        public string FileId { get; set; }
        /// <summary>
        /// Compared ordinally with "5.03", so a value such as " 5.03" or "5.3" makes TryBuild
        /// return false.
        /// </summary>
        public string Version { get; set; }          // версия УПД
        public string Function { get; set; }         // функция документа: СЧФ / ДОП / СЧФДОП
        public string DocumentName { get; set; }     // НаимДокОпрПр
        public string DocumentNumber { get; set; }
        public string DocumentDate { get; set; }
        public string DateFile { get; set; }         // ДатаФайлИнфПр
        public string TimeFile { get; set; }         // ВремФайлИнфПр
        /// <summary>
        /// Written as the text of ЭП in the title and of ЭППолФайл in the clarification notice.
        /// Both builders refuse a blank value.
        /// </summary>
        public string SellerSignatureBase64 { get; set; } // подпись продавца (ЭП)
        /// <summary>
        /// Read only by TryBuildClarification for the sender element. When blank, the seller's
        /// participant id (part 3 of FileId) is written as НаимОрг instead.
        /// </summary>
        public string SellerName { get; set; }
        public string SellerInn { get; set; }
        public string SellerKpp { get; set; }
        public string Xml { get; set; }
    }

    // Подписант для титула покупателя.
    public class EdoLiteSigner
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string Position { get; set; }

        // Наименование организации-составителя.
        public string EconomicName { get; set; }

        // ИНН и КПП подписанта: по ним выбирается ЮЛ или ИП в УчастЭДО.
        public string Inn { get; set; }
        /// <summary>
        /// Party writes an ИП only when Inn has exactly 12 characters and Kpp is blank. Every other
        /// combination, including a null Inn, produces a ЮЛ.
        /// </summary>
        public string Kpp { get; set; }

        public string SuggestedPosition { get; set; }
    }

    // Строит титул покупателя (подтверждение получения УПД) формата 5.03.
    //
    // Без версии продавца 5.03 или без ФИО подписанта TryBuild возвращает false с текстом ошибки.
    public static class EdoLiteBuyerTitle
    {
        /// <summary>
        /// On success returns true with xmlBytes and fileId set. On a failed input check it returns
        /// false with error set, xmlBytes null and fileId empty. A Validate failure is the
        /// exception: it also returns false, but fileId is already filled by then.
        /// </summary>
        public static bool TryBuild(EdoLiteSellerFile seller, EdoLiteSigner signer, out byte[] xmlBytes, out string fileId, out string error)
        {
            // Out parameters are reset first, so every early return leaves them in a defined
            // state.
            xmlBytes = null;
            fileId = string.Empty;
            error = string.Empty;

            if (seller == null)
            {
                error = "Нет файла продавца.";
                return false;
            }

            if (!string.Equals(seller.Version, "5.03", StringComparison.Ordinal))
            {
                error = "Титул покупателя формируется только для версии 5.03. В файле продавца версия \"" + seller.Version + "\".";
                return false;
            }

            // A null Function passes this comparison and is refused by the null check further
            // down, before any XAttribute is built from it.
            if (seller.Function == "СЧФ")
            {
                error = "Для счета-фактуры без отгрузки титул покупателя не формируется.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(seller.DocumentName))
            {
                error = "В файле продавца нет наименования документа (НаимДокОпр).";
                return false;
            }

            if (string.IsNullOrWhiteSpace(seller.FileId) || string.IsNullOrWhiteSpace(seller.SellerSignatureBase64))
            {
                error = "Нет идентификатора файла продавца или его подписи.";
                return false;
            }

            // FirstName is required here, unlike in TryBuildClarification, while MiddleName stays
            // optional.
            if (signer == null || string.IsNullOrWhiteSpace(signer.LastName) || string.IsNullOrWhiteSpace(signer.FirstName))
            {
                error = "В сертификате не найдены фамилия и имя подписанта.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(signer.Position))
            {
                error = "Не указана должность подписанта.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(signer.EconomicName))
            {
                error = "Не удалось определить наименование организации из сертификата.";
                return false;
            }

            if (seller.Function == null || seller.DateFile == null || seller.TimeFile == null ||
                seller.DocumentNumber == null || seller.DocumentDate == null)
            {
                error = "В файле продавца нет функции, номера или даты документа, даты или времени файла.";
                return false;
            }

            // Идентификатор файла продавца 5.03: ON_NSCHFDOPPR_..., 12 частей через "_".
            string[] idParts = seller.FileId.Split('_');
            // An id such as ON_NSCHFDOPPR_R_S_a_b_c_d_e_f_g_h passes: twelve parts, with R at
            // index 2 and S at index 3.
            if (idParts.Length != 12 || idParts[0] != "ON" || idParts[1] != "NSCHFDOPPR")
            {
                error = "Идентификатор файла продавца не в формате УПД 5.03.";
                return false;
            }

            // Идентификатор титула: ON_NSCHFDOPPOK_<получатель>_<отправитель>_<дата>_<uuid>_<части 6-10 идентификатора продавца>_00
            DateTime now = DateTime.Now;
            // Parts 6 to 10 of the seller id are carried over. The id
            // ON_NSCHFDOPPR_R_S_a_b_c_d_e_f_g_h gives
            // ON_NSCHFDOPPOK_S_R_<yyyyMMdd>_<guid>_c_d_e_f_g_00. The "D" Guid format uses hyphens,
            // not underscores, so the result also splits into twelve parts.
            string sellerFileSuffix = idParts[6] + "_" + idParts[7] + "_" + idParts[8] + "_" + idParts[9] + "_" + idParts[10];
            fileId = "ON_NSCHFDOPPOK_" + idParts[3] + "_" + idParts[2] + "_" +
                     now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "_" + Guid.NewGuid().ToString("D") + "_" + sellerFileSuffix + "_00";

            // XAttribute rejects a null value. DateFile, TimeFile, DocumentNumber, DocumentDate
            // and Function must be non-null here or construction throws. Earlier checks cover them
            // together with DocumentName, FileId, the signature and signer fields.
            XElement document = new XElement("Документ",
                new XAttribute("КНД", "1115132"),
                new XAttribute("ДатаИнфПок", now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                new XAttribute("ВремИнфПок", now.ToString("HH.mm.ss", CultureInfo.InvariantCulture)),
                new XAttribute("НаимЭконСубСост", signer.EconomicName),
                new XElement("ИдИнфПрод",
                    new XAttribute("ИдФайлИнфПр", seller.FileId),
                    new XAttribute("ДатаФайлИнфПр", seller.DateFile),
                    new XAttribute("ВремФайлИнфПр", seller.TimeFile),
                    new XElement("ЭП", seller.SellerSignatureBase64)
                ),
                new XElement("СодФХЖ4",
                    new XAttribute("НаимДокОпрПр", seller.DocumentName),
                    new XAttribute("Функция", seller.Function),
                    new XAttribute("ПорНомДокИнфПр", seller.DocumentNumber),
                    new XAttribute("ДатаДокИнфПр", seller.DocumentDate),
                    new XElement("СвПрин",
                        new XAttribute("СодОпер", "Товары (работы, услуги, права) приняты без расхождений (претензий)"),
                        new XAttribute("ДатаПрин", now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                        new XElement("КодСодОпер", new XAttribute("КодИтога", "1")),
                        new XElement("СвЛицПрин",
                            new XElement("РабОргПок",
                                new XAttribute("Должность", signer.Position),
                                Fio(signer.LastName, signer.FirstName, signer.MiddleName)
                            )
                        )
                    )
                ),
                new XElement("Подписант",
                    new XAttribute("Должн", signer.Position),
                    new XAttribute("ТипПодпис", "1"),
                    new XAttribute("ДатаПодДок", now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                    new XAttribute("СпосПодтПолном", "1"),
                    Fio(signer.LastName, signer.FirstName, signer.MiddleName)
                )
            );

            // Validate rejects the title unless ВерсФорм is "5.03" and ИдФайл starts with
            // ON_NSCHFDOPPOK_. Changes to these values or to the id prefix must keep both true.
            XElement file = new XElement("Файл",
                new XAttribute("ИдФайл", fileId),
                new XAttribute("ВерсФорм", "5.03"),
                new XAttribute("ВерсПрог", "TeltaRex UNO"),
                document
            );

            // Validate returns null when the tree passes. Otherwise it returns the message of the
            // first failed check, which becomes the error.
            string validationError = Validate(file);
            if (validationError != null)
            {
                error = validationError;
                return false;
            }

            // The writer's code page 1251 matches the windows-1251 named in the declaration, so
            // the bytes agree with what the document claims. With Indent false the output has no
            // added whitespace.
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.GetEncoding(1251), OmitXmlDeclaration = false, Indent = false };
            using (MemoryStream ms = new MemoryStream())
            {
                // The writer is disposed before ms.ToArray, which flushes its buffered output into
                // the stream. Reading the stream earlier could return incomplete bytes.
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    new XDocument(new XDeclaration("1.0", "windows-1251", null), file).Save(writer);
                }

                xmlBytes = ms.ToArray();
            }

            return true;
        }

        // Уведомление об уточнении (КНД 1115113) на файл продавца с текстом причины.
        public static bool TryBuildClarification(EdoLiteSellerFile seller, EdoLiteSigner signer, string reason, out byte[] xmlBytes, out string fileId, out string error)
        {
            xmlBytes = null;
            fileId = string.Empty;
            error = string.Empty;

            // A null reason becomes empty and surrounding whitespace is trimmed. A whitespace-only
            // reason is therefore refused, and the written text has no leading or trailing spaces.
            reason = (reason ?? string.Empty).Trim();
            if (reason.Length == 0)
            {
                error = "Не указан текст уведомления об уточнении.";
                return false;
            }

            if (seller == null || string.IsNullOrWhiteSpace(seller.FileId) || string.IsNullOrWhiteSpace(seller.SellerSignatureBase64))
            {
                error = "Нет файла продавца или его подписи для уведомления об уточнении.";
                return false;
            }

            // The first name is not required here. If it is null, Fio writes an empty Имя
            // attribute.
            if (signer == null || string.IsNullOrWhiteSpace(signer.LastName) || string.IsNullOrWhiteSpace(signer.Position))
            {
                error = "Не хватает данных подписанта для уведомления об уточнении.";
                return false;
            }

            string[] idParts = seller.FileId.Split('_');
            // Only parts 2 and 3 are used, so any id with at least four parts is accepted. For
            // example, A_B_C_D gives DP_UVUTOCH_D_C_<yyyyMMdd>_<guid>.
            if (idParts.Length < 4)
            {
                error = "Идентификатор файла продавца не разобран.";
                return false;
            }

            DateTime now = DateTime.Now;
            fileId = "DP_UVUTOCH_" + idParts[3] + "_" + idParts[2] + "_" +
                now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "_" + Guid.NewGuid().ToString("D");

            // The signer's side is labelled with part 2 of the seller id, and the sender below
            // with part 3.
            XElement signerParty = Party(idParts[2], signer);
            // The seller side is always written as ЮЛ, with ИННЮЛ empty when SellerInn is null.
            // The null КПП entry is dropped because LINQ to XML ignores null content, so КПП
            // appears only when SellerKpp is not blank.
            XElement sender = new XElement("ОтпрДок",
                new XAttribute("ИдУчастЭДО", idParts[3]),
                new XElement("ЮЛ",
                    new XAttribute("НаимОрг", string.IsNullOrWhiteSpace(seller.SellerName) ? idParts[3] : seller.SellerName),
                    new XAttribute("ИННЮЛ", seller.SellerInn ?? string.Empty),
                    string.IsNullOrWhiteSpace(seller.SellerKpp) ? null : new XAttribute("КПП", seller.SellerKpp)
                )
            );

            XElement document = new XElement("Документ",
                new XAttribute("КНД", "1115113"),
                signerParty,
                new XElement("СвУведУточ",
                    new XAttribute("ДатаПол", now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                    new XAttribute("ВремяПол", now.ToString("HH.mm.ss", CultureInfo.InvariantCulture)),
                    new XElement("СведПолФайл",
                        new XAttribute("ИмяПолФайла", seller.FileId),
                        new XElement("ЭППолФайл", seller.SellerSignatureBase64)
                    ),
                    new XElement("ТекстУведУточ", reason)
                ),
                sender,
                new XElement("Подписант",
                    new XAttribute("Должность", signer.Position),
                    Fio(signer.LastName, signer.FirstName, signer.MiddleName)
                )
            );

            // No Validate call follows, so this notice is serialized exactly as built.
            XElement file = new XElement("Файл",
                new XAttribute("ИдФайл", fileId),
                new XAttribute("ВерсПрог", "TeltaRex UNO"),
                new XAttribute("ВерсФорм", "1.03"),
                document
            );

            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.GetEncoding(1251), OmitXmlDeclaration = false, Indent = false };
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    new XDocument(new XDeclaration("1.0", "windows-1251", null), file).Save(writer);
                }

                xmlBytes = ms.ToArray();
            }

            return true;
        }

        // Участник ЭДО: ИП (ИНН из 12 цифр без КПП) или ЮЛ.
        private static XElement Party(string edoId, EdoLiteSigner signer)
        {
            XElement party = new XElement("УчастЭДО", new XAttribute("ИдУчастЭДО", edoId));

            // An Inn of 12 characters with no Kpp gives ИП with ИННФЛ and the signer's ФИО. An Inn
            // of 10 characters, or any Inn with a Kpp, gives ЮЛ. Only the length is checked, not
            // whether the characters are digits.
            bool isIp = !string.IsNullOrWhiteSpace(signer.Inn) && signer.Inn.Length == 12 && string.IsNullOrWhiteSpace(signer.Kpp);
            if (isIp)
            {
                party.Add(new XElement("ИП",
                    new XAttribute("ИННФЛ", signer.Inn),
                    Fio(signer.LastName, signer.FirstName, signer.MiddleName)
                ));
            }
            else
            {
                // A null name or INN is written as an empty string, because XAttribute does not
                // accept a null value.
                XElement legal = new XElement("ЮЛ",
                    new XAttribute("НаимОрг", signer.EconomicName ?? string.Empty),
                    new XAttribute("ИННЮЛ", signer.Inn ?? string.Empty)
                );
                if (!string.IsNullOrWhiteSpace(signer.Kpp))
                {
                    legal.Add(new XAttribute("КПП", signer.Kpp));
                }

                party.Add(legal);
            }

            return party;
        }

        /// <summary>
        /// Фамилия and Имя are always written, as empty strings when null, because XAttribute
        /// refuses null. Отчество is added only when middle is not blank.
        /// </summary>
        private static XElement Fio(string last, string first, string middle)
        {
            XElement name = new XElement("ФИО", new XAttribute("Фамилия", last ?? string.Empty), new XAttribute("Имя", first ?? string.Empty));
            if (!string.IsNullOrWhiteSpace(middle))
            {
                name.Add(new XAttribute("Отчество", middle));
            }

            return name;
        }

        // Проверка готового титула: версия формы, имя файла, КНД, дата, время и составитель,
        // ссылка на файл продавца и его подпись, итог приемки, подписант.
        private static string Validate(XElement file)
        {
            // The checks run in order and return the first failing message. Null means the title
            // passed. All lookups use null-conditional access, so a missing element or attribute
            // yields a message instead of an exception.
            XElement document = file.Element("Документ");

            if (file.Attribute("ВерсФорм")?.Value != "5.03") return "Титул не прошел проверку: версия не 5.03.";
            if (!(file.Attribute("ИдФайл")?.Value ?? string.Empty).StartsWith("ON_NSCHFDOPPOK_", StringComparison.Ordinal)) return "Титул не прошел проверку: неверное имя файла.";
            if (document == null || document.Attribute("КНД")?.Value != "1115132") return "Титул не прошел проверку: нет документа КНД 1115132.";
            if (string.IsNullOrWhiteSpace(document.Attribute("ДатаИнфПок")?.Value) || string.IsNullOrWhiteSpace(document.Attribute("ВремИнфПок")?.Value) ||
                string.IsNullOrWhiteSpace(document.Attribute("НаимЭконСубСост")?.Value)) return "Титул не прошел проверку: не заполнены дата, время или наименование составителя.";

            XElement sellerLink = document.Element("ИдИнфПрод");
            if (sellerLink == null || string.IsNullOrWhiteSpace(sellerLink.Attribute("ИдФайлИнфПр")?.Value) || string.IsNullOrWhiteSpace(sellerLink.Element("ЭП")?.Value))
                return "Титул не прошел проверку: нет ссылки на файл продавца или его подписи.";

            XElement content = document.Element("СодФХЖ4");
            // If any element along the СвПрин, КодСодОпер, КодИтога chain is missing, the chain
            // yields null, which differs from "1" and so fails.
            string resultCode = content?.Element("СвПрин")?.Element("КодСодОпер")?.Attribute("КодИтога")?.Value;
            if (content == null || resultCode != "1") return "Титул не прошел проверку: приемка должна быть без расхождений (КодИтога 1).";

            // Only the presence of ФИО under Подписант is checked, not the content of its
            // attributes.
            if (document.Element("Подписант")?.Element("ФИО") == null) return "Титул не прошел проверку: нет подписанта.";

            return null;
        }
    }
}
