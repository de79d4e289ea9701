/*
 * Declares data holders with no behaviour of their own. Two Label subclasses and one Panel
 * subclass carry extra state alongside the control. The remaining classes group order and line
 * identifiers, names, quantities, notes and times. Nothing here reads or changes that state.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyviMex
{
    internal sealed class MinuteLabel : Label
    {
        public DateTime Since { get; set; }

        public int Norm { get; set; }

        public bool Done { get; set; }

        /// <summary>
        /// Defaults to a mid grey (110,110,110), lighter than the 32,32,32 default on NormTitle.
        /// </summary>
        public Color Rest { get; set; } = Color.FromArgb(110, 110, 110);
    }

    internal sealed class NormTitle : Label
    {
        public DateTime Since { get; set; }
        public int Norm { get; set; }

        public bool Done { get; set; }

        public Color Rest { get; set; } = Color.FromArgb(32, 32, 32);
    }

    internal sealed class MarkPanel : Panel
    {
        public Color Idle { get; set; } = Color.White;
    }

    internal sealed class SeenDish
    {
        public int OrderId { get; set; }
        public int LineId { get; set; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public string Note { get; set; }

        public string Mods { get; set; }
        public string OrderNo { get; set; }
        public string Place { get; set; }
    }

    internal sealed class CancelNotice
    {
        public int OrderId { get; set; }
        public string OrderNo { get; set; }
        public string Place { get; set; }
        /// <summary>
        /// Get-only and created empty, so it is never null; callers add to it rather than replace
        /// it.
        /// </summary>
        public List<SeenDish> Lines { get; } = new List<SeenDish>();

        public bool WholeOrder { get; set; }
    }

    internal sealed class PendingDish
    {
        public LormeVan.BusinesLogic.Order Order { get; set; }
        public OrderDetails Main { get; set; }
    }

    internal sealed class DishPile
    {
        public string Title { get; set; }
        public string Extras { get; set; }

        /// <summary>
        /// Starts empty like Items below, so both can be filled without a null check.
        /// </summary>
        public List<string> Numbers { get; } = new List<string>();
        public decimal Quantity { get; set; }
        public DateTime Oldest { get; set; }

        /// <summary>
        /// Each entry pairs an Order with one OrderDetails as a named tuple.
        /// </summary>
        public List<(Order order, OrderDetails main)> Items { get; } = new List<(Order, OrderDetails)>();
    }

    internal sealed class BoardSelection
    {
        /// <summary>
        /// Unlike the lists above, this has a setter and no initializer, so it stays null until
        /// assigned.
        /// </summary>
        public List<(int order, int line)> Items { get; set; }
        public int GoodId { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }

        public bool Returning { get; set; }

        public string Mark { get; set; }
    }
}
