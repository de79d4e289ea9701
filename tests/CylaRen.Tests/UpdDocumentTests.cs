/*
 * Checks three document paths: a UPD invoice in the ON_NSCHFDOPPR schema must survive an XML round
 * trip through SerializeXml and Serializing_v2; an incoming UPD's single goods line must become a
 * stock line through ViewDocModel.GeRow; and a Belarusian e-waybill in JSON must read through
 * Newtonsoft.Json. The goods-line tests share the static TeltaRexData.VATs list. Each adds the VAT
 * group the line's rate is expected to land in before GeRow and removes it in a finally block, so
 * the group does not leak into other tests. The incoming-line tests all start from IncomingUpd,
 * altered by string replacement for each variant.
 */
using System.Linq;
using CylaRen;
using CylaRen.Models.by_SchemsDoc;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using Xunit;

namespace CylaRen.Tests
{
    public class UpdDocumentTests
    {
        /// <summary>
        /// One incoming invoice with one goods line whose figures agree: 2 units at 50 give 100
        /// without VAT, 20 VAT at 20% and 120 with it. The line carries a GTIN, two marking codes
        /// and a supplier barcode in ИнфПолФХЖ2, and the shipper is given as «он же». Tests that
        /// vary this text replace exact substrings, so editing those fragments here leaves their
        /// replacements without effect.
        /// </summary>
        private const string IncomingUpd =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<Файл ИдФайл=\"ON_NSCHFDOPPR_1\" ВерсФорм=\"5.03\" ВерсПрог=\"test\">" +
            "<Документ КНД=\"1115131\" Функция=\"СЧФДОП\" ДатаИнфПр=\"05.03.2024\" ВремИнфПр=\"10.00.00\" НаимЭконСубСост=\"ООО Поставщик\">" +
            "<СвСчФакт НомерДок=\"77\" ДатаДок=\"05.03.2024\">" +
            "<СвПрод><ИдСв><СвЮЛУч НаимОрг=\"ООО Поставщик\" ИННЮЛ=\"7700000000\" КПП=\"770001001\" /></ИдСв>" +
            "<Адрес><АдрИнф КодСтр=\"643\" НаимСтран=\"РФ\" АдрТекст=\"Москва\" /></Адрес></СвПрод>" +
            "<ГрузОт><ОнЖе>он же</ОнЖе></ГрузОт>" +
            "<СвПокуп><ИдСв><СвИП ИННФЛ=\"500100732259\"><ФИО Фамилия=\"Иванов\" Имя=\"Иван\" /></СвИП></ИдСв></СвПокуп>" +
            "</СвСчФакт>" +
            "<ТаблСчФакт>" +
            "<СведТов НомСтр=\"1\" НаимТов=\"Пиво светлое\" ОКЕИ_Тов=\"796\" КолТов=\"2\" ЦенаТов=\"50\" СтТовБезНДС=\"100\" НалСт=\"20%\" СтТовУчНал=\"120\">" +
            "<Акциз><БезАкциз>без акциза</БезАкциз></Акциз><СумНал><СумНал>20</СумНал></СумНал>" +
            "<ДопСведТов ГТИН=\"04600000000017\" КодТов=\"A-1\"><НомСредИдентТов><КИЗ>0104600000000017215abc</КИЗ><КИЗ>0104600000000017215abd</КИЗ></НомСредИдентТов></ДопСведТов>" +
            "<ИнфПолФХЖ2 Идентиф=\"Штрихкод\" Значен=\"4600000000017\" />" +
            "</СведТов>" +
            "<ВсегоОпл СтТовБезНДСВсего=\"100\" СтТовУчНалВсего=\"120\"><СумНалВсего><СумНал>20</СумНал></СумНалВсего></ВсегоОпл>" +
            "</ТаблСчФакт>" +
            "<Подписант Должн=\"Директор\" ТипПодпис=\"1\" СпосПодтПолном=\"1\"><ФИО Фамилия=\"Петров\" Имя=\"Пётр\" /></Подписант>" +
            "</Документ></Файл>";

        [Fact]
        public void SaleUpd_SerializesAndParsesBack()
        {
            // The figures agree: 3 × 40 = 120 with VAT, 100 without, 20 VAT. The *Specified flags
            // are set because, under the XmlSerializer convention, an optional value is written
            // only when its flag is true.
            var line = new ФайлДокументТаблСчФактСведТов
            {
                НомСтр = "1", НаимТов = "Пиво светлое", ОКЕИ_Тов = "796", НаимЕдИзм = "шт.",
                КолТов = 3, ЦенаТов = 40, СтТовУчНал = 120, СтТовБезНДС = 100,
                КолТовSpecified = true, ЦенаТовSpecified = true, СтТовУчНалSpecified = true, СтТовБезНДСSpecified = true,
                НалСт = ФайлДокументТаблСчФактСведТовНалСт.Item20,
                Акциз = new СумАкцизТип { Item = СумАкцизТипБезАкциз.безакциза },
                СумНал = new СумНДСТип { Item = 20m }
            };
            // Seller and buyer are both given as legal entities (СвЮЛУч), which lets the asserts
            // below cast ИдСв.Item to that type.
            var doc = new Файл
            {
                ИдФайл = "ON_NSCHFDOPPR_2", ВерсФорм = ФайлВерсФорм.Item503,
                Документ = new ФайлДокумент
                {
                    КНД = ФайлДокументКНД.Item1115131, Функция = ФайлДокументФункция.ДОП,
                    СвСчФакт = new ФайлДокументСвСчФакт
                    {
                        НомерДок = "15", ДатаДок = "05.03.2024",
                        СвПрод = new[] { new УчастникТип { ИдСв = new УчастникТипИдСв { Item = new УчастникТипИдСвСвЮЛУч { НаимОрг = "ООО Продавец", ИННЮЛ = "7700000000", КПП = "770001001" } } } },
                        СвПокуп = new[] { new УчастникТип { ИдСв = new УчастникТипИдСв { Item = new УчастникТипИдСвСвЮЛУч { НаимОрг = "ООО Покупатель", ИННЮЛ = "7800000000", КПП = "780001001" } } } }
                    },
                    ТаблСчФакт = new ФайлДокументТаблСчФакт
                    {
                        СведТов = new[] { line },
                        ВсегоОпл = new ФайлДокументТаблСчФактВсегоОпл
                        {
                            СтТовУчНалВсего = 120, СтТовБезНДСВсего = 100, СтТовУчНалВсегоSpecified = true, СтТовБезНДСВсегоSpecified = true,
                            СумНалВсего = new СумНДСТип { Item = 20m }
                        }
                    }
                }
            };

            // Serializes to an XML string and reads it back, so every assert below checks what
            // survived the round trip.
            var back = Serializing_v2.DeserializeFromXmlString<Файл>(doc.SerializeXml());

            Assert.Equal("7700000000", ((УчастникТипИдСвСвЮЛУч)back.Документ.СвСчФакт.СвПрод[0].ИдСв.Item).ИННЮЛ);
            Assert.Equal("ООО Покупатель", ((УчастникТипИдСвСвЮЛУч)back.Документ.СвСчФакт.СвПокуп[0].ИдСв.Item).НаимОрг);
            // Single also checks that exactly one goods line came back.
            var row = back.Документ.ТаблСчФакт.СведТов.Single();
            Assert.Equal(3m, row.КолТов);
            Assert.Equal(ФайлДокументТаблСчФактСведТовНалСт.Item20, row.НалСт);
            Assert.Equal(20m, row.СумНал.Item);
            Assert.Equal(120m, back.Документ.ТаблСчФакт.ВсегоОпл.СтТовУчНалВсего);
            Assert.Equal(20m, back.Документ.ТаблСчФакт.ВсегоОпл.СумНалВсего.Item);
        }

        [Fact]
        public void IncomingUpd_GivesGoodsLinesForStock()
        {
            var doc = Serializing_v2.DeserializeFromXmlString<Файл>(IncomingUpd);
            // The group's ID 7 is the value VATInGroupID is asserted to equal below; its VatValue
            // of 20 corresponds to the line's 20% rate.
            var vat20 = new VAT { ID = 7, Code = 1020, VatValue = 20 };
            TeltaRexData.VATs.Add(vat20);
            var pos = new ViewDocModel { ON_NSCHFDOPPR_SvedTov = doc.Документ.ТаблСчФакт.СведТов.Single(), edoset = new EdoSetings() };
            try
            {
                pos.GeRow(false);
            }
            finally
            {
                // Removed in finally so a throwing GeRow does not leave the group in the shared
                // list.
                TeltaRexData.VATs.Remove(vat20);
            }

            Assert.Equal("Пиво светлое", pos.NameFromDoc);
            // Quantity 2 comes from КолТов and 120 from СтТовУчНал. The two excise entries match
            // the two КИЗ elements, and the supplier barcode matches the Значен of ИнфПолФХЖ2.
            Assert.Equal(2m, pos.Quantity);
            Assert.Equal(120m, pos.SumPriceInNDS);
            Assert.Equal("20%", pos.VATInValue);
            Assert.Equal(7, pos.VATInGroupID);
            Assert.Equal("04600000000017", pos.GTIN);
            Assert.Equal(2, pos.ListExcise.Count);
            Assert.Equal("4600000000017", pos.BarcodeSupplier);
            // The «он же» shipper deserializes into the ОнЖе choice type of ГрузОт's Item.
            Assert.IsType<ФайлДокументСвСчФактГрузОтОнЖе>(doc.Документ.СвСчФакт.ГрузОт[0].Item);
        }

        /// <summary>A line whose GTIN comes without identification means keeps the GTIN the good is looked up by.</summary>
        [Fact]
        public void IncomingUpdLine_WithOnlyAGtin_KeepsIt()
        {
            // Removes the whole НомСредИдентТов element with both marks, leaving the GTIN in
            // ДопСведТов, so the line is expected to keep the GTIN but not count as marked goods.
            var pos = Line(IncomingUpd.Replace("<НомСредИдентТов><КИЗ>0104600000000017215abc</КИЗ><КИЗ>0104600000000017215abd</КИЗ></НомСредИдентТов>", string.Empty),
                new VAT { ID = 7, Code = 1020, VatValue = 20 });

            Assert.Equal("04600000000017", pos.GTIN);
            Assert.False(pos.isMarkingGoods);
        }

        /// <summary>A line at the split rate 22/122 takes the VAT group of that rate.</summary>
        [Fact]
        public void IncomingUpdLine_AtTheSplitRate_TakesItsVatGroup()
        {
            // The 20% rate is swapped for 22/122 and a group with VatValue 22 and ID 8 is
            // supplied, so VATInGroupID is expected to be 8.
            var pos = Line(IncomingUpd.Replace("НалСт=\"20%\"", "НалСт=\"22/122\""), new VAT { ID = 8, Code = 5, VatValue = 22 });

            Assert.Equal("22/122", pos.VATInValue);
            Assert.Equal(8, pos.VATInGroupID);
        }

        /// <summary>The goods line the UPD's only line gives while the VAT group is known.</summary>
        private static ViewDocModel Line(string upd, VAT vat)
        {
            // Same add, GeRow, remove-in-finally sequence as IncomingUpd_GivesGoodsLinesForStock,
            // returning the filled line.
            var doc = Serializing_v2.DeserializeFromXmlString<Файл>(upd);
            TeltaRexData.VATs.Add(vat);
            try
            {
                var pos = new ViewDocModel { ON_NSCHFDOPPR_SvedTov = doc.Документ.ТаблСчФакт.СведТов.Single(), edoset = new EdoSetings() };
                pos.GeRow(false);
                return pos;
            }
            finally
            {
                TeltaRexData.VATs.Remove(vat);
            }
        }

        [Fact]
        public void BelarusEwaybillJson_IsRead()
        {
            // totalAmountWithVat is a JSON number read into a decimal, while quantityDespatch is a
            // JSON string and is asserted as the string "12".
            const string json = "{\"id\":41,\"documentNumber\":\"АА1234567\",\"msgType\":\"BLRWBL\",\"processingStatus\":{\"id\":\"RECEIVED\",\"name\":\"Получен\"}," +
                "\"shipperUnp\":\"190000000\",\"shipperName\":\"ООО Грузоотправитель\",\"receiverUnp\":\"191111111\",\"shipTo\":{\"contact\":\"Кладовщик\"}," +
                "\"totalAmountWithVat\":24.60,\"totalAmountVat\":4.10," +
                "\"msgEwaybillProductList\":[{\"position\":1,\"fullName\":\"Квас\",\"gtin\":\"4810000000000\",\"quantityDespatch\":\"12\",\"vatRate\":\"20\",\"amountWithVat\":\"24.60\"}]}";

            var doc = JsonConvert.DeserializeObject<Belarus_Doc_EWAYBILL>(json);

            Assert.Equal("RECEIVED", doc.processingStatus.id);
            Assert.Equal("Кладовщик", doc.shipTo.contact);
            Assert.Equal(24.60m, doc.totalAmountWithVat);
            var line = doc.msgEwaybillProductList.Single();
            Assert.Equal("Квас", line.fullName);
            Assert.Equal("12", line.quantityDespatch);
        }
    }
}
