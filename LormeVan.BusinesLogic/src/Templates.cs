/*
 * Plain data classes that Newtonsoft.Json reads and writes. TemplateReport holds a list of
 * Template entries, each Template holds its TemplateFilters, and a filter may carry ComboFilter
 * choices. Diagram settings attach to a Template and to QuickReport. Most properties use
 * NullValueHandling and DefaultValueHandling so that nulls, defaults and empty strings are left
 * out of written JSON. Text that may be localized is kept in private object fields and read
 * through the matching Value properties.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using LormeVan.BusinesLogic.API;

namespace LormeVan.BusinesLogic
{
    public class TemplateReport
    {
        /// <summary>
        /// Path and IsVisible are JsonIgnore, so they exist only at runtime and do not survive a
        /// save-and-load round trip.
        /// </summary>
        [JsonIgnore]
        public string Path { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Special { get; set; }
        [JsonIgnore]
        public bool IsVisible { get; set; }
        /// <summary>
        /// Stored as object so the Name key can hold any JSON value. Newtonsoft keeps a string as a
        /// string and an object or array as a JToken. NameValue reads it through GetValue, and its
        /// setter stores a plain string.
        /// </summary>
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public object name { get; set; }
        public string NameValue { get => name.GetValue(); set => name = value; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Language { get; set; }
        /// <summary>
        /// Private, but still serialized because of JsonProperty; without the attribute,
        /// Description and the Group below would drop out of the JSON.
        /// </summary>
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object description { get; set; }
        public string DescriptionValue { get => description.GetValue(); set => description = value; }
        [JsonProperty("Group", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object group { get; set; }
        public string GroupValue { get => group.GetValue(); set => group = value; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int RoleID { get; set; }
        /// <summary>
        /// Without a JsonProperty attribute, Template is written even when it is null.
        /// </summary>
        public TeltaRexBindingList<Template> Template { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public TemplateReceipt TemplateReceipt { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsFastReports { get; set; }
        /// <summary>
        /// The initializer and DefaultValue both give true. When writing, true is left out; a
        /// missing key reads back as true, so only false is ever stored.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(true)]
        public bool Favorite { get; set; } = true;
    }

    public class Diagram
    {
        public string xValue { get; set; }
        public string yValue { get; set; }
        /// <summary>
        /// No serialization attributes here, so every property is written, defaults included. A key
        /// missing from the JSON keeps the initializer value shown.
        /// </summary>
        public string Caption { get; set; } = "Диаграмма";
        public string ChartType { get; set; } = "Pie";
        public string LegendText { get; set; } = "#VALX: #VALY";
        public string LabelText { get; set; } = "#VALX: #VALY";
        public int BackColor { get; set; }
        public int ChartBackColor { get; set; }
        public bool Enable3D { get; set; } = true;
        public string Palette { get; set; } = "Pastel";
    }

    public class TemplateFilters
    {
        public string Name { get; set; }
        /// <summary>
        /// Порядковый номер фильтра в шаблоне
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Serialized through this private property; CaptionValue reads and writes it the same way
        /// the name fields of TemplateReport do.
        /// </summary>
        [JsonProperty("Caption", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object caption { get; set; }
        public string CaptionValue { get => caption.GetValue(); set => caption = value; }
        /// <summary>
        /// Type is written even when it is 0, unlike the int fields of TemplateReport, because it
        /// has no DefaultValueHandling.
        /// </summary>
        public int Type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ValuePostgres { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TeltaRexBindingList<ComboFilter> ComboFilter { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string ValueQuery { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Query { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsRequiredField { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Select { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string SelectPostgres { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string GroupBy { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string GroupByPostgres { get; set; }
        /// <summary>
        /// Computed from Type on each read and never stored. The enum cast itself accepts any int,
        /// including one with no named member.
        /// </summary>
        [JsonIgnore]
        public string TypeText => ((EFilterType)Type).GetDescription();
    }

    public class ComboFilter
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string ValuePostgres { get; set; }
    }

    public class Template
    {
        [JsonProperty("QueryName", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object queryName { get; set; }
        public string QueryNameValue { get => queryName.GetValue(); set => queryName = value; }
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        private object description { get; set; }
        public string DescriptionValue { get => description.GetValue(); set => description = value; }
        /// <summary>
        /// Starts as an empty list, so a Template built in code has a non-null Filters list.
        /// </summary>
        public TeltaRexBindingList<TemplateFilters> Filters { get; set; } = new TeltaRexBindingList<TemplateFilters>();
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string FastReportsName { get; set; }

        /// <summary>
        /// Null arrays and a null diagram are left out of written JSON. An empty array is still
        /// written, since only NullValueHandling applies.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] RequiredField { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] DeserializeJson { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Diagram TemplateDiagram { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Query { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsFastReports { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool NoSorting { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool NoFilters { get; set; }
        /// <summary>
        /// SQL, Postgres and IsPostgresPivot have no attributes, so they are always written, nulls
        /// and false included.
        /// </summary>
        public string SQL { get; set; }
        public string Postgres { get; set; }
        public bool IsPostgresPivot { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TeltaRexBindingList<ColumnsProperties> Columns { get; set; }
    }
}
