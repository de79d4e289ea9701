/*
 * Defines a withdrawal-from-turnover document and its product entries, which Newtonsoft.Json
 * serializes to snake_case keys. Most optional string fields are left out of the JSON when they
 * are null or equal their DefaultValue attribute. With that attribute set to "", an empty string
 * is left out. ProductGroup and Product.Cis stay in memory and are never serialized.
 */
using System;
using System.ComponentModel;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using Newtonsoft.Json;
using CylaRen.Models;


public class WithDravalTurnoverDocument
{
    /// <summary>
    /// With DefaultValue(""), a date left at "" is omitted. A DocumentDate never set stays null and
    /// is omitted too.
    /// </summary>
    [JsonProperty("document_date", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue("")]
    public string DocumentDate { get; set; }

    [JsonProperty("products", NullValueHandling = NullValueHandling.Ignore)]
    public TeltaRexBindingList<Product> Products { get; set; }

    /// <summary>
    /// Defaults to tobacco. It is not part of the JSON body.
    /// </summary>
    [JsonIgnore]
    public string ProductGroup { get; set; } = EnumTypeGood.tobacco.ToString();

    /// <summary>
    /// This has no DefaultValue attribute, so the ignore check compares with null. The default
    /// empty Inn is still written as "inn": "".
    /// </summary>
    [JsonProperty("inn", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Inn { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to EXPIRATION and is always written unless set to null.
    /// </summary>
    [JsonProperty("action", NullValueHandling = NullValueHandling.Ignore)]
    public string Action { get; set; } = EnumDisposalReason.EXPIRATION.ToString();

    /// <summary>
    /// Captures the local date when the object is built, for example "05.03.2024". It is written
    /// unless set to null.
    /// </summary>
    [JsonProperty("action_date", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string ActionDate { get; set; } = DateTime.Now.ToString("dd.MM.yyyy");
    
    [JsonProperty("withdrawal_type_other", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    [DefaultValue("")]
    public string WithdrawalTypeOther { get; set; } = string.Empty;

    /// <summary>
    /// The default NONE matches DefaultValue("NONE"), so the key appears only when another type is
    /// set.
    /// </summary>
    [JsonProperty("document_type", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    [DefaultValue("NONE")]
    public string DocumentType { get; set; } = EnumPrimaryDocType.NONE.ToString();

    [JsonProperty("document_number", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    [DefaultValue("")]
    public string DocumentNumber { get; set; } = string.Empty;

    [JsonProperty("kpp", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    [DefaultValue("")]
    public string Kpp { get; set; } = string.Empty;

    [JsonProperty("fias_id", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
    [DefaultValue("")]
    public string FiasId { get; set; } = string.Empty;
}

public class Product
{
    [JsonIgnore]
    public string Cis { get; set; }

    /// <summary>
    /// The JSON key "cis" carries ExciseShort, not the Cis property.
    /// </summary>
    [JsonProperty("cis")]
    public string ExciseShort { get; set; }
}
