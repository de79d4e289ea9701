/*
 * Holds a receipt print template: name, language, font and the header, detail and footer row
 * lists. It is serialized with Json.NET, except Type and Note, which carry JsonIgnore. Clone makes
 * a shallow memberwise copy, so the clone shares the same Header, Detail and Footer list instances
 * with the original.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic
{
    public class TemplateReceipt : ICloneable
    {
        public string Name { get; set; } //имя шаблона печати
        public string Guid { get; set; }
        public int Language { get; set; } //язык шаблона печати
        [JsonIgnore]
        public EReceiptTemplateType Type { get; set; } = EReceiptTemplateType.Common; //тип шаблона печати
        public string FontName { get; set; } = "Courier New"; //имя стандартного шрифта лазерного принтера
        public float FontSize { get; set; } = 8.25f; //размер шрифта
        public List<TemplateRow> Header { get; set; }
        public List<TemplateRow> Detail { get; set; }
        public List<TemplateRow> Footer { get; set; }
        [JsonIgnore]
        public string Note { get; set; }
        public TemplateReceipt() { }
        public TemplateReceipt(string guid, EReceiptTemplateType type)
        {
            Guid = guid;
            Type = type;
        }
        public object Clone()
        {
            return (TemplateReceipt)MemberwiseClone();
        }
    }
    /// <summary>
    /// A single row of a template section: a Number and its Line text.
    /// </summary>
    public class TemplateRow
    {
        public int Number { get; set; }
        public string Line { get; set; }
        public TemplateRow() { }
    }
}
