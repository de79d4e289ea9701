/*
 * Transfer shapes not bound to any table. AllDataBase bundles lists of several entity types in one
 * object, and CurrentInfo holds summary sales, refund, payment and average-cheque figures.
 */
using ZalmeTro.Models;
using Microsoft.AspNetCore.Mvc;

namespace ZalmeTro.Models
{
    #region modelsFull

    /// <summary>
    /// Each list starts as null and stays null until set, so readers must handle null as well as
    /// empty lists.
    /// </summary>
    public class AllDataBase
    {
        public List<GoodsDict>? GoodsItems { get; set; }
        public List<PricesDict>? PriceItems { get; set; }
        public List<PriceGroups>? PriceGroups { get; set; }
        public List<BarcodesDict>? BarcodesDict { get; set; }
        public List<ExcisesDict>? ExcisesDict { get; set; }
        public List<AttributesDict>? AttributesDict { get; set; }
        public List<Quantities>? Quantities { get; set; }
        public List<ObjectDict>? ObjectDict { get; set; }
        public List<UserDict>? UserDict { get; set; }
        public List<FilesCollection>? FilesCheck { get; set; }
    }

    /// <summary>
    /// Every figure is a decimal and defaults to 0 when not set.
    /// </summary>
    public class CurrentInfo
    {
        public decimal SaleSum { get; set; }
        public decimal RefundeSum { get; set; }
        public decimal SaleQuantity { get; set; }
        public decimal RefundeQuantity { get; set; }
        public decimal PayCash { get; set; }
        public decimal PayCard { get; set; }
        public decimal PayOther { get; set; }
        public decimal AvgChequeToDay { get; set; }
        public decimal AvgChequeYestarday { get; set; }
        public decimal AvgChequeWeek { get; set; }
    }
    #endregion
}
