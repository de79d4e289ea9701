/*
 * Builds the single-line JSON for the carrier's two titles of the waybill at form version 5.01:
 * cargo taken over from the shipper (T2) and cargo handed to the consignee (T4). BuildT2 and
 * BuildT4 differ only in the fixed code, file prefix, title text, field names, default operation
 * text and remarks builder they pass to the shared Build. Build nests a content object inside a
 * document object inside a root object, with one clock reading used for the date, time and file
 * id. ValidateRequired is a separate check that Build does not call, so Build will serialize
 * incomplete forms.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalleDor.Models;
using Newtonsoft.Json.Linq;

namespace ZalleDor.Api
{
    /// <summary>
    /// JSON перевозчика T2/T4 формат 5.01.
    /// </summary>
    public static class EtrnCarrierTitleJson
    {
        private const string FormVersion = "5.01";

        /// <summary>
        /// The optional T1 form only feeds the file id: its SourceFileId and the form itself go to
        /// EtrnFileId.Build, and both are null when t1 is omitted.
        /// </summary>
        public static string BuildT2(EtrnCarrierTitleFormData f, EtrnT1FormData t1 = null)
        {
            return Build(f, t1,
                "1110340",
                "ON_TRNACLPPRIN",
                "Транспортная накладная, информация перевозчика о приеме груза",
                "датИнфПрвПрием",
                "врИнфПрвПрием",
                "содИнфПрвПрием",
                "замечПрвПрием",
                EtrnCarrierTitleFormData.DefaultOperationT2,
                RemarksT2);
        }

        public static string BuildT4(EtrnCarrierTitleFormData f, EtrnT1FormData t1 = null)
        {
            return Build(f, t1,
                "1110342",
                "ON_TRNACLPVYN",
                "Транспортная накладная, информация перевозчика о выдаче груза грузополучателю",
                "датИнфПрвВыд",
                "врИнфПрвВыд",
                "содПрвВыд",
                "замечПрвВыд",
                EtrnCarrierTitleFormData.DefaultOperationT4,
                RemarksT4);
        }

        /// <summary>
        /// Returns null when the form passes, otherwise every message joined by newlines; a null
        /// form short-circuits to one message that includes the given title.
        /// </summary>
        public static string ValidateRequired(EtrnCarrierTitleFormData f, string title)
        {
            List<string> errors = new List<string>();
            if (f == null)
            {
                return "Нет данных формы " + title + ".";
            }

            if (f.WaybillUid == Guid.Empty)
            {
                errors.Add("Не указан УИД транспортной накладной (из T1).");
            }

            if (string.IsNullOrWhiteSpace(f.SignerLastName) || string.IsNullOrWhiteSpace(f.SignerFirstName))
            {
                errors.Add("Укажите ФИО подписанта.");
            }

            if (string.IsNullOrWhiteSpace(f.OperationText))
            {
                errors.Add("Укажите содержание операции.");
            }

            // Cargo condition and the time order are checked only when remarks will be emitted,
            // matching Build, which skips the remarks block otherwise.
            if (f.IncludeRemarks)
            {
                if (string.IsNullOrWhiteSpace(f.CargoCondition))
                {
                    errors.Add("В замечаниях укажите состояние груза.");
                }

                // Equal start and finish times pass; only a finish strictly earlier than the start
                // is reported.
                if (f.ActionFinishedAt < f.ActionStartedAt)
                {
                    errors.Add("Время окончания не может быть раньше начала.");
                }
            }

            return errors.Count > 0 ? string.Join(Environment.NewLine, errors) : null;
        }

        /// <summary>
        /// The string parameters choose the per-title names, so one JSON layout serves both titles.
        /// Only f is checked for null; the remarks delegate is called only when IncludeRemarks is
        /// true.
        /// </summary>
        private static string Build(
            EtrnCarrierTitleFormData f,
            EtrnT1FormData t1,
            string knd,
            string filePrefix,
            string factName,
            string dateField,
            string timeField,
            string contentField,
            string remarksField,
            string defaultOperation,
            Func<EtrnCarrierTitleFormData, JObject> remarks)
        {
            if (f == null)
            {
                throw new ArgumentNullException("f");
            }

            // Read once so the date, time and file id all describe the same instant; separate
            // reads could straddle midnight and give a date that does not match the time.
            DateTime now = DateTime.Now;
            Guid waybillUid = f.WaybillUid;

            JObject contentInfo = new JObject
            {
                ["уидтрН"] = waybillUid.ToString(),
                ["содОпер"] = NullIfEmpty(f.OperationText) ?? defaultOperation,
                [remarksField] = f.IncludeRemarks ? remarks(f) : null,
                ["отметПрв"] = new JArray(),
                ["инфПол"] = new JArray()
            };

            JObject document = new JObject
            {
                ["кнд"] = knd,
                ["поФактХЖ"] = factName,
                [dateField] = now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                [timeField] = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                ["наимЭкСубСост"] = NullIfEmpty(f.DocumentCreator),
                ["подписант"] = Signer(f),
                [contentField] = contentInfo
            };

            JObject root = new JObject
            {
                ["версПрог"] = "TeltaRex ЭПД",
                ["версФорм"] = FormVersion,
                ["идПолИной"] = new JArray(),
                ["идФайл"] = EtrnFileId.Build(filePrefix, waybillUid, now,
                    t1 != null ? t1.SourceFileId : null,
                    t1),
                ["документ"] = document
            };

            // Formatting.None gives compact JSON with no indentation or line breaks.
            return root.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// For T2, the action start and finish times are written as loading times, and places and
        /// mass are passed through as the entered text, trimmed, or null when blank.
        /// </summary>
        private static JObject RemarksT2(EtrnCarrierTitleFormData f)
        {
            return new JObject
            {
                ["датВрПриб"] = EtrnFnsDate.Format(f.ArrivalAt),
                ["датВрНачПогр"] = EtrnFnsDate.Format(f.ActionStartedAt),
                ["датВрОконПогр"] = EtrnFnsDate.Format(f.ActionFinishedAt),
                ["состГруз"] = NullIfEmpty(f.CargoCondition),
                ["колМестПрием"] = NullIfEmpty(f.PlacesText),
                ["масГрузПрием"] = NullIfEmpty(f.MassText),
                ["погрРаб"] = NullIfEmpty(f.LoadingOperations)
            };
        }

        /// <summary>
        /// Same source fields as T2, but the times become unloading times, LoadingOperations fills
        /// the unloading-work field, and places and mass are not sent.
        /// </summary>
        private static JObject RemarksT4(EtrnCarrierTitleFormData f)
        {
            return new JObject
            {
                ["датВрПриб"] = EtrnFnsDate.Format(f.ArrivalAt),
                ["датВрНачВыгр"] = EtrnFnsDate.Format(f.ActionStartedAt),
                ["датВрОконВыгр"] = EtrnFnsDate.Format(f.ActionFinishedAt),
                ["состГруз"] = NullIfEmpty(f.CargoCondition),
                ["выгрРаб"] = NullIfEmpty(f.LoadingOperations)
            };
        }

        /// <summary>
        /// Signer status is fixed at "1" and a blank position becomes "Сотрудник". Last and first
        /// names are only trimmed, so a whitespace-only name is sent as an empty string, while a
        /// blank middle name becomes null.
        /// </summary>
        private static JObject Signer(EtrnCarrierTitleFormData f)
        {
            return new JObject
            {
                ["статПодп"] = "1",
                ["должн"] = NullIfEmpty(f.SignerPosition) ?? "Сотрудник",
                ["идСистХран"] = null,
                ["свДовер"] = null,
                ["фио"] = new JObject
                {
                    ["фамилия"] = f.SignerLastName?.Trim(),
                    ["имя"] = f.SignerFirstName?.Trim(),
                    ["отчество"] = NullIfEmpty(f.SignerMiddleName)
                }
            };
        }

        /// <summary>
        /// Whitespace-only or null becomes null, anything else is trimmed; for example "  Петров "
        /// gives "Петров".
        /// </summary>
        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }
    }
}
