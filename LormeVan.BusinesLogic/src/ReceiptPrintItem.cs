/*
 * Builds the lines of a printed receipt from sale operations. Add turns one Operation into one
 * item per mark, or into a single item when there are no marks, and appends each item to
 * opData.PrintItems. The constructors work out the discounted unit price and the quantity. Most
 * read-only properties pass straight through to the wrapped Operation and its Good, so they need
 * Operation to be set, which the parameterless constructor leaves null. SetStatus and SetStatusUTM
 * later update the status of a batch of items.
 */
using LormeVan.BusinesLogic.Components;
using System;
using System.Collections.Generic;
using System.Linq;
namespace LormeVan.BusinesLogic
{
    public class ReceiptPrintItem
    {
        public Operation Operation { get; private set; }
        public string PrintName { get; set; }
        public decimal Quantity { get; set; }
        public decimal PriceOut { get; set; }
        public decimal PriceOutNotEdit
        {
            get
            {
                return Operation.PriceOutNotEdit;
            }
        }
        public decimal Discount
        {
            get
            {
                return Operation.Discount;
            }
        }
        /// <summary>
        /// The discount for the line is the drop from the unedited price to the actual price, times
        /// quantity, clamped at 0 when the price was raised. For example, unedited 100, PriceOut 90
        /// and quantity 2 give 20, while PriceOut 110 gives 0.
        /// </summary>
        public decimal DiscountSum
        {
            get
            {
                decimal sum = (PriceOutNotEdit - PriceOut) * Quantity;
                return sum >= 0 ? sum : 0;
            }
        }
        /// <summary>
        /// Takes the higher of PriceOut and PriceOutNotEdit and multiplies it by quantity. For
        /// example, 100 against 90 at quantity 3 gives 300.
        /// </summary>
        public decimal TotalWithoutDiscount
        {
            get
            {
                if (PriceOut > PriceOutNotEdit)
                {
                    return PriceOut * Quantity;
                }
                else
                {
                    return PriceOutNotEdit * Quantity;
                }
            }
        }
        /// <summary>
        /// Rounded to 2 places with midpoints away from zero, so 3 × 3.335 = 10.005 becomes 10.01.
        /// </summary>
        public decimal Total
        {
            get
            {
                return Math.Round(PriceOut * Quantity, 2, MidpointRounding.AwayFromZero);
            }
        }
        public int TaxSystem { get; set; }
        public int VatGroupCode
        {
            get
            {
                // A non-zero VatCode on the operation wins. Otherwise the code comes from
                // VatOutGroup, which must then be non-null.
                return Operation.VatCode != 0 ? Operation.VatCode : Operation.VatOutGroup.Code;
            }
        }
        public Good_v3 Good
        {
            get
            {
                return Operation.Good;
            }
        }
        public List<Item> Modifiers
        {
            get
            {
                return Operation.Modifiers;
            }
        }
        public ItemMark ItemMark { get; set; }
        public int FPID
        {
            get
            {
                return Operation.Good.Property.GoodFPID;
            }
        }
        public string AgentType
        {
            get
            {
                // Empty when the operation has no partner, otherwise the fixed value "64".
                if (Operation.Partner == null)
                {
                    return string.Empty;
                }
                return "64";
            }
        }
        public int MeasureUnit
        {
            get
            {
                if (Good == null)
                {
                    return 0;
                }
                // Maps the lower-cased main measure name to a numeric unit code. Grams, kilograms,
                // tonnes, metres and litres are recognised in several spellings, and anything
                // else, including the "шт" set by PaymentLine, gives 0. A null MeasureMain throws
                // here.
                switch (Good.MeasureMain.ToLower())
                {
                    case "грамм":
                    case "г.":
                    case "г":
                        return 10;
                    case "кг":
                    case "килограмм":
                    case "кг.":
                        return 11;
                    case "тонна":
                    case "т.":
                    case "т":
                        return 12;
                    case "м.":
                    case "метр":
                    case "м":
                        return 22;
                    case "л.":
                    case "литр":
                    case "л":
                        return 41;
                    default:
                        return 0;
                }
            }
        }
        public Partner_v3 Partner
        {
            get
            {
                return Operation.Partner;
            }
        }
        public bool IsNotPrint
        {
            get
            {
                return Operation.Good.Property.NotPrintGood;
            }
        }
        public EGoodSubType GoodSubType
        {
            get
            {
                return Operation.Good.Property.GoodSubType;
            }
        }
        public EStatusPrintItem Status { get; set; }
        public ECommonStatus StatusUTM { get; set; }
        public bool UsePartMark
        {
            get
            {
                // True for draft subtypes, for weighed goods and for operations flagged as
                // partial-mark. Outside the draft cases Good must be non-null.
                switch (GoodSubType)
                {
                    case EGoodSubType.DraftNonAlcohol:
                    case EGoodSubType.DraftBeer:
                        return true;
                    default:
                        if (Good.IsMeasureWeight)
                        {
                            return true;
                        }
                        if (Operation.IsPartialMark)
                        {
                            return true;
                        }
                        return false;
                }
            }
        }
        public ReceiptPrintItem() { }
        #region Static Methods
        /// <summary>
        /// Builds a single-quantity line for a payment sum, backed by a new Good_v3 and Operation
        /// rather than a real sale. VAT code 4 is taken from the loaded VAT list; when the list is
        /// null or lacks that code, a new VAT with that code is used instead.
        /// </summary>
        public static ReceiptPrintItem PaymentLine(string name, decimal sum, int taxSystem, int groupId = 0)
        {
            var vat = TeltaRexData.VATs?.FirstOrDefault(v => v.Code == 4) ?? new VAT { Code = 4 };
            var good = new Good_v3
            {
                DisplayName = name,
                MeasureMain = "шт",
                TypeID = 3,
                VatGroupID = vat.ID,
                GroupID = groupId
            };
            good.Property.GoodFPID = 10;
            good.Property.NotPrintGood = false;
            var operation = new Operation
            {
                Good = good,
                Quantity = 1,
                PriceOut = sum,
                PriceOutNotEdit = sum,
                Discount = 0,
                PrintName = name
            };
            // Goes through the Operation constructor, so PriceOut equals sum because the discount
            // is zero. PrintName and Quantity are then set explicitly.
            var item = new ReceiptPrintItem(operation)
            {
                PrintName = name,
                Quantity = 1,
                TaxSystem = taxSystem
            };
            return item;
        }
        #endregion
        /// <summary>
        /// The unit price is op.PriceOut reduced by Discount percent and rounded to 2 places, plus
        /// each modifier's price times its quantity. For example, 200 at 15 percent gives 170, and
        /// a modifier at 10 × 2 lifts it to 190. Quantity and PrintName are left for the caller to
        /// set.
        /// </summary>
        public ReceiptPrintItem(Operation op)
        {
            Operation = op;
            PriceOut = Math.Round(op.PriceOut - ((op.PriceOut / 100) * op.Discount), 2, MidpointRounding.AwayFromZero);
            if (Modifiers != null && Modifiers.Count > 0)
            {
                PriceOut += Modifiers.Sum(m => m.PriceOut * m.Quantity);
            }
        }
        /// <summary>
        /// Builds one item per mark. Quantity is 1 except for draft goods, recipe-type alcohol and
        /// weighed goods, which keep the operation's quantity. Modifier prices are not added on
        /// this path.
        /// </summary>
        public ReceiptPrintItem(Operation op, ItemMark itemMark)
        {
            Operation = op;
            ItemMark = itemMark;
            PrintName = op.PrintName;
            // When Ratio exceeds 1, the rounded discounted price is multiplied by it. For example,
            // 50 at 10 percent with Ratio 6 gives 45 × 6 = 270.
            PriceOut = op.Ratio > 1 ? Math.Round(op.PriceOut - ((op.PriceOut / 100) * op.Discount), 2, MidpointRounding.AwayFromZero) * op.Ratio : Math.Round(op.PriceOut - ((op.PriceOut / 100) * op.Discount), 2, MidpointRounding.AwayFromZero);
            // Partial-mark lines replace the computed price with the operation's GoodTotal.
            if (op.IsPartialMark)
            {
                PriceOut = op.GoodTotal;
            }
            switch (op.Good.Property.GoodSubType)
            {
                case EGoodSubType.DraftNonAlcohol:
                case EGoodSubType.DraftBeer:
                    Quantity = op.Quantity;
                    return;
                case EGoodSubType.Alсohol:
                    if (op.Good.TypeID == (int)EGoodType.Recipe)
                    {
                        Quantity = op.Quantity;
                        return;
                    }
                    if (op.Good.IsMeasureWeight)
                    {
                        Quantity = op.Quantity;
                        return;
                    }
                    Quantity = 1;
                    return;
                default:
                    if (op.Good.IsMeasureWeight)
                    {
                        Quantity = op.Quantity;
                        return;
                    }
                    Quantity = 1;
                    return;
            }
        }
        #region Static Methods
        /// <summary>
        /// Appends print items for op and sets IsNotPrintGood to true when the good is flagged not
        /// to print. It never resets the flag to false, so a caller can accumulate it over several
        /// operations. AssignLineTax runs first so the operation's sale tax is set before any item
        /// is built.
        /// </summary>
        public static void Add(OperationData opData, Operation op, ref bool IsNotPrintGood, decimal? quantity = null)
        {
            AssignLineTax(opData, op);
            if (op.Marks != null && op.Marks.Count > 0)
            {
                foreach (var m in op.Marks)
                {
                    var item = new ReceiptPrintItem(op, m)
                    {
                        TaxSystem = opData.Organization.TaxSystemID == 0 ? op.Good.Property.TaxSystem : opData.Organization.TaxSystemID,
                    };
                    item.TaxSystem = opData.SelectedTaxSystem == 0 ? item.TaxSystem : opData.SelectedTaxSystem;
                    // If ReqData holds a ChZ status for this tax system, it is copied onto the
                    // item's mark.
                    if (opData.ReqData.TryGetValue(item.TaxSystem, out string statusChZ))
                    {
                        item.ItemMark.StatusChZ = statusChZ;
                    }
                    if (op.Good.Property.NotPrintGood)
                    {
                        IsNotPrintGood = true;
                    }
                    opData.PrintItems.Add(item);
                }
            }
            else
            {
                // A negative quantity override marks the line as a refusal by prefixing the name,
                // and Quantity then carries that negative value.
                string declineSign = quantity != null && quantity < 0 ? "[ОТКАЗ] " : string.Empty;
                ReceiptPrintItem item = new ReceiptPrintItem(op)
                {
                    PrintName = string.IsNullOrWhiteSpace(op.AttributeValue) ? declineSign + op.PrintName : declineSign + op.PrintName + " " + op.AttributeValue,
                    Quantity = !quantity.HasValue ? op.Quantity : quantity.Value,
                };
                if (op.Good.Property.NotPrintGood)
                {
                    IsNotPrintGood = true;
                }
                item.TaxSystem = opData.Organization.TaxSystemID == 0 ? op.Good.Property.TaxSystem : opData.Organization.TaxSystemID;
                item.TaxSystem = opData.SelectedTaxSystem == 0 ? item.TaxSystem : opData.SelectedTaxSystem;
                opData.PrintItems.Add(item);
            }
        }
        /// <summary>
        /// Sets a sale tax on op only when none is set yet and it is not fixed, only for sales and
        /// client refunds, and only when the country setting is Russia. Precedence matches Add: the
        /// selected tax system, then the organization's, then the good's own, with 6 used when the
        /// good has no property or a zero tax system.
        /// </summary>
        private static void AssignLineTax(OperationData opData, Operation op)
        {
            if (op == null || op.TaxSystemFixed || op.TaxSystem != 0)
            {
                return;
            }
            if (opData == null)
            {
                return;
            }
            if (opData.OperType != ECodeOperationType.Sale && opData.OperType != ECodeOperationType.RefundClient)
            {
                return;
            }
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
            {
                return;
            }
            int taxSystem = op.Good?.Property == null ? 6 : op.Good.Property.TaxSystem;
            if (taxSystem == 0)
            {
                taxSystem = 6;
            }
            if (opData.Organization != null && opData.Organization.TaxSystemID != 0)
            {
                taxSystem = opData.Organization.TaxSystemID;
            }
            if (opData.SelectedTaxSystem != 0)
            {
                taxSystem = opData.SelectedTaxSystem;
            }
            op.SetSaleTax(taxSystem);
        }
        /// <summary>
        /// Records the UTM status on every item. Only Fail also overrides the print status, to
        /// FailUTM; other statuses leave the print status as it was.
        /// </summary>
        public static void SetStatusUTM(List<ReceiptPrintItem> items, ECommonStatus eStatus)
        {
            foreach (var item in items)
            {
                item.StatusUTM = eStatus;
                item.Status = (eStatus == ECommonStatus.Fail) ? EStatusPrintItem.FailUTM : item.Status;
            }
        }
        /// <summary>
        /// Overwrites the print status of every item in the list, whatever its current value.
        /// </summary>
        public static void SetStatus(List<ReceiptPrintItem> items, EStatusPrintItem eStatus)
        {
            foreach (var item in items)
            {
                item.Status = eStatus;
            }
        }
        #endregion
    }
}
