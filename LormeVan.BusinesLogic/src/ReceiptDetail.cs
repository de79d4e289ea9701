/*
 * Plain data holders for one receipt position. ReceiptDetail carries a line's good, attribute,
 * expiration, quantity, price, discount, employee, marks, modifiers, set and note. ReceiptModifier
 * pairs a good ID with a quantity. The Operation-based constructor fills only the position, good,
 * attribute and quantity, and every other field keeps its default.
 */
using System;
using System.Collections.Generic;
namespace LormeVan.BusinesLogic
{
    public class ReceiptDetail
    {
        public int PositionID { get; set; }
        public int GoodID { get; set; }
        public int AttributeID { get; set; }
        public string AttributeValue { get; set; } = string.Empty;
        public DateTime ExpirationDate { get; set; }
        public int TypeID { get; set; }
        public decimal Quantity { get; set; }
        public decimal PriceOut { get; set; }
        public decimal Discount { get; set; }
        public int EmployeeID { get; set; }
        public List<ItemMark> Marks { get; set; }
        public List<ReceiptModifier> Modifiers { get; set; }
        public int SetID { get; set; }
        public string Note { get; set; }
        public ReceiptDetail() { }
        /// <summary>
        /// Reads op.Good.ID, so both op and its Good must be non-null.
        /// </summary>
        public ReceiptDetail(Operation op, decimal quantity)
        {
            PositionID = op.ID;
            GoodID = op.Good.ID;
            AttributeID = op.AttributeID;
            Quantity = quantity;
        }
    }
    public class ReceiptModifier
    {
        public int GoodID { get; set; }
        public decimal Quantity { get; set; }
        public ReceiptModifier() { }
        public ReceiptModifier(int goodID, decimal quantity)
        {
            GoodID = goodID;
            Quantity = quantity;
        }
    }
}
