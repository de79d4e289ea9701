using Newtonsoft.Json;

namespace ZalvaLio.API.BarcodeServices.KZ.NCT
{
    /// <summary>
    /// Product record from the national product catalogue, mapped from snake_case JSON fields by
    /// JsonProperty. Any field missing from the JSON keeps its default: null for strings and
    /// Measure, false for flags, 0 for Id.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Идентификатор модели с номенклатурой
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Наименование продукции на русском языке
        /// </summary>
        [JsonProperty("name_ru")]
        public string NameRu { get; set; }

        /// <summary>
        /// Наименование продукции на казахском языке
        /// </summary>
        [JsonProperty("name_kk")]
        public string NameKk { get; set; }

        /// <summary>
        /// Глобальный торговый номер продукции (должен быть уникален для производителя)
        /// </summary>
        [JsonProperty("gtin")]
        public string Gtin { get; set; }

        /// <summary>
        /// Национальный торговый код продукции, где 1 и 2 буквы идентификатор страны (KZ), 3, 4, 5, 6  ИНК производителя в РК, 7, 8, 9, 10 Код продукции в разрезе производителя.
        /// </summary>
        [JsonProperty("ntin_code")]
        public string NtinCode { get; set; }

        /// <summary>
        /// Признак того, что продукция является социально-значимой
        /// </summary>
        [JsonProperty("is_social")]
        public bool IsSocial { get; set; }

        /// <summary>
        /// Признак того, что продукция является подлежащая маркировке в соответствии с решением КО ЕАЭС
        /// </summary>
        [JsonProperty("is_markedeac")]
        public bool IsMarkedEac { get; set; }

        /// <summary>
        /// Единица измерения  productUnitSingle
        /// </summary>
        [JsonProperty("measure")]
        public Measure Measure { get; set; }

        /// <summary>
        /// Деактивированный продукт
        /// </summary>
        [JsonProperty("ntin_isdeactivated")]
        public bool NtinIsDeactivated { get; set; }

        /// <summary>
        /// Причина деактивации продукта
        /// </summary>
        [JsonProperty("ntin_deactivationreason")]
        public string NtinDeactivationReason { get; set; }

        /// <summary>
        /// Продукт, номенклатура которого дублируется
        /// </summary>
        [JsonProperty("ntin_duplicateofproduct")]
        public string NtinDuplicateOfProduct { get; set; }

        /// <summary>
        /// A public parameterless constructor lets Json.NET create the object before it fills the
        /// properties.
        /// </summary>
        public Product()
        { 
        
        }
    }

    /// <summary>
    /// Unit of measure nested inside a catalogue product.
    /// </summary>
    public class Measure
    { 
        /// <summary>
        /// Идентификатор единицы измерения
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }


        /// <summary>
        /// Наименование единицы измерения
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }


        /// <summary>
        /// Сокращенное наименование единицы измерения
        /// </summary>
        [JsonProperty("short_name")]
        public string ShortName { get; set; }


        /// <summary>
        /// Код измерения
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public Measure() { }
    }
}
