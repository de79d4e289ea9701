/*
 * Wraps a good together with a list of its price entries and exposes the first ten entries as
 * fixed, numbered column properties that a flat grid or table can bind to. Identity fields are
 * read through from the wrapped good on every access. Each numbered price column reads its entry
 * by list position but writes back by looking the entry up by ID. Both good and PricesForChanges
 * must be set before any of these properties is read, because nothing here checks either of them
 * for null.
 */
using LormeVan.BusinesLogic;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaLio.Models
{
    public class GoodPriceChange
    {
        /// <summary>
        /// Source for ID, GroupID, DisplayName, GroupName, Code and Article, which are read on each
        /// access rather than copied, so replacing this object changes all of them at once.
        /// </summary>
        public Good_v3 good { get; set; }

        public int ID { get => good.ID; }
        public int GroupID { get => good.GroupID; }
        public string DisplayName { get => good.DisplayName; }
        public string GroupName { get => good.GroupName; }
        public string Code { get => good.Code; }
        public string Article { get => good.Article; }

        /// <summary>
        /// Position matters: entry N feeds the price_N_* properties, and entries after index 9 have
        /// no column at all.
        /// </summary>
        public List<PriceForChange> PricesForChanges { get; set; }

        /// <summary>
        /// Drives every bound check below; with 3 entries, columns 0 to 2 return values and columns
        /// 3 to 9 return null.
        /// </summary>
        public int countPrice => PricesForChanges.Count;

        /// <summary>
        /// The (int?) cast gives both branches of the conditional the same nullable type; the same
        /// pattern repeats for every column number.
        /// </summary>
        public int? price_0_id => countPrice < 1 ? null : (int?)PricesForChanges[0].ID;
        public decimal? price_0_old => countPrice < 1 ? null : (decimal?)PricesForChanges[0].OldPrice;
        /// <summary>
        /// Reads by position but writes by ID: the setter takes this column's ID and changes the
        /// first entry in the list that carries it.
        /// </summary>
        public decimal? price_0_new { 
            get => countPrice < 1 ? null : PricesForChanges[0].NewPrice; 
            set {
                // A null ID means the list has no entry at this position, so the assigned value is
                // dropped without error.
                if (price_0_id == null) return;
                // Searches by ID instead of indexing; if two entries share an ID, the earlier one
                // receives the value, e.g. entries [A id 7, B id 7] make a set of price_1_new
                // update A.
                var p = PricesForChanges.FirstOrDefault(x=> x.ID == price_0_id);
                if (p == null) return;
                // Changes the found entry object itself, so the new price is visible through
                // PricesForChanges as well as through the getter.
                p.NewPrice = value;                
            }
        }
        public string price_0_name => countPrice < 1 ? null : PricesForChanges[0].Name;

        /// <summary>
        /// Same pattern as column 0, shifted to position 1, so it needs at least two entries.
        /// </summary>
        public int? price_1_id => countPrice < 2 ? null : (int?)PricesForChanges[1].ID;
        public decimal? price_1_old => countPrice < 2 ? null : (decimal?)PricesForChanges[1].OldPrice;
        public decimal? price_1_new {
            get => countPrice < 2 ? null : PricesForChanges[1].NewPrice;
            set
            {
                if (price_1_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_1_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_1_name => countPrice < 2 ? null : PricesForChanges[1].Name;

        public int? price_2_id => countPrice < 3 ? null : (int?)PricesForChanges[2].ID;
        public decimal? price_2_old => countPrice < 3 ? null : (decimal?)PricesForChanges[2].OldPrice;
        public decimal? price_2_new {
            get => countPrice < 3 ? null : PricesForChanges[2].NewPrice;
            set
            {
                if (price_2_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_2_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_2_name => countPrice < 3 ? null : PricesForChanges[2].Name;

        public int? price_3_id => countPrice < 4 ? null : (int?)PricesForChanges[3].ID;
        public decimal? price_3_old => countPrice < 4 ? null : (decimal?)PricesForChanges[3].OldPrice;
        public decimal? price_3_new {
            get => countPrice < 4 ? null : PricesForChanges[3].NewPrice;
            set
            {
                if (price_3_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_3_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_3_name => countPrice < 4 ? null : PricesForChanges[3].Name;

        public int? price_4_id => countPrice < 5 ? null : (int?)PricesForChanges[4].ID;
        public decimal? price_4_old => countPrice < 5 ? null : (decimal?)PricesForChanges[4].OldPrice;
        public decimal? price_4_new {
            get => countPrice < 5 ? null : PricesForChanges[4].NewPrice;
            set
            {
                if (price_4_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_4_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_4_name => countPrice < 5 ? null : PricesForChanges[4].Name;

        public int? price_5_id => countPrice < 6 ? null : (int?)PricesForChanges[5].ID;
        public decimal? price_5_old => countPrice < 6 ? null : (decimal?)PricesForChanges[5].OldPrice;
        public decimal? price_5_new {
            get => countPrice < 6 ? null : PricesForChanges[5].NewPrice;
            set
            {
                if (price_5_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_5_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_5_name => countPrice < 6 ? null : PricesForChanges[5].Name;

        public int? price_6_id => countPrice < 7 ? null : (int?)PricesForChanges[6].ID;
        public decimal? price_6_old => countPrice < 7 ? null : (decimal?)PricesForChanges[6].OldPrice;
        public decimal? price_6_new {
            get => countPrice < 7 ? null : PricesForChanges[6].NewPrice;
            set
            {
                if (price_6_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_6_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_6_name => countPrice < 7 ? null : PricesForChanges[6].Name;

        public int? price_7_id => countPrice < 8 ? null : (int?)PricesForChanges[7].ID;
        public decimal? price_7_old => countPrice < 8 ? null : (decimal?)PricesForChanges[7].OldPrice;
        public decimal? price_7_new {
            get => countPrice < 8 ? null : PricesForChanges[7].NewPrice;
            set
            {
                if (price_7_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_7_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_7_name => countPrice < 8 ? null : PricesForChanges[7].Name;

        public int? price_8_id => countPrice < 9 ? null : (int?)PricesForChanges[8].ID;
        public decimal? price_8_old => countPrice < 9 ? null : (decimal?)PricesForChanges[8].OldPrice;
        public decimal? price_8_new {
            get => countPrice < 9 ? null : PricesForChanges[8].NewPrice;
            set
            {
                if (price_8_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_8_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_8_name => countPrice < 9 ? null : PricesForChanges[8].Name;

        /// <summary>
        /// Last column, at position 9, which needs ten entries; an eleventh entry is never shown or
        /// editable through these properties.
        /// </summary>
        public int? price_9_id => countPrice < 10 ? null : (int?)PricesForChanges[9].ID;
        public decimal? price_9_old => countPrice < 10 ? null : (decimal?)PricesForChanges[9].OldPrice;
        public decimal? price_9_new {
            get => countPrice < 10 ? null : PricesForChanges[9].NewPrice;
            set
            {
                if (price_9_id == null) return;
                var p = PricesForChanges.FirstOrDefault(x => x.ID == price_9_id);
                if (p == null) return;
                p.NewPrice = value;
            }
        }
        public string price_9_name => countPrice < 10 ? null : PricesForChanges[9].Name;
    }
}
