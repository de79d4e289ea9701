/*
 * Models one line item of a document: the product, its quantities, prices, discount, VAT groups,
 * currency and notes. Changes are reported to bound views through PropertyChanged. Several getters
 * fall back to values from the attached Good_v3 when the item's own field is blank, and reading
 * Good creates an empty product if none is set. TotalSpecial and TotalSpecialWithDiscount
 * recompute rounded totals from PriceOut, Discount, Quantity and Modifiers each time they are
 * read. SetSaleTax mirrors the tax system into an attached DataRow, and Clone gives the copy its
 * own modifiers and VAT groups.
 */
using LormeVan;
using LormeVan.Resources;
using System;
using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Only properties with explicit setters raise PropertyChanged; auto-properties such as
    /// Barcode, Measure or PriceOutNotEdit change silently, so views bound to them will not refresh
    /// on their own.
    /// </summary>
    public class Operation : INotifyPropertyChanged, ICloneable
    {
        private int goodID;
        private Good_v3 good;
        private string code = string.Empty;
        private string article = string.Empty;
        private string displayName;
        private int attributeID;
        private string attributeValue;
        private DateTime expirationDate;
        private string printName;
        private decimal quantity;
        private decimal priceIn;
        private decimal priceInNotEdit;
        private decimal priceOut;
        private decimal discount;
        private decimal priceFirstSupplier;
        private int currencyID = 1;
        private decimal goodTotal;
        private string note = string.Empty;
        /// <summary>
        /// Evaluated once per instance at construction from the current settings: a new item starts
        /// as shipped unless ShippedWork equals EnabledNeverShipped, and later settings changes do
        /// not affect existing items.
        /// </summary>
        private bool isShipped = !(CurrentSettings_v2.ShippedWork == (int)ShippedWorkEnum.EnabledNeverShipped);
        /// <summary>
        /// Starts as an empty VAT rather than null, so the VatInGroup getter returns it directly
        /// until the field is set to null.
        /// </summary>
        private VAT vatInGroup = new VAT();
        private VAT vatOutGroup = new VAT();

        private string currencyName;
        private decimal currencyValue;

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising safe with no subscribers; the name passed
            // must match the property name exactly, or bindings will not pick up the change.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// ID позиции в документе
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// тип операции
        /// </summary>
        public int OperType { get; set; }

        /// <summary>
        /// ID объекта в котором произведена операция
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// Порядок позиции в документе
        /// Обозначает порядок позиций при печати документов, объединённых в документ в документе и т.д.
        /// </summary>
        public int  Order { get; set; } = 2147483647;
        
        /// <summary>
        /// Товар
        /// </summary>
        [Display(Name = "Товар")]
        public Good_v3 Good
        {
            get
            {
                // Lazily creates an empty product so callers can read Good.ID, Good.Code and
                // similar without a null check; setting null just makes the next read create a
                // fresh one.
                if (good == null)
                {
                    good = new Good_v3();
                }
                return good;
            }
            set
            {
                good = value;
            }
        }

        /// <summary>
        /// Символ "М" ставится перед названием товаров, зарегистрированных как "подлежат обязательной маркировке" (пиво, шины). 
        /// Таким образом проставляется разница между товаром, не подлежащим маркировке и подлежащим (номер бутылки и номер шины) 
        /// средствами кассового программы.
        /// </summary>
        public string MarkSign
        {
            get
            {
                // Reads the field rather than Good so that checking the mark does not create an
                // empty product.
                if (good == null || good.Property == null)
                {
                    return String.Empty;
                }
                else if (good.IsMeasureWeight && !LormeVan.BusinesLogic.CurrentSettings_v2.SendMarkGoodWeightInFP)
                {
                    return String.Empty;
                }
                else if (good.Property.GoodSubType == EGoodSubType.None)
                {
                    return String.Empty;
                }
                else
                {
                    return "М";
                }
            }
        }

        /// <summary>
        /// ID товара
        /// </summary>
        public int GoodID
        {
            get
            {
                // An explicitly set ID wins; zero means unset, and the getter then falls back to
                // Good.ID, which creates an empty product (ID presumably 0) if none is attached.
                if (goodID != 0)
                {
                    return goodID;
                }
                return Good.ID;
            }
            set
            {
                goodID = value;
            }
        }


        [Display(Name = "Тип товара")]
        public int TypeID
        {
            get
            {
                // Uses the field so that no product is created; with no product attached the type
                // is reported as 1.
                if (good == null)
                {
                    return 1;
                }
                return good.TypeID;
            }
        }

        public int AttributeID
        {
            get { return attributeID; }
            set 
            { 
                attributeID = value;
                RaisePropertyChanged("AttributeID");
            }
        }

        [Display(Name = "ИД группы товара")]
        public int GroupID { get; set; }

        [Display(Name = "Значение аттрибута")]
        public string AttributeValue
        {
            get { return attributeValue; }
            set 
            {
                attributeValue = value;
                RaisePropertyChanged("AttributeValue");
            }
        }

        public GoodAttribute_v3 Attribute { get; set; } = new GoodAttribute_v3();

        [Display(Name = "Срок годности")]
        public DateTime ExpirationDate
        {
            get { return expirationDate; }
            set
            {
                expirationDate = value;
                RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [Display(Name = "Код товара")]
        public string Code
        {
            get
            {
                // The product's code has priority; the locally stored code is returned only when
                // the product's code is null or whitespace, so setting Code has no visible effect
                // while the product has one.
                if (Good != null && !string.IsNullOrWhiteSpace(Good.Code))
                {
                    return Good.Code;
                }
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string Article
        {
            get
            {
                // Same priority as Code: a non-blank product article hides the locally assigned
                // one.
                if (Good != null && !string.IsNullOrWhiteSpace(Good.Article))
                {
                    return Good.Article;
                }
                return article;
            }
            set
            {
                article = value;
            }
        }

        [Display(Name = "Штрихкод")]
        public string Barcode { get; set; }

        [Display(Name = "Имя товара")]
        public string DisplayName
        {
            get
            {
                // Here the priority is reversed: a non-blank name set on the line overrides the
                // product's name, which allows renaming a position without touching the product.
                if (!string.IsNullOrWhiteSpace(displayName))
                {
                    return displayName;
                }
                if (Good == null)
                {
                    return string.Empty;
                }
                return Good.DisplayName;
            }
            set
            {
                displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        [Display(Name = "Имя товара для печати")]
        public string PrintName
        {
            get { return printName; }
            set
            {
                printName = value;
                RaisePropertyChanged("PrintName");
            }
        }

        public string NameWithArticle
        {
            get
            {
                // Example: DisplayName "Milk" with Article "A-12" gives "Milk", a line break, then
                // the tag emoji and "A-12"; with a blank article only "Milk" is returned.
                if (string.IsNullOrWhiteSpace(Article))
                {
                    return DisplayName;
                }
                return $"{DisplayName}\n🏷 {Article}";
            }
        }

        public string NameWithNote
        {
            get
            {
                // hasNote is true when Note is blank, so the note line is appended below only when
                // Note has text.
                bool hasNote = string.IsNullOrWhiteSpace(Note);
                bool hasModifiers = Modifiers != null && Modifiers.Count > 0;
                // A blank note and no modifiers return the bare name; otherwise the name is
                // followed by one line per modifier and then the note.
                if (hasNote && !hasModifiers)
                {
                    return DisplayName;
                }

                string result = DisplayName;
                if (hasModifiers)
                {
                    foreach (var item in Modifiers)
                    {
                        // Each modifier shows its product name and quantity to three decimals,
                        // e.g. "Syrup x 1.000".
                        result += $"\n📌 {item.Good.DisplayName} x {item.Quantity:F3}";
                    }
                }

                if (!hasNote)
                {
                    result += $"\n🏷 {Note}";
                }
                return result;
            }
        }

        [Display(Name = "Единица измерения")]
        public string Measure { get; set; }

        [Display(Name = "Минимальное количество товара")]
        public decimal MinQuantity
        {
            get
            {
                if (Good != null)
                {
                    return Good.MinQuantity;
                }
                return 0;
            }
        }

        [Display(Name = "Количество товара в операции")]
        public decimal Quantity
        {
            get { return quantity; }
            set 
            { 
                quantity = value;
                RaisePropertyChanged("Quantity");
                // TotalSpecial is computed from Quantity, so its change is raised as well to
                // refresh views bound to the summary line.
                RaisePropertyChanged("TotalSpecial");
            }
        }

        public int Sign { get; set; }

        [Display(Name = "Количество на объекте")]
        public decimal RealQuantity { get; set; }
        
        [Display(Name = "Разница в количествах")]
        public decimal DifferenceQuantity 
        {
            get
            {
                // Positive when the object holds more than the operation moves, e.g. RealQuantity
                // 10 and Quantity 7 give 3; the backing field is read directly, bypassing the
                // getter.
                return RealQuantity - quantity;
            }
        }

        public decimal RealRemoteQuantity { get; set; }

        public decimal ReserveQuantity { get; set; }

        public int VatInGroupID { get; set; }
       
        public string VatInGroupName
        {
            get
            {
                // A missing group or ID 0 shows "Не указана"; otherwise rate and code, e.g.
                // VatValue 20 and Code "A" give "20 (A)".
                var groupName = VatInGroup == null || VatInGroup.ID == 0 ? "Не указана" : string.Format("{0} ({1})", VatInGroup.VatValue, VatInGroup.Code);
                return groupName;
            }
        }

        public VAT VatInGroup 
        {
            get
            {
                // The field starts as an empty VAT, so this branch returns it unless the field was
                // set to null.
                if (vatInGroup != null)
                {
                    return vatInGroup;
                }
                else if((Good != null) || (Good.VAT != null))
                {
                    // When the field is null, the group is loaded by the product's VatGroupID and
                    // cached in the field so later reads skip the lookup.
                    vatInGroup = VAT.Get(Good.VatGroupID);
                }
                else
                {
                    vatInGroup = new VAT();
                }
                return vatInGroup;
            }
            set
            {
                vatInGroup = value;
            }
        }

        [Display(Name = "Прих. цена без НДС")]
        public decimal VatIn { get; set; }
        
        [Display(Name = "Прих. цена")]
        public decimal PriceIn 
        {
            get { return priceIn; }
            set
            {
                priceIn = value;
                RaisePropertyChanged("PriceIn");
            }
        }
        
        [Display(Name = "Последняя приходная цена")]
        public decimal PriceInNotEdit
        {
            get { return priceInNotEdit; }
            set
            {
                priceInNotEdit = value;
                RaisePropertyChanged("PriceInNotEdit");
            }
        }

        [Display(Name = "Продажная цена")]
        public decimal PriceOut
        {
            get { return priceOut; }
            set
            {
                priceOut = value;
                RaisePropertyChanged("PriceOut");
                // Like Quantity, PriceOut feeds TotalSpecial, so both notifications are raised.
                RaisePropertyChanged("TotalSpecial");
            }
        }

        [Display(Name = "Продажная цена без учета скидок/наценок")]
        public decimal PriceOutNotEdit { get; set; }
        
        [Display(Name = "Скидка/Наценка")]
        public decimal Discount
        {
            get { return discount; }
            set
            {
                discount = value;
                RaisePropertyChanged("Discount");
            }
        }

        [Display(Name = "Цена первого поставщика")]
        public decimal PriceFirstSupplier
        {
            get { return priceFirstSupplier; }
            set
            {
                priceFirstSupplier = value;
                RaisePropertyChanged("PriceFirstSupplier");
            }
        }

        /// <summary>
        /// Изначальная группа НДС на выходе
        /// </summary>
        public int VatOutGroupID { get; set; }

        /// <summary>
        /// Система налогообложения
        /// </summary>
        public int TaxSystem { get; set; }

        /// <summary>
        /// Система налогообложения обновлена до заданной значения
        /// </summary>
        [JsonIgnore]
        public bool TaxSystemFixed { get; set; }

        /// <summary>
        /// Строка таблицы продаж
        /// </summary>
        [JsonIgnore]
        public DataRow SaleRow { get; set; }

        /// <summary>
        /// Установить систему налогообложения
        /// </summary>
        /// <param name="tax">Устанавливаемое значение</param>
        public void SetSaleTax(int tax)
        {
            // The property is updated even when there is no usable row, so the item keeps the
            // value on its own.
            TaxSystem = tax;
            // Detached and deleted rows are skipped; writing to a row in the Deleted state would
            // throw DeletedRowInaccessibleException.
            if (SaleRow == null || SaleRow.RowState == DataRowState.Detached || SaleRow.RowState == DataRowState.Deleted)
            {
                return;
            }
            // The column check lets the same item be bound to tables that have no TaxSystem column
            // without raising an error.
            if (SaleRow.Table.Columns.Contains("TaxSystem"))
            {
                SaleRow["TaxSystem"] = tax;
            }
        }

        public VAT VatOutGroup
        {
            get
            {
                // Same lazy scheme as VatInGroup: the initial empty VAT is returned until the
                // field is set to null, after which the product's group is loaded and cached.
                if (vatOutGroup != null)
                {
                    return vatOutGroup;
                }
                else if ( (Good != null) || (Good.VAT != null))
                {
                    vatOutGroup = VAT.Get(Good.VatGroupID);
                }
                else
                {
                    vatOutGroup = new VAT();
                }
                return vatOutGroup;
            }
            set
            {
                vatOutGroup = value;
            }
        }

        [Display(Name = "Продажная цена без НДС")]
        public decimal VatOut { get; set; }

        [Display(Name = "Ставка НДС")]
        public decimal VatValue { get; set; }

        /// <summary>
        /// Код группы НДС, заданный строке правилом лояльности (0 - код группы НДС строки)
        /// </summary>
        [Display(Name = "Код группы НДС")]
        public int VatCode { get; set; }

        [Display(Name = "Признак предмета расчёта (ID)")]
        public int TypeGoodFPID { get; set; }

        [Display(Name = "Валюта (ID)")]
        public int CurrencyID 
        {
            get { return currencyID; }
            set
            {
                currencyID = value;
                RaisePropertyChanged("CurrencyID");
            }
        }

        [Display(Name = "Валюта")]
        public string CurrencyName
        {
            get { return currencyName; }
            set
            {
                currencyName = value;
                RaisePropertyChanged("CurrencyName");
            }
        }

        [Display(Name = "Курс валюты")]
        public decimal CurrencyValue
        {
            get { return currencyValue; }
            set
            {
                currencyValue = value;
                RaisePropertyChanged("CurrencyValue");
            }
        }

        public decimal Ratio { get; set; } = 1;

        /// <summary>
        /// Прайслист для изменения цен
        /// </summary>
        public List<Price_v3> PricesForChange { get; set; } = new List<Price_v3>();

        [Display(Name = "Примечание к позиции")]
        public string Note
        {
            get { return note; }
            set
            {
                note = value;
                RaisePropertyChanged("Note");
            }
        }
        
        [Display(Name = "Партнёр")]
        public Partner_v3 Partner { get; set; }

        [Display(Name = "Консультант")]
        public User_v3 Employee { get; set; }

        public int Status { get; set; } = 1;

        [Display(Name = "Марки к позиции")]
        public List<ItemMark> Marks { get; set; }

        /// <summary>
        /// Частичная маркировка 
        /// </summary>
        public bool IsPartialMark { get; set; }

        [Display(Name = "Набор к позиции")]
        public Set Set { get; set; }

        public List<Item> Modifiers { get; set; } = new List<Item>();

        public BeerTap BeerTap { get; set; }

        [Display(Name = "Данные абонемента")]
        public Subscription Subscription { get; set; }

        [Display(Name = "Отгружен")]
        public bool IsShipped
        {
            get { return isShipped; }
            set
            {
                isShipped = value; 
                RaisePropertyChanged("IsShipped");
            }
        }

        [Display(Name = "Маржа")]
        public decimal GoodMargin { get; set; }

        [Display(Name = "Сумма НДС")]
        public decimal TotalVAT { get; set; }

        [Display(Name = "Дополнительный итог в зависимости от операции")]
        public decimal GoodAnotherTotal { get; set; }

        public decimal GoodAnotherTotal2 { get; set; }

        public string TotalSpecial
        {
            get
            {
                // Empty only when both quantity and price are zero; a zero quantity with a
                // non-zero price still produces a line with a zero total.
                if (Quantity == 0 && PriceOut == 0)
                {
                    return String.Empty;
                }
                // The discount is a percentage, and negative values act as a markup; the unit
                // price is rounded to cents away from zero before multiplying. Example: PriceOut
                // 99.99, Discount 10 gives 99.99 - 9.999 = 89.991, rounded to 89.99; Quantity 2
                // gives 179.98.
                decimal costWithDiscount = Math.Round(PriceOut - (PriceOut * Discount / 100), 2, MidpointRounding.AwayFromZero);
                decimal totalPrice = Quantity * costWithDiscount;
                if (Modifiers != null && Modifiers.Count > 0)
                {
                    // Each modifier price is rounded to cents before multiplying by its quantity,
                    // e.g. 15.005 becomes 15.01, and with quantity 2 adds 30.02, so the example
                    // total becomes 210.00.
                    decimal modTotal = Modifiers.Sum(m => Math.Round(m.PriceOut,2, MidpointRounding.AwayFromZero) * m.Quantity);
                    totalPrice += modTotal;
                    // Amounts use the C2 format, so the currency symbol and separators follow the
                    // current culture.
                    return $"{Quantity:f3}{Measure} x {costWithDiscount:C2}\n+ {modTotal:C2}\n= {totalPrice:C2}";
                }
                else
                {
                    return $"{Quantity:f3}{Measure} x {costWithDiscount:C2}\n= {totalPrice:C2}";
                }
            }
        }

        public string TotalSpecialWithDiscount
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Unlike TotalSpecial, any zero quantity returns an empty string regardless of
                // price.
                if (Quantity == 0)
                {
                    return string.Empty;
                }
                decimal costWithDiscount = Math.Round(PriceOut - (PriceOut * Discount / 100),2, MidpointRounding.AwayFromZero);
                // The undiscounted total uses PriceOutNotEdit, while the discounted total uses
                // PriceOut, so the reported discount covers any price edit as well as the
                // percentage.
                decimal totalPriceNotDisc = Quantity * PriceOutNotEdit;
                decimal totalPrice = Quantity * costWithDiscount;
                if (Modifiers != null && Modifiers.Count > 0)
                {
                    decimal modTotal = Modifiers.Sum(m => Math.Round(m.PriceOut, 2, MidpointRounding.AwayFromZero) * m.Quantity);
                    totalPrice += modTotal;
                    // With modifiers the output falls back to the same format as TotalSpecial and
                    // shows no discount line.
                    return $"{Quantity:f3}{Measure} x {costWithDiscount:C2}\n+ {modTotal:C2}\n= {totalPrice:C2}";                    
                }
                // Example: PriceOutNotEdit 100, PriceOut 100, Discount 10, Quantity 3 gives 300 -
                // 270 = 30, shown as a discount; Discount -5 gives 300 - 315 = -15, shown as a
                // margin of 15.
                decimal discount = totalPriceNotDisc - totalPrice;

                sb.Append(quantity.ToString("f3"));
                sb.Append($"{Measure} x ");
                sb.AppendLine($"{PriceOutNotEdit:C2}");
                if (discount >= 0)
                {
                    sb.Append($"{Lang.Discount}: ");
                    sb.AppendLine($"{discount:C2}");
                }
                else
                {
                    sb.Append($"{Lang.Margin}: ");
                    sb.AppendLine($"{Math.Abs(discount):C2}");
                }
                sb.Append("Итого: ");
                sb.Append(totalPrice.ToString("C2"));

                return sb.ToString();
            }
        }

        public decimal TotalPriceOut
        {
            get
            {
                // Delegates to the shared helper with the line's price, percentage discount and
                // quantity, so this total follows the helper's rounding rather than the rounding
                // in TotalSpecial.
                return GlobalCommon.GetTotalWithDiscount(PriceOut, Discount, Quantity, true);
            }
        }

        [Display(Name = "Итого ст-ть без НДС")]
        public decimal GoodVatTotal { get; set; }

        [Display(Name = "Итого ст-ть")]
        public decimal GoodTotal
        {
            get{return goodTotal;}
            set
            {
                goodTotal = value;
                RaisePropertyChanged("GoodTotal");
                // TotalSpecial is raised here as well, so views showing the summary refresh when
                // the stored total is set.
                RaisePropertyChanged("TotalSpecial");
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies fields shallowly, so Good, Attribute, Marks, PricesForChange,
            // Set, Partner, Employee, SaleRow and the PropertyChanged subscribers stay shared with
            // the original.
            Operation operation = (Operation)this.MemberwiseClone();
            // The modifier list and each modifier are cloned, so editing the copy's modifiers does
            // not change the original's summary text or totals.
            operation.Modifiers = Modifiers.Select(item => (Item)item.Clone()).ToList();
            // Reading VatInGroup here may load the group first if the field is null, and the copy
            // then gets its own VAT object.
            operation.VatInGroup = (VAT)VatInGroup.Clone();
            operation.VatOutGroup = (VAT)VatOutGroup.Clone();
            return operation;
        }
    }
}
