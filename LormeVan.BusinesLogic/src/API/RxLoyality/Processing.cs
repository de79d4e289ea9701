/*
 * Request types for the register step and for the detail lines of a sale. Processing carries the
 * document code, customer identifiers, the bonus amount and one RegisterDetailItem per position,
 * and Init stamps the license key and a new token before returning the same object. SaleDetailItem
 * is not used here; ProcessingSale lists it in DocumentDetailDtos.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  /// <summary>
  /// Регистрация платежки (бонусов)
  /// </summary>
  public class Processing : BaseRequest
  {
    [JsonProperty("DocumentCode", NullValueHandling = NullValueHandling.Ignore)]
    public string DocumentCode { get; set; }

    [JsonProperty("CardCode", NullValueHandling = NullValueHandling.Ignore)]
    public string CardCode { get; set; }

    [JsonProperty("PhoneMobile", NullValueHandling = NullValueHandling.Ignore)]
    public string PhoneMobile { get; set; }

    /// <summary>
    /// Defaults to local time when the object is constructed, not when it is serialized.
    /// </summary>
    [JsonProperty("CardRegisterDateTime")]
    public DateTime CardRegisterDateTime { get; set; } = DateTime.Now;

    /// <summary>
    /// An int, so Register passes paySum through ToInt first; Sale still sends the full decimal as
    /// BonusDiscount.
    /// </summary>
    [JsonProperty("BonusPayment")]
    public int BonusPayment { get; set; }

    [JsonProperty("RegisterDetailDtos", NullValueHandling = NullValueHandling.Ignore)]
    public List<RegisterDetailItem> RegisterDetailDtos { get; set; } = new List<RegisterDetailItem>();

    public Processing()
    {

    }

    /// <summary>
    /// Changes this instance and returns it so that new Processing().Init() chains; Cancel then
    /// overwrites the fresh token with the one from the register reply.
    /// </summary>
    public Processing Init()
    {
      LicenseGuid = CurrentSettings_v2.BonusesServiceAPIKey;
      AccessTokenGuid = Guid.NewGuid().ToString();
      return this;
    }
  }

  public class  SaleDetailItem
  {
    [JsonProperty("DocumentDetailId")]
    public int DocumentDetailId { get; set; }

    [JsonProperty("ProductCode", NullValueHandling = NullValueHandling.Ignore)]
    public string ProductCode { get; set; }

    /// <summary>
    /// The JSON key is matched exactly as written, including its trailing space.
    /// </summary>
    [JsonProperty("ProductName ", NullValueHandling = NullValueHandling.Ignore)]
    public string ProductName { get; set; }

    [JsonProperty("Quantity")]
    public decimal Quantity { get; set; }

    [JsonProperty("TotalPrice")]
    public decimal TotalPrice { get; set; }

    [JsonProperty("TotalPriceDiscounted ")]
    public decimal TotalPriceDiscounted { get; set; }

    [JsonProperty("SpecialPrice")]
    public decimal SpecialPrice { get; set; }

    [JsonProperty("SpecialPriceQuantity")]
    public decimal SpecialPriceQuantity { get; set; }

    [JsonProperty("BonusDiscount")]
    public decimal BonusDiscount { get; set; }

    [JsonProperty("Comment", NullValueHandling = NullValueHandling.Ignore)]
    public string Comment { get; set; }


  }

  public class RegisterDetailItem
  {
    public RegisterDetailItem()
    {

    }

    /// <summary>
    /// Sets ProductCode from the good's numeric id.
    /// </summary>
    public RegisterDetailItem(int goodId)
    {
      ProductCode = goodId;
    }

    [JsonProperty("ProductCode", NullValueHandling = NullValueHandling.Ignore)]
    public int ProductCode { get; set; }

    /// <summary>
    /// The decimal fields cannot be null, so they are always written, zero included.
    /// </summary>
    [JsonProperty("TotalPrice", NullValueHandling = NullValueHandling.Ignore)]
    public decimal TotalPrice { get; set; }

    [JsonProperty("Quantity", NullValueHandling = NullValueHandling.Ignore)]
    public decimal Quantity { get; set; }

    /// <summary>
    /// A new GUID per instance unless replaced; Register's object initializer runs after this field
    /// initializer and overwrites it with the operation id.
    /// </summary>
    [JsonProperty("PositionId", NullValueHandling = NullValueHandling.Ignore)]
    public string PositionId { get; set; } = Guid.NewGuid().ToString();
  }
}
