/*
 * Request body for the sale step: document totals, cashier and machine, one discount entry per
 * account and one detail line per position. Several defaults come from the environment at
 * construction: the machine name, the active user's id and display name, and the current time. The
 * token constructor fills the license key from settings and takes the access token from the
 * register reply, so both steps share one token.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class ProcessingSale : BaseRequest
  {
    [JsonProperty("Id")]
    public int Id { get; set; }

    [JsonProperty("DocumentCode", NullValueHandling = NullValueHandling.Ignore)]
    public string DocumentCode { get; set; }

    [JsonProperty("CashboxCode", NullValueHandling = NullValueHandling.Ignore)]
    public string CashboxCode { get; set; }

    [JsonProperty("ShiftNumber")]
    public int ShiftNumber { get; set; }

    [JsonProperty("TotalSum")]
    public decimal TotalSum { get;  set; }

    [JsonProperty("TotalSumDiscounted")]
    public decimal TotalSumDiscounted { get; set; }

    [JsonProperty("DocumentType")]
    public int DocumentType { get; set; } = 1;

    [JsonProperty("PcName ", NullValueHandling = NullValueHandling.Ignore)]
    public string PcName { get; set; } = Environment.MachineName;

    /// <summary>
    /// These initializers read CurrentSettings_v2.ActiveUser when the object is built, so a later
    /// change of user is not reflected in an existing instance.
    /// </summary>
    [JsonProperty("CashierId")]
    public int CashierId { get; set; } = CurrentSettings_v2.ActiveUser.ID;

    [JsonProperty("CashierName", NullValueHandling = NullValueHandling.Ignore)]
    public string CashierName { get; set; } = CurrentSettings_v2.ActiveUser.DisplayName;

    [JsonProperty("ProcV2")]
    public bool ProcV2 { get; set; } = true;

    [JsonProperty("OrderId")]
    public int OrderId { get; set; } = CurrentSettings_v2.ActiveUser.ID;

    [JsonProperty("DocumentDiscountDtos", NullValueHandling = NullValueHandling.Ignore)]
    public List<DocumentDiscountItem> DocumentDiscountDtos { get; set; } = new List<DocumentDiscountItem>();

    [JsonProperty("DocumentDetailDtos", NullValueHandling = NullValueHandling.Ignore)]
    public List<SaleDetailItem> DocumentDetailDtos { get; set; } = new List<SaleDetailItem>();


    /// <summary>
    /// Local time at construction, like CardRegisterDateTime in Processing.
    /// </summary>
    [JsonProperty("DocumentDateTime")]
    public DateTime DocumentDateTime { get; set; } = DateTime.Now;

    /// <summary>
    /// Leaves LicenseGuid and AccessTokenGuid null, so both are omitted from the JSON.
    /// </summary>
    public ProcessingSale()
    {

    }

    /// <summary>
    /// Sale passes the AccessTokenGuid from the register reply here.
    /// </summary>
    public ProcessingSale(string accessTokenGuid)
    {
      LicenseGuid = CurrentSettings_v2.BonusesServiceAPIKey;
      AccessTokenGuid = accessTokenGuid;
    }
  }

  /// <summary>
  /// Sale adds exactly one such entry per request, carrying the account id from the register reply
  /// and the spent bonus sum as BonusDiscount.
  /// </summary>
  public class DocumentDiscountItem
  {
    [JsonProperty("AccountId")]
    public int AccountId { get; set; }

    [JsonProperty("BonusProgramId")]
    public int BonusProgramId { get; set; }

    [JsonProperty("CardCode", NullValueHandling = NullValueHandling.Ignore)]
    public string CardCode { get; set; }

    /// <summary>
    /// The JSON key is matched exactly as written, including its trailing space.
    /// </summary>
    [JsonProperty("PhoneMobile ", NullValueHandling = NullValueHandling.Ignore)]
    public string PhoneMobile { get; set; }

    [JsonProperty("SumBase")]
    public decimal SumBase { get; set; }

    [JsonProperty("SumDiscounted")]
    public decimal SumDiscounted { get; set; }

    [JsonProperty("Discount")]
    public decimal Discount { get; set; }

    [JsonProperty("BonusDiscount")]
    public decimal BonusDiscount { get; set; }

    [JsonProperty("Percent")]
    public decimal Percent { get; set; }
  }
}
