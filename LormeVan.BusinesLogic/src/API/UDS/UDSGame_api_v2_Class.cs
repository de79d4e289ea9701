/*
 * JSON models for the bonus service behind HostUDS, mapped by Newtonsoft.Json through explicit
 * property names. UDSGame holds the settings and operation responses, UDSCustomer is both the
 * customer lookup response and the operation request body, and the nested types describe the
 * buyer, the purchase quote, the receipt and the loyalty tiers. Almost every property is marked
 * NullValueHandling.Ignore: on writing, null values are left out of the JSON, and on reading, a
 * JSON null leaves the property at its default. Non-nullable numbers and bools therefore read as 0
 * or false whether the field is absent or null.
 */
namespace LormeVan.BusinesLogic.API.UDS
{
    /// <summary>
    /// The same type is deserialized from both the settings and the operations responses; fields a
    /// given response lacks keep their defaults.
    /// </summary>
    public class UDSGame
    {
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("promoCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PromoCode { get; set; }

        [Newtonsoft.Json.JsonProperty("currency", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Currency { get; set; }

        [Newtonsoft.Json.JsonProperty("baseDiscountPolicy", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BaseDiscountPolicy { get; set; }

        /// <summary>
        /// Nested tier and limit settings; null when the response has no loyaltyProgramSettings
        /// object.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("loyaltyProgramSettings", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public LoyaltyProgramSettings LoyaltyProgramSettings { get; set; }

        [Newtonsoft.Json.JsonProperty("purchaseByPhone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool PurchaseByPhone { get; set; }

        [Newtonsoft.Json.JsonProperty("writeInvoice", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool WriteInvoice { get; set; }

        [Newtonsoft.Json.JsonProperty("burnPointsOnPurchase", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool BurnPointsOnPurchase { get; set; }

        [Newtonsoft.Json.JsonProperty("burnPointsOnPricelist", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool BurnPointsOnPricelist { get; set; }

        /// <summary>
        /// Nullable, so an absent date stays null instead of becoming DateTimeOffset.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("dateCreated", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateCreated { get; set; }

        [Newtonsoft.Json.JsonProperty("action", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Action { get; set; }

        [Newtonsoft.Json.JsonProperty("state", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string State { get; set; }

        [Newtonsoft.Json.JsonProperty("customer", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public UDSCustomer Customer { get; set; }

        /// <summary>
        /// Points, Cash and Total are read as whole numbers (long), unlike the decimal amounts in
        /// Receipt and Purchase.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("points", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Points { get; set; }

        [Newtonsoft.Json.JsonProperty("cash", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Cash { get; set; }

        [Newtonsoft.Json.JsonProperty("total", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Total { get; set; }

        /// <summary>
        /// The only property without NullValueHandling.Ignore: typed as object, it takes whatever
        /// JSON value arrives, and on writing a null is emitted rather than dropped.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiptNumber")]
        public object ReceiptNumber { get; set; }
    }

    /// <summary>
    /// Used both ways: GetCustomer reads User and Purchase from the lookup answer, and GetOperation
    /// fills Code, Participant, Nonce, Cashier and Receipt and posts the object as the operation
    /// body.
    /// </summary>
    public class UDSCustomer
    {
        [Newtonsoft.Json.JsonProperty("user", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public User User { get; set; }

        /// <summary>
        /// In the request this holds the six-character code when one was given and is blank
        /// otherwise; Ignore drops only null, so a blank value is still written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Code { get; set; }

        [Newtonsoft.Json.JsonProperty("purchase", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Purchase Purchase { get; set; }

        [Newtonsoft.Json.JsonProperty("participant", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Participant Participant { get; set; }

        [Newtonsoft.Json.JsonProperty("nonce", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nonce { get; set; }

        /// <summary>
        /// Filled from the active user's id and display name when an operation is registered.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cashier", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Cashier Cashier { get; set; }

        [Newtonsoft.Json.JsonProperty("receipt", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Receipt Receipt { get; set; }
    }

    /// <summary>
    /// Identifies who runs the operation: ExternalId is the active user's ID turned into a string.
    /// </summary>
    public class Cashier
    {
        [Newtonsoft.Json.JsonProperty("externalId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalId { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    }

    /// <summary>
    /// Amounts as GetOperation builds them: Cash is Total minus Points, so a total of 1000 with 200
    /// points gives cash 800.
    /// </summary>
    public class Receipt
    {
        [Newtonsoft.Json.JsonProperty("total", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Total { get; set; }

        [Newtonsoft.Json.JsonProperty("cash", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Cash { get; set; }

        [Newtonsoft.Json.JsonProperty("points", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Points { get; set; }

        [Newtonsoft.Json.JsonProperty("number", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Number { get; set; }

        /// <summary>
        /// Nullable so that it can be left out: GetOperation sets it to null when no points are
        /// spent, which drops the field from the JSON, and to the points amount otherwise.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("skipLoyaltyTotal", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? SkipLoyaltyTotal { get; set; }
    }

    /// <summary>
    /// Program-wide limits and tiers read from the settings response; every numeric field is
    /// nullable, so an absent value stays null rather than reading as 0.
    /// </summary>
    public class LoyaltyProgramSettings
    {
        [Newtonsoft.Json.JsonProperty("baseMembershipTier", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public MembershipTier BaseMembershipTier { get; set; }

        [Newtonsoft.Json.JsonProperty("membershipTiers", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public MembershipTier[] MembershipTiers { get; set; }

        [Newtonsoft.Json.JsonProperty("maxScoresDiscount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? MaxScoresDiscount { get; set; }

        [Newtonsoft.Json.JsonProperty("referralCashbackRates", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long[] ReferralCashbackRates { get; set; }

        [Newtonsoft.Json.JsonProperty("cashierAward", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CashierAward { get; set; }

        [Newtonsoft.Json.JsonProperty("referralReward", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ReferralReward { get; set; }

        [Newtonsoft.Json.JsonProperty("receiptLimit", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ReceiptLimit { get; set; }

        [Newtonsoft.Json.JsonProperty("deferPointsForDays", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DeferPointsForDays { get; set; }
    }

    /// <summary>
    /// One loyalty tier, shared by LoyaltyProgramSettings and Participant; Rate and the nested
    /// totalCashSpent target are nullable and stay null when absent.
    /// </summary>
    public class MembershipTier
    {
        [Newtonsoft.Json.JsonProperty("uid", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Uid { get; set; }

        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("rate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Rate { get; set; }

        [Newtonsoft.Json.JsonProperty("conditions", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Conditions Conditions { get; set; }
    }

    public class Conditions
    {
        [Newtonsoft.Json.JsonProperty("totalCashSpent", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public TotalCashSpent TotalCashSpent { get; set; }
    }

    public class TotalCashSpent
    {
        [Newtonsoft.Json.JsonProperty("target", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Target { get; set; }
    }

    /// <summary>
    /// The buyer as returned by the customer lookup; GetPartner reads DisplayName and
    /// Participant.Points, so both User and its Participant must be present on that path.
    /// </summary>
    public class User
    {
        [Newtonsoft.Json.JsonProperty("uid", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Uid { get; set; }

        [Newtonsoft.Json.JsonProperty("avatar", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Avatar { get; set; }

        [Newtonsoft.Json.JsonProperty("displayName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName { get; set; }

        [Newtonsoft.Json.JsonProperty("gender", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Gender { get; set; }

        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Phone { get; set; }

        [Newtonsoft.Json.JsonProperty("participant", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Participant Participant { get; set; }
    }

    /// <summary>
    /// Serves two roles: in the operation request only Uid and Phone are set, while in responses it
    /// carries the buyer's balance, rates and tier.
    /// </summary>
    public class Participant
    {
        /// <summary>
        /// Nullable ids and rates are dropped from the request when unset, so the Participant built
        /// by GetOperation writes only uid, phone and points.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Id { get; set; }

        [Newtonsoft.Json.JsonProperty("inviterId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? InviterId { get; set; }

        /// <summary>
        /// Not nullable, so it is always written: the request from GetOperation carries "points":
        /// 0, and on reading an absent balance becomes 0, which GetPartner reports as TotalBonuses.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("points", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Points { get; set; }

        [Newtonsoft.Json.JsonProperty("discountRate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? DiscountRate { get; set; }

        [Newtonsoft.Json.JsonProperty("cashbackRate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CashbackRate { get; set; }

        [Newtonsoft.Json.JsonProperty("membershipTier", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public MembershipTier MembershipTier { get; set; }

        [Newtonsoft.Json.JsonProperty("uid", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Uid { get; set; }

        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Phone { get; set; }
    }

    /// <summary>
    /// Purchase figures returned with a customer lookup; all fields are non-nullable, so a missing
    /// field reads as 0.
    /// </summary>
    public class Purchase
    {
        /// <summary>
        /// GetPartner copies this into ClientCommon.MaxBonuses, using 0 when Purchase itself is
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maxPoints", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal MaxPoints { get; set; }

        [Newtonsoft.Json.JsonProperty("total", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Total { get; set; }

        /// <summary>
        /// Lower-case property name, but the JsonProperty attribute fixes the JSON name, so mapping
        /// is unaffected.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("skipLoyaltyTotal", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal skipLoyaltyTotal { get; set; }

        [Newtonsoft.Json.JsonProperty("discountAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// The only integer amount in Purchase; the other percentages are decimals.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("discountPercent", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DiscountPercent { get; set; }

        [Newtonsoft.Json.JsonProperty("points", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Points { get; set; }

        [Newtonsoft.Json.JsonProperty("pointsPercent", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal PointsPercent { get; set; }

        [Newtonsoft.Json.JsonProperty("netDiscount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal NetDiscount { get; set; }

        [Newtonsoft.Json.JsonProperty("netDiscountPercent", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal NetDiscountPercent { get; set; }

        [Newtonsoft.Json.JsonProperty("cash", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Cash { get; set; }

        [Newtonsoft.Json.JsonProperty("cashBack", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal CashBack { get; set; }
    }
}
