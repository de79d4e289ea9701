/*
 * Describes one mark code attached to a sale line: the good's ID, the code type, the raw and short
 * values, a quantity and the data of a prescription document. Properties marked JsonIgnore are
 * left out of JSON output, and most of them are derived on read from Value, ShortValue and the
 * document fields. GTIN, Serial and the parsing of a raw string are handed to MarkProduction.
 */
using Newtonsoft.Json;
using System;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Мрка
    /// </summary>
    public class ItemMark
    {
        /// <summary>
        /// Ид док детал продажи
        /// </summary>
        public int OrderDetailId { get; set; }

        /// <summary>
        ///Ид товара
        /// </summary>
        public int GoodID { get; set; }

        /// <summary>
        /// Тип маркировки
        /// </summary>
        public EMarkCodeType MarkCodeType { get; set; }

        /// <summary>
        /// Значение марки
        /// </summary>
        public string Value { get; set; }

        [JsonIgnore]
        public string ShortValue { get; set; }

        [JsonIgnore]
        public string Status { get; set; }

        [JsonIgnore]
        public int Tag2110 { get; set; }

        /// <summary>
        /// Can only be set from outside the class; it is read only by Tag1265, which returns it
        /// either on its own or after the document prefix.
        /// </summary>
        [JsonIgnore]
        public string StatusChZ { private get; set; }

        [JsonIgnore]
        public string Tag1265
        {
            get
            {
                // Without a document number the tag is just StatusChZ. Otherwise the prefix is
                // tm=VPR for a recipe and tm=VPT for anything else, followed by dn and then dd as
                // a six-digit yyMMdd date. For example, IsRecipe true with DocNumber "A1" gives
                // "tm=VPR&dn=A1&dd=" plus six digits, then "&" and StatusChZ.
                if (string.IsNullOrWhiteSpace(DocNumber))
                    return StatusChZ;
                string tm = IsRecipe ? "VPR" : "VPT";
                return $"tm={tm}&dn={DocNumber}&dd={DocDate:yyMMdd}&{StatusChZ}";
            }
        }

        /// <summary>
        /// Является рецептом
        /// </summary>
        public bool IsRecipe { get; set; }

        /// <summary>
        /// Если рецепт
        /// </summary>
        public string DocNumber { get; set; }

        /// <summary>
        /// Если рецепт
        /// </summary>
        public DateTime DocDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Количество
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// GTIN выцепленный из кода ЧЗ
        /// </summary>
        [JsonIgnore]
        public long GTIN => MarkProduction.GetGTIN(Value, MarkCodeType);

        /// <summary>
        /// Серийный выцепленный из кода ЧЗ
        /// </summary>
        [JsonIgnore]
        public string Serial => MarkProduction.GetSerial(Value, MarkCodeType);

        /// <summary>
        /// Марка по которой нужно формировать запрос
        /// </summary>
        [JsonIgnore]
        public string SafeMark
        {
            get
            {
                // A non-blank ShortValue takes precedence over Value, so requests use the short
                // form whenever one was parsed.
                if (!string.IsNullOrWhiteSpace(ShortValue))
                    return ShortValue;
                return Value;
            }
        }

        [JsonIgnore]
        public string SafeMarkKI
        {
            get
            {
                int less = SafeMark.IndexOf('\u001d');
                if (less < 0)
                    return SafeMark;
                return SafeMark.Substring(0, less);
            }
        }

        /// <summary>
        /// Требуется проверка на ОИСМ
        /// </summary>
        [JsonIgnore]
        public bool IsCheckOISM
        {
            get
            {
                // Blank marks, the Jewelry and Fur types, and marks of exactly 68 or 150
                // characters are excluded; every other mark needs the check.
                var mark = SafeMark;
                if (string.IsNullOrWhiteSpace(mark))
                    return false;

                var type = MarkCodeType;
                if (type is EMarkCodeType.Jewelry || type is EMarkCodeType.Fur)
                    return false;

                var length = mark.Length;
                if (length == 68 || length == 150)
                    return false;

                return true;
            }
        }

        public ItemMark()
        {
        }


        public ItemMark(int goodId, EMarkCodeType eMarkCodeType, string mark)
        {
            GoodID = goodId;
            MarkCodeType = eMarkCodeType;
            Value = mark;
        }

        /// <summary>
        /// MarkCodeType keeps the enum's default value here.
        /// </summary>
        public ItemMark(int goodId, string mark)
        {
            GoodID = goodId;
            Value = mark;
        }

        public ItemMark(string mark)
        {
            // A blank string leaves every property at its default. Otherwise
            // MarkProduction.ToMarkType parses the mark and its type, value and short value are
            // copied. The out GTIN is discarded and GoodID stays 0.
            if (string.IsNullOrWhiteSpace(mark))
                return;

            ItemMark parsedMark = MarkProduction.ToMarkType(mark, out long gtin);
            MarkCodeType = parsedMark.MarkCodeType;
            Value = parsedMark.Value;
            ShortValue = parsedMark.ShortValue;
        }
    }

    public class ItemSimple
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public ItemSimple()
        {

        }

        public ItemSimple(int id, string name)
        {
            ID = id;
            Name = name;
        }
    }

    public class ItemObject
    {
        public string Key { get; set; }
        public Object Data { get; set; }

        public ItemObject()
        {

        }

        public ItemObject(string key, Object data)
        {
            Key = key;
            Data = data;
        }
    }
}
