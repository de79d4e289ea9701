/*
 * Holds one sale line: the good, its price, quantity, discount and ratio, plus its mark codes and
 * optional links to a beer tap, set or subscription. Article and IsRequiredMark are read through
 * Good on every access, and Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic
{
    public class Item : ICloneable
    {
        #region Props

        public int ID { get; set; }

        public string SpecialName { get; set; } = string.Empty;

        public string Measure { get; set; } = string.Empty;

        /// <summary>
        /// Returns an empty string instead of failing when no Good is attached.
        /// </summary>
        public string Article { get { if (Good != null) return Good.Article; return ""; } }

        public Good_v3 Good { get; set; }

        public ItemMark Mark { get; set; }

        public BeerTap BeerTap { get; set; }

        public Set Set { get; set; }

        public Subscription Subscription { get; set; }

        public decimal PriceOut { get; set; }
        public decimal Quantity { get; set; }

        public bool IsManualQuantity { get; set; }

        public decimal Discount { get; set; }

        private decimal ratio;

        /// <summary>
        /// A stored zero, including the unset default, reads back as 1; any other value, negative
        /// ones too, is returned unchanged.
        /// </summary>
        public decimal Ratio { get { if (ratio == 0) return 1; return ratio; } set { ratio = value; } }

        public int Status { get; set; }

        public string Note { get; set; }

        public GoodAttribute_v3 Attribute { get; set; }

        public List<ItemMark> Marks { get; set; } = new List<ItemMark>();

        public bool IsOpenDictionary { get; set; }

        public bool IsPartialMark { get; set; }

        public bool IsRequiredMark => MarkProduction.IsRequiredMark(Good);

        #endregion Props

        #region Constructors

        public Item()
        {
        }

        public Item(Good_v3 good)
        {
            Good = good;
        }

        #endregion Constructors

        #region Clone

        public object Clone()
        {
            // MemberwiseClone copies fields only, so the clone shares the same Good, Marks list
            // and other referenced objects with the original.
            return (Item)MemberwiseClone();
        }

        #endregion Clone
    }
}
