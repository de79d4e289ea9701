/*
 * Holds the working state of one operation in OperationData: document header values, partner,
 * order, payments, many per-receipt flags, and events that forms subscribe to. Methods such as
 * Rest, Total, SetWeightDisplay and SetImage store a value first and then raise the matching
 * event, so handlers already read the updated property. SetDefaultValue saves the current state
 * into backup before clearing receipt data, and SetDefaultValueInShop resets a shop sale for the
 * next customer. Json.NET writes the properties and public fields that are not marked JsonIgnore.
 * OperationType builds a list of operation type codes with display names once and caches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Windows.Forms;
using Resources = LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// The reset methods clear fields in place instead of replacing the instance, so subscribers
    /// attached to its events stay attached between operations.
    /// </summary>
    public class OperationData : ICloneable
    {
        public OperationData()
        {
        }

        #region Events        
        public delegate void OperationDataHandler(object sender, OperationEventArgs e);
        public event OperationDataHandler ChangeWeightDisplay;
        public event OperationDataHandler ChangeResponse;
        public event OperationDataHandler ChangeRestSum;
        public event OperationDataHandler ChangeTotalSum;
        public event OperationDataHandler ChangeSpecialImage;
        /// <summary>
        /// VisibleHandler carries no sender; isFavorite separates the favourites view from an
        /// ordinary goods group, as used by SetActiveGroup.
        /// </summary>
        public delegate void VisibleHandler(int activeGroupId, bool isFavorite = false);
        public event VisibleHandler VisibleGroup;
        public event OperationDataHandler ChangeOrder;
        public delegate void CommonEventHandler(object sender, EventArgs e);

        public event CommonEventHandler ChangeDateTime;
        /// <summary>
        /// Raised by the CommonDateTime setter on every assignment, even when the new value equals
        /// the old one.
        /// </summary>
        protected virtual void OnChangeDateTime(EventArgs e)
        {
            ChangeDateTime?.Invoke(this, e);
        }
        #endregion

        #region Attribute
        private Partner_v3 partner;
        private Order order;
        public BindingSource operations;
        [JsonIgnore]
        public List<ReceiptPrintItem> PrintItems { get; set; } = new List<ReceiptPrintItem>();

        [Display(Name = "Оплаты")]
        public List<Payment_v2> Payments { get; set; } = new List<Payment_v2>();

        [Display(Name = "Для электронного чека Phone/Email")]
        public string ClientAddress { get; set; } = string.Empty;
        [Display(Name = "Примечание к операции")]
        public string Note { get; set; } = string.Empty;
        public string NoteCache { get; set; } = string.Empty;
        [Display(Name = "Номер(примечание) входящего документа")]
        public string DocInNote { get; set; } = string.Empty;
        [Display(Name = "Дата входящего документа")]
        public DateTime DocInDate { get; set; } = DateTime.Now;
        [JsonIgnore]
        public string ReceiptNumberRefund { get; set; } = string.Empty;
        [JsonIgnore]
        public List<GoodStore> store;
        [JsonIgnore]
        public List<GoodStore> remoteStore;
        [JsonIgnore]
        public List<GoodStopList> stopList;
        [JsonIgnore]
        public List<Order> orders;
        private BindingSource bsTables;
        [Display(Name = "Дата оплаты")]
        public DateTime PayDate { get; set; } = DateTime.Now;
        [JsonIgnore]
        public User_v3 Employee { get; set; } = new User_v3();

        /// <summary>
        /// When non-zero, replaces the partner's price group in PriceGroupID; zero means no
        /// override.
        /// </summary>
        public int priceGroupChangeId = 0;
        [JsonIgnore]
        public string FilePath { get; set; } = string.Empty;
        [JsonIgnore]
        public string CurrentGoodsGroups { get; set; } = string.Empty;
        [JsonIgnore]
        public string GUID { get; set; } = string.Empty;
        [JsonIgnore]
        public DateTime CurrentDateOrders { get; set; } = DateTime.Now.Date;
        public bool IsNotPrintGood = false;
        [JsonIgnore]
        public bool IsShipped { get; set; } = true;
        [JsonIgnore]
        public string InfoTotalSumInFP { get; set; } = string.Empty;
        [JsonIgnore]
        public string InfoSumWithoutFP { get; set; } = string.Empty;
        [JsonIgnore]
        public string TokenBonus { get; set; } = string.Empty;
        [JsonIgnore]
        public string BonusCalcID { get; set; } = string.Empty;
        [JsonIgnore]
        public Dictionary<int, string> ReqData { get; set; } = new Dictionary<int, string>();
        ReceiptRefund receiptRefund;
        [JsonIgnore]
        public Dictionary<(int GoodID, int AttributeID), decimal> StoreForChange { get; set; } = new Dictionary<(int GoodID, int AttributeID), decimal>();
        [JsonIgnore]
        public EReceiptTemplateType TemplateType { get; set; } = EReceiptTemplateType.NotFiscal;   
        public Partner_v3 defaultPartner = null;
        /// <summary>
        /// Filled by SetDefaultValue with a copy taken just before the reset; as a public field
        /// without JsonIgnore it is written by Json.NET with the rest of the operation.
        /// </summary>
        public OperationData backup = null;

        /// <summary>
        /// Backing field for CommonDateTime; assigning it directly skips the ChangeDateTime event.
        /// </summary>
        DateTime commonDateTime;

        #endregion
        /// <summary>
        /// RestSum has a private setter, so this method is the way to change it from outside, and
        /// each change is announced to ChangeRestSum subscribers with the same amount.
        /// </summary>
        public void Rest(decimal restSum)
        {
            this.RestSum = restSum;
            ChangeRestSum?.Invoke(this, new OperationEventArgs(restSum));
        }

        public void Total(decimal totalSum)
        {
            this.TotalSum = totalSum;
            ChangeTotalSum?.Invoke(this, new OperationEventArgs(totalSum));
        }

        public void SetWeightDisplay(decimal weight)
        {
            this.WeightDisplay = weight;
            ChangeWeightDisplay?.Invoke(this, new OperationEventArgs(weight));
        }

        public void SetImage(System.Drawing.Bitmap image)
        {
            this.SpecialImage = image;
            ChangeSpecialImage?.Invoke(this, new OperationEventArgs(image));
        }

        /// <summary>
        /// Always sends code 0 and ignores any result a handler sets; unlike the other overloads it
        /// also stores the text in Response.
        /// </summary>
        public void SetResponse(string response)
        {
            this.Response = response;
            ChangeResponse?.Invoke(this, new OperationEventArgs(response, 0));
        }

        /// <summary>
        /// All handlers receive one shared OperationEventArgs and may set IsResult on it; the
        /// method returns that value after every handler ran. This overload does not update
        /// Response.
        /// </summary>
        public bool SetResponse(string response, int responseCode)
        {
            OperationEventArgs args = new OperationEventArgs(response, responseCode);
            ChangeResponse?.Invoke(this, args);
            return args.IsResult;
        }

        public bool SetResponse(string response, EResponseCodeDevice responseCode)
        {
            return SetResponse(response, (int)responseCode);
        }

        /// <summary>
        /// Sends an empty text with the enum's integer value, through the overload above.
        /// </summary>
        public bool SetResponse(EResponseCodeDevice responseCode)
        {
            return SetResponse(string.Empty, (int)responseCode);
        }

        /// <summary>
        /// For favourites only the event fires, with isFavorite true, and ActiveGoodGroup keeps its
        /// previous value; otherwise ActiveGoodGroup is updated before the event, so handlers see
        /// the new group.
        /// </summary>
        public void SetActiveGroup(int activeGroupId, bool isFavorite = false)
        {
            if (isFavorite)
            {
                VisibleGroup?.Invoke(activeGroupId, true);
            }
            else
            {
                ActiveGoodGroup = activeGroupId;
                VisibleGroup?.Invoke(activeGroupId);
            }
        }

        public decimal RestSum { get; private set; }
        public decimal TotalSum { get; private set; }
        [JsonIgnore]
        public string Response { get; private set; }
        [JsonIgnore]
        public System.Drawing.Bitmap SpecialImage { get; private set; }

        [Display(Name = "Пользователь")]
        public User_v3 User
        {
            get
            {
                return CurrentSettings_v2.ActiveUser;
            }
        }        

        [JsonIgnore]
        public BindingSource BsTables
        {
            get
            {
                // Built lazily on first read from the tables of the current Object, which must
                // then be non-null; later changes to Object do not rebuild it unless the property
                // is set to null first.
                if (bsTables == null)
                {
                    bsTables = new BindingSource { DataSource = Table.GetTables(Object.ID) }; 
                }
                return bsTables;
            }
            set
            {
                bsTables = value;
            }
        }

        [Display(Name = "Тип операции")]
        public int TypeOperation { get; set; }
        [Display(Name = "Статус операции")]
        public int Status { get; set; }


        /// <summary>
        /// OperType reinterprets TypeOperation as the enum without checking it; OperTypeName looks
        /// up the translation by the enum member's name.
        /// </summary>
        public ECodeOperationType OperType
        {
            get { return (ECodeOperationType)TypeOperation; }
        }

        public string OperTypeName
        {
            get { return Resources.Translate_v2.Get(OperType.ToString()); }
        }

        [JsonIgnore]
        public int BaseOperType { get; set; }

        [JsonIgnore]
        public int BaseDocNumber { get; set; }
        [Display(Name = "Префикс номера документа")]
        public string DocPrefix { get; set; }
        [Display(Name = "Используемая ценовая группа")]
        public int PriceGroupID
        {
            get
            {
                // Without an order the partner's group is used, or 2 when there is no partner, and
                // a non-zero priceGroupChangeId replaces it; e.g. no partner and
                // priceGroupChangeId 0 passes 2, while priceGroupChangeId 5 passes 5 whatever the
                // partner. With an order, Order.Partner's group is used and priceGroupChangeId is
                // ignored, so Order.Partner and Object must be non-null.
                if (this.Order == null)
                {
                    //2 - розничная базовая
                    int partnerPGId = this.Partner == null ? 2 : this.Partner.PriceGroupID;
                    return PriceGroup.GetId(this.TypeOperation, this.priceGroupChangeId == 0 ? partnerPGId : this.priceGroupChangeId, this.Object.PriceGroupID);
                }
                else
                {
                    return PriceGroup.GetId(this.TypeOperation, this.Order.Partner.PriceGroupID, this.Object.PriceGroupID);
                }
            }
        }
        [Display(Name = "Номер документа")]
        public int CurrentDoc { get; set; }
        [Display(Name = "Номер документа производства")]
        public int DocProduction { get; set; }
        [Display(Name = "Имя текущего устройства")]
        public string MachineName { get; set; }
        [Display(Name = "Дата операции")]
        public DateTime CurrentDocDate { get; set; }
        public int CreatedUserID { get; set; }

        [JsonIgnore]
        public ReceiptRefund ReceiptRefund
        {
            get
            {
                // While the field is null the getter hands back a fresh ReceiptRefund each time
                // without storing it; only the setter fills the field, as both reset methods do.
                if (this.receiptRefund == null)
                {
                    return new ReceiptRefund();
                }
                else
                {
                    return this.receiptRefund;
                }
            }
            set
            {
                this.receiptRefund = value;
            }
        }
        public ReceiptCorrection ReceiptCorrection { get; set; }

        [JsonIgnore]
        public long TransactionNumber { get; set; }

        [Display(Name = "Партнёр")]
        public Partner_v3 Partner
        {
            get
            {
                // The order's partner takes precedence; the setter always writes the private
                // field, so a partner assigned while an order is set stays hidden until Order
                // becomes null.
                if (this.Order == null)
                {
                    return partner;
                }
                else
                {
                    return this.Order.Partner;
                }
            }
            set
            {
                partner = value;
            }
        }

        [Display(Name = "Организация")]
        public Organization_v3 Organization { get; set; }
        [Display(Name = "Объект")]
        public Object_v3 Object { get; set; }
        [Display(Name = "Объект для перемещения")]
        public Object_v3 ObjectTransfer { get; set; }
        [Display(Name = "Данные по заказу")]
        public Order Order
        {
            get
            {
                return this.order;
            }
            set
            {
                // ChangeOrder fires on every assignment, including null, with empty event args.
                this.order = value;
                ChangeOrder?.Invoke(this, new OperationEventArgs());
            }
        }
        [JsonIgnore]
        public byte[] FileData { get; set; }
        [JsonIgnore]
        public int SelectedPayType { get; set; } = 0;
        [JsonIgnore]
        public int SelectedTaxSystem { get; set; } = 0;
        /// <summary>
        /// Округляемая копейка
        /// </summary>
        [JsonIgnore]
        public decimal RemainRoundSum { get; set; } = 0;
        [JsonIgnore]
        public bool IsNotFiscalPrint { get; set; } = false;
        [JsonIgnore]
        public bool IsOfflinePOS { get; set; } = false;
        /// <summary>
        /// Вторая и более оплат
        /// </summary>
        [JsonIgnore]
        public bool IsPoolClient { get; set; } = false;
        [JsonIgnore]
        public bool IsCreateOrder { get; set; } = false;
        [JsonIgnore]
        public bool IsPrintFP { get; set; } = false;
        [JsonIgnore]
        public bool IsGoodDocPrint { get; set; } = false;
        [JsonIgnore]
        public Currency Currency { get; set; } = null;
        /// <summary>
        /// Производится печать
        /// </summary>
        [JsonIgnore]
        public bool IsStopOperation { get; set; } = false;
        [JsonIgnore]
        public bool ApplyAddUsedMarkAccess { get; set; } = false;
        [JsonIgnore]
        public bool UsedMarkRejected { get; set; } = false;
        /// <summary>
        /// Видно только в типографии
        /// </summary>
        [JsonIgnore]
        public bool IsPrepayment100 { get; set; } = false;
        /// <summary>
        /// Режим расчётов
        /// </summary>
        [JsonIgnore]
        public ESettlementMode SettlementMode { get; set; } = ESettlementMode.Sale;
        [JsonIgnore]
        public int ActiveGoodGroup { get; private set; }
        [JsonIgnore]
        public decimal WeightDisplay { get; private set; }
        [JsonIgnore]
        public bool IsBlockRefresh { get; set; } = false;
        [JsonIgnore]
        public string UtmSign { get; set; }

        /// <summary>
        /// Дата и время операции
        /// </summary>
        public DateTime CommonDateTime
        {
            get 
            { 
                return commonDateTime; 
            }
            set
            {
                commonDateTime = value;
                this.OnChangeDateTime(new EventArgs());
            }
        }

        public void SetDefaultValue()
        {
            // Clone is shallow, so backup would share the Payments list and its items with this
            // instance; the JSON round-trip gives backup its own copies before the loop below
            // zeroes the sums in place. A null list serializes to null, hence the fallback to an
            // empty list.
            this.backup = (OperationData)this.Clone();
            this.backup.Payments = JsonConvert.DeserializeObject<List<Payment_v2>>(JsonConvert.SerializeObject(this.Payments)) ?? new List<Payment_v2>();
            //удаление данных по просмотренному чеку
            this.IsShipped = true;
            this.IsStopOperation = false;
            // Clears only the private partner field; if Order is still set, Partner keeps
            // returning the order's partner.
            this.Partner = null;
            this.CurrentDoc = 0;
            this.CreatedUserID = 0;
            this.Employee = new User_v3();
            this.ObjectTransfer = null;
            this.ClientAddress = string.Empty;
            this.IsNotPrintGood = false;
            this.IsPoolClient = false;
            this.IsGoodDocPrint = false;
            this.DocProduction = 0;
            SelectedPayType = 0;
            SelectedTaxSystem = 0;
            ReqData = new Dictionary<int, string>();
            this.ReceiptRefund = new ReceiptRefund();

            // The payment entries stay in the list; only their amounts and note are cleared.
            foreach (Payment_v2 item in this.Payments)
            {
                //удаление данных по просмотренному чеку
                item.PaySum = 0;
                item.SumGroupPay = 0;
                item.Note = string.Empty;
                item.SumDefault = 0;
            }
        }

        /// <summary>
        /// Prepares the next shop sale: the note is kept in NoteCache before clearing, the type
        /// returns to Sale, and bonus, refund and print flags are cleared. Unlike SetDefaultValue
        /// it makes no backup and leaves Partner, CurrentDoc and Payments as they are.
        /// </summary>
        public void SetDefaultValueInShop()
        {

            Employee = new User_v3();
            NoteCache = Note;
            Note = string.Empty;
            TypeOperation = (int)ECodeOperationType.Sale;
            TokenBonus = string.Empty;
            BonusCalcID = string.Empty;
            ReceiptNumberRefund = string.Empty;
            TransactionNumber = 0;
            ClientAddress = string.Empty;
            DocProduction = 0;
            SelectedPayType = 0;
            SelectedTaxSystem = 0;
            RemainRoundSum = 0;
            IsNotFiscalPrint = false;
            SettlementMode = ESettlementMode.Sale;
            IsPoolClient = false;
            IsGoodDocPrint = false;

            ReqData = new Dictionary<int, string>();
            this.ReceiptRefund = new ReceiptRefund();

            // The order is dropped only when this setting is on; otherwise the current order and
            // its partner carry over. Setting Order also raises ChangeOrder.
            if (CurrentSettings_v2.IsCreateOrderAfterPayInShop)
            {
                this.Order = null;
            }
        } //SetDefaultValueInShop

        public Object Clone()
        {
            // MemberwiseClone copies references, so lists, Partner, Order and event subscribers
            // are shared with the clone; only Object gets its own copy, which requires Object to
            // be non-null.
            OperationData data = (OperationData)MemberwiseClone();
            data.Object = (Object_v3)Object.Clone();
                
            return data;
        }   
    }

    /// <summary>
    /// Plain data for a correction receipt: a type code, fiscal sign, number and date, with no
    /// logic.
    /// </summary>
    public class ReceiptCorrection
    {
        public int Type { get; set; } = 0;
        public string FiscalSign { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// Plain data identifying a receipt by number, total, date and time, fiscal sign and device id.
    /// </summary>
    public class ReceiptRefund
    {
        public string Number { get; set; } = string.Empty;
        public decimal TotalSum { get; set; }
        public DateTime DateTime { get; set; } = DateTime.Now;
        public string DateTimeString { get; set; }
        public string FiscalSign { get; set; } = string.Empty;
        public string DeviceId { get; set; } = string.Empty;        
    }

    /// <summary>
    /// Типы операций
    /// </summary>
    public class OperationType
    {
        private static List<ItemSimple> all = null;
        public static List<ItemSimple> All
        {
            get
            {
                // Built once on first access and reused afterwards; names are taken at that
                // moment, so later changes in what Translate_v2.Get returns are not reflected.
                if (all != null) { return all; }

                // Item ids are the enum's integer values; five entries (PKO, RKO, KUDIR and the
                // two Egais transfers) take their names from Resources.Lang instead of
                // Translate_v2.
                all = new List<ItemSimple>
                {
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Purchase), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Purchase.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Sale), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Sale.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.ReserveSale), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.ReserveSale.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Waste), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Waste.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Inventory), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Inventory.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Production), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Production.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Transfer), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Transfer.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.WriteOff), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.WriteOff.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.RequestSupplier), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.RequestSupplier.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Invoice), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Invoice.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.OrderClient), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.OrderClient.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Cutting), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Cutting.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.RefundClient), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.RefundClient.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.RefundSupplier), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.RefundSupplier.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.PriceChange), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.PriceChange.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.PKO), Resources.Lang.ПриходныйКассовыйОрдер),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.RKO), Resources.Lang.РасходныйКассовыйОрдер),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.KUDIR), Resources.Lang.КУДиР),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.Banquet), LormeVan.Resources.Translate_v2.Get(ECodeOperationType.Banquet.ToString())),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.EgaisTransfer), Resources.Lang.ЕГАИСПеремещениеСОбъекта),
                    new ItemSimple(Convert.ToInt32(ECodeOperationType.EgaisTransferIn), Resources.Lang.ЕГАИСПеремещениеНаОбъект)
                };

                return all;
            }
        }
    }

}
