/*
 * Describes one row of a deviation report CSV and how CsvHelper binds its columns to properties.
 * CsvRecordMap ties each property to a header name, so columns are found by header text rather
 * than by position. Every value is kept as the raw string from the file, so dates, volumes and
 * percentages stay unparsed. The DisplayName attributes hold separate captions that the map does
 * not use, and some of them are shorter than the headers.
 */
using Newtonsoft.Json;
using CsvHelper.Configuration.Attributes;
using System.ComponentModel;
using CsvHelper;
using CsvHelper.Configuration;
using System.Linq.Expressions;

namespace CylaRen
{
    /// <summary>
    /// All properties are strings and default to null. No value is checked or converted when a row
    /// is read, and empty cells need no conversion.
    /// </summary>
    public class CsvRecord
    {

        /// <summary>
        /// The public parameterless constructor lets CsvHelper create the record before it assigns
        /// the mapped properties.
        /// </summary>
        public CsvRecord() { }

        [DisplayName("Вид отклонения")]
        public string ВидОтклонения { get; set; }
        [DisplayName("Результат проверки")]
        public string РезультатПроверки { get; set; }
        [DisplayName("Дата и время регистрации отклонения")]
        public string ДатаВремяРегистрацииОтклонения { get; set; }
        [DisplayName("Товарная группа")]
        public string ТоварнаяГруппа { get; set; }
        [DisplayName("Субъект")]
        public string Субъект { get; set; }
        [DisplayName("Адрес места фиксации отклонения")]
        public string АдресМестаФиксацииОтклонения { get; set; }
        [DisplayName("Номер документа")]
        public string НомерДокумента { get; set; }
        [DisplayName("Код")]
        public string Код { get; set; }
        [DisplayName("Идентификатор ВСД")]
        public string ИдентификаторВСД { get; set; }
        [DisplayName("Регистрационный номер ККТ")]
        public string РегистрационныйНомерККТ { get; set; }
        [DisplayName("Дата и время выполнения операции")]
        public string ДатаВремяВыполненияОперации { get; set; }
        [DisplayName("ИНН участника")]
        public string ИННучастника { get; set; }
        [DisplayName("Номер отклонения")]
        public string НомерОтклонения { get; set; }
        [DisplayName("Нивелировано")]
        public string Нивелировано { get; set; }
        [DisplayName("Объем из ВСД")]
        public string ОбъемИзВСД { get; set; }
        [DisplayName("Единицы измерения из ВСД")]
        public string ЕдиницыИзмеренияИзВСД { get; set; }
        [DisplayName("Объем из ГИС МТ")]
        public string ОбъемИзГИСМТ { get; set; }
        [DisplayName("Единицы измерения из ГИС МТ")]
        public string ЕдиницыИзмеренияИзГИСМТ { get; set; }
        [DisplayName("Разницы между объемами")]
        public string РазницыМеждуОбъемами { get; set; }
        [DisplayName("Единицы измерения разницы")]
        public string ЕдиницыИзмеренияРазницы { get; set; }
        [DisplayName("% превышения")]
        public string ПроцентПревышения { get; set; }
        [DisplayName("GTIN")]
        public string GTIN { get; set; }
        [DisplayName("Идентификатор ФИАС")]
        public string ИдентификаторФИАС { get; set; }
        [DisplayName("Муниципальный округ")]
        public string МуниципальныйОкруг { get; set; }
        [DisplayName("Фискальный номер накопителя")]
        public string ФискальныйНомерНакопителя { get; set; }
    }
    /// <summary>
    /// Registering this map with a CsvHelper reader makes it look up each property by the header
    /// given in Name. Renaming a column in the source file therefore requires changing the string
    /// here, not the DisplayName.
    /// </summary>
    public class CsvRecordMap : ClassMap<CsvRecord> //класс для маппинга полей csv
    {
        
            public CsvRecordMap()
            {
                // The second argument is CsvHelper's flag to reuse an existing member map, which
                // is also its default, so each line in effect only names the header.
                Map(m => m.ВидОтклонения, true).Name("Вид отклонения");
                Map(m => m.РезультатПроверки, true).Name("Результат проверки");
                Map(m => m.ДатаВремяРегистрацииОтклонения, true).Name("Дата и время регистрации отклонения");
                Map(m => m.ТоварнаяГруппа, true).Name("Товарная группа");
                Map(m => m.Субъект, true).Name("Субъект");
                Map(m => m.АдресМестаФиксацииОтклонения, true).Name("Адрес места фиксации отклонения");
                Map(m => m.НомерДокумента, true).Name("Номер документа");
                Map(m => m.Код, true).Name("Код");
                Map(m => m.ИдентификаторВСД, true).Name("Идентификатор ВСД");
                // Three headers are longer than their captions: this one adds "(из чека)", the
                // operation date header below carries a full description, and the drive number
                // header ends with "из чека операции". Matching uses these full texts.
                Map(m => m.РегистрационныйНомерККТ, true).Name("Регистрационный номер ККТ (из чека)");
                // The header must match exactly, including its commas, for the column to bind.
                Map(m => m.ДатаВремяВыполненияОперации, true).Name("Дата и время выполнения операции, в результате которой было выявлено отклонение");
                Map(m => m.ИННучастника, true).Name("ИНН участника");
                Map(m => m.НомерОтклонения, true).Name("Номер отклонения");
                Map(m => m.Нивелировано, true).Name("Нивелировано");
                Map(m => m.ОбъемИзВСД, true).Name("Объем из ВСД");
                Map(m => m.ЕдиницыИзмеренияИзВСД, true).Name("Единицы измерения из ВСД");
                Map(m => m.ОбъемИзГИСМТ, true).Name("Объем из ГИС МТ");
                Map(m => m.ЕдиницыИзмеренияИзГИСМТ, true).Name("Единицы измерения из ГИС МТ");
                Map(m => m.РазницыМеждуОбъемами, true).Name("Разницы между объемами");
                Map(m => m.ЕдиницыИзмеренияРазницы, true).Name("Единицы измерения разницы");
                Map(m => m.ПроцентПревышения, true).Name("% превышения");
                Map(m => m.GTIN, true).Name("GTIN");
                Map(m => m.ИдентификаторФИАС, true).Name("Идентификатор ФИАС");
                Map(m => m.МуниципальныйОкруг, true).Name("Муниципальный округ");
                Map(m => m.ФискальныйНомерНакопителя, true).Name("Фискальный номер накопителя из чека операции");

        }
    }
}
