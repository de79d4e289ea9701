/*
 * Maps the point-of-sale database to Entity Framework Core. DatabaseContext exposes one DbSet per
 * table, and the classes below are the row shapes, most of them bound to tables through [Table]
 * attributes. Keys come from [Key], from the ID naming convention, or from HasKey in
 * OnModelCreating; keyless tables have none and can only be read. When the provider is PostgreSQL,
 * OnModelCreating lower-cases table and column names after the attributes are applied, so the same
 * classes serve both naming styles. Callers fill [NotMapped] and get-only properties after
 * loading; they are not stored.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalmeTro.Models;

#region БД

public class DatabaseContext : DbContext
{
    public DatabaseContext()
    {
    }
    /// <summary>
    /// OnModelCreating calls Database.IsNpgsql(), so the provider set in these options decides
    /// whether names are lower-cased.
    /// </summary>
    public DatabaseContext(DbContextOptions<DatabaseContext> options) : base(options) { }
    public virtual DbSet<object> list { get; set; }
    public virtual DbSet<ObjectDict> Objects { get; set; }
    public virtual DbSet<UserDict> Users { get; set; }
    public virtual DbSet<OperationsDict> Operations { get; set; }
    public virtual DbSet<PaymentsDict> Payments { get; set; }

    public virtual DbSet<GoodsDict> Goods { get; set; }
    public virtual DbSet<GoodsModifiers> GoodsModifiers { get; set; }
    public virtual DbSet<GoodsProperties> GoodsProperties { get; set; }
    public virtual DbSet<GoodsImages> GoodsImages { get; set; }
    public virtual DbSet<BarcodesDict> Barcodes { get; set; }
    public virtual DbSet<ExcisesDict> Excises { get; set; }
    public virtual DbSet<AttributesDict> Attributes { get; set; }
    public virtual DbSet<Quantities> Quantities { get; set; }
    public virtual DbSet<PricesDict> Prices { get; set; }
    public virtual DbSet<PriceGroups> PricesGroups { get; set; }
    public virtual DbSet<OperTypeDict> OperType { get; set; }
    public virtual DbSet<PayTypeDict> PayType { get; set; }
    public virtual DbSet<MenuDict> Menu { get; set; }
    public virtual DbSet<MenuGroupDict> MenuGroup { get; set; }
    public virtual DbSet<MenuGoodsDict> MenuGoods { get; set; }
    public virtual DbSet<Table> Tables { get; set; }
    public virtual DbSet<TableGroup> TablesGroups { get; set; }
    public virtual DbSet<Orders> Orders { get; set; }
    public virtual DbSet<OrdersDetails> OrdersDetails { get; set; }
    public virtual DbSet<ApplicationLog> ApplicationLog { get; set; }
    public virtual DbSet<Scheduler> Scheduler { get; set; }
    public virtual DbSet<PartnerLookup> PartnerLookups { get; set; }
    public virtual DbSet<GoodsQuantityControlRow> GoodsQuantityControls { get; set; }
    public virtual DbSet<GoodsStopList> GoodsStopList { get; set; }
    public virtual DbSet<ConfigurationRow> Configuration { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<object>().HasNoKey();
        // GoodsQuantityControlRow has no [Keyless] attribute, so it is declared keyless here. Its
        // rows can be queried but are never tracked or saved through SaveChanges.
        modelBuilder.Entity<GoodsQuantityControlRow>().HasNoKey();

        // Composite key, one stop-list row per good per object, for example GoodID 15 at ObjectID
        // 2. A second row for the same pair conflicts with the first.
        modelBuilder.Entity<GoodsStopList>().HasKey(x => new { x.GoodID, x.ObjectID });

        // PostgreSQL: схема продукта — имена в нижнем регистре и даты без часового пояса.
        // Соглашение UseLowerCaseNamingConvention не трогает имена из [Table]/[Column].
        if (Database.IsNpgsql())
        {
            // This loop runs after attributes are applied, so names taken from [Table] and
            // [Column] are lowered too: "GoodsStopList" becomes "goodsstoplist" and "ID" becomes
            // "id".
            foreach (var entity in modelBuilder.Model.GetEntityTypes())
            {
                // Entity types whose GetTableName returns null keep their mapping unchanged.
                if (entity.GetTableName() is string table)
                    entity.SetTableName(table.ToLowerInvariant());
                foreach (var property in entity.GetProperties())
                {
                    // A column name comes from the property name unless [Column] overrides it, so
                    // DocInNote maps to docinnote.
                    property.SetColumnName(property.GetColumnName().ToLowerInvariant());
                    // This matches only properties whose CLR type is exactly DateTime, such as
                    // Orders.CreatedDateTime and the DateTime.Now defaults in OperationsDict and
                    // ApplicationLog.
                    if (property.ClrType == typeof(DateTime))
                        property.SetColumnType("timestamp without time zone");
                }
            }
        }
    }
}

#region db

/// <summary>
/// Goods row. ImageData, FontColor, Color and PriceOut at the end are [NotMapped] display values
/// that callers fill; they are not read from the Goods table.
/// </summary>
[Table("Goods")]
public class GoodsDict
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public string? DisplayName { get; set; }
    public string? PrintName { get; set; }
    public string? Code { get; set; }
    public string? Barcode { get; set; }
    public string? BarcodeWeight { get; set; }
    public string? MeasureMain { get; set; }
    public string? MeasureAdv { get; set; }
    public string? Description { get; set; }
    public double Ratio { get; set; }
    public byte? IsWeight { get; set; }
    public int VatGroupID { get; set; }
    public int GroupID { get; set; }
    public string? GroupReference { get; set; }
    public int TypeID { get; set; }
    public int Status { get; set; }
    public string? Tags { get; set; }
    public string? Article { get; set; }
    public decimal Margin { get; set; }
    [NotMapped]
    public byte[]? ImageData { get; set; }
    [NotMapped]
    public string? FontColor { get; set; }
    [NotMapped]
    public string? Color { get; set; }
    [NotMapped]
    public double? PriceOut { get; set; } = 0;
}
/// <summary>
/// Extra barcodes for a good, linked by GoodID. GoodsDict.Barcode is a separate single column on
/// the good itself.
/// </summary>
[Table("GoodsBarcodes")]
public class BarcodesDict
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public int GoodID { get; set; }
    public string? Barcode { get; set; }
}
/// <summary>
/// Image bytes for a good, linked by GoodID. GoodsDict.ImageData is unmapped and is not filled from
/// these rows automatically.
/// </summary>
[Table("GoodsImages")]
public class GoodsImages
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public int GoodID { get; set; }
    public byte[] ImageData { get; set; }
}
/// <summary>
/// EF Core reads [Keyless] tables in this file only through queries. Their rows are never tracked,
/// so SaveChanges cannot insert, update or delete them, and their ID columns are plain data, not
/// keys.
/// </summary>
[Table("EgaisExcise")]
[Keyless]
public class ExcisesDict
{
    public int ID { get; set; }
    public int GoodID { get; set; }
    public string? Excise { get; set; }
    public string? FormB { get; set; }
    public byte Status { get; set; }
}
[Table("GoodsAttributes")]
[Keyless]
public class AttributesDict
{
    public int ID { get; set; } // Id характеристики
    public int GoodID { get; set; } // Код товара
    public string? Barcode { get; set; } // Штрихкод
}
/// <summary>
/// Keyed by convention, because a property named ID becomes the primary key without [Key]. The same
/// applies to MenuDict, MenuGroupDict, Orders, OrdersDetails, ApplicationLog and ConfigurationRow.
/// </summary>
[Table("GoodsProperties")]
public class GoodsProperties
{
    public int ID { get; set; }
    public int GoodID { get; set; }
    public int TypeID { get; set; }
    public string? Value { get; set; }
}
/// <summary>
/// Keyless, so the model does not enforce one row per GoodID and ModifierID pair.
/// </summary>
[Table("GoodsModifiers")]
[Keyless]
public class GoodsModifiers
{
    public int ModifierID { get; set; }
    public int GoodID { get; set; }
    public decimal MinQuantity { get; set; }
    public decimal MaxQuantity { get; set; }
    public decimal Quantity { get; set; }
}

[Table("GoodsQuantityControl")]
public class GoodsQuantityControlRow
{
    public int GoodID { get; set; }
    public int ObjectID { get; set; }
    public double Quantity { get; set; }
}

/// <summary>
/// No [Table] and not registered in DatabaseContext; a plain result shape that pairs a good with a
/// minimum quantity.
/// </summary>
public class MinQuantityItem
{
    public int GoodID { get; set; }
    public decimal MinQuantity { get; set; }
}

[Table("GoodsStopList")]
public class GoodsStopList
{
    public int GoodID { get; set; }
    public int ObjectID { get; set; }

    /// <summary>
    /// Limits the Note column to 255 characters in the model. Note defaults to an empty string
    /// rather than null.
    /// </summary>
    [MaxLength(255)]
    public string Note { get; set; } = string.Empty;

    public DateTime CreatedDateTime { get; set; }
    public int UserID { get; set; }
}

/// <summary>
/// Groups is not stored; callers attach the menu's MenuGroupDict entries to it.
/// </summary>
[Table("Menu")]
public class MenuDict
{
    public int ID { get; set; }
    public string? Name { get; set; }
    public string? Note { get; set; }
    [NotMapped]
    public List<MenuGroupDict>? Groups { get; set; }
}
/// <summary>
/// Join rows between menu groups and goods. Being keyless, the model does not prevent repeated
/// MenuGroupID and GoodID pairs.
/// </summary>
[Table("MenuGoods")]
[Keyless]
public class MenuGoodsDict
{
    public int MenuGroupID { get; set; }
    public int GoodID { get; set; }
}
/// <summary>
/// Rows come from the GoodsGroups table. Unlike in GoodsDict, ImageData and the two colours (stored
/// as int) are real columns, while ListGoods is filled by callers.
/// </summary>
[Table("GoodsGroups")]
public class MenuGroupDict
{
    public int ID { get; set; }
    public string? Name { get; set; }
    public int MenuID { get; set; }
    public int ParentID { get; set; }
    public byte[]? ImageData { get; set; }
    [NotMapped]
    public List<GoodsDict>? ListGoods { get; set; }
    public int? FontColor { get; set; }
    public int? Color { get; set; }
}

[Table("Objects")]
[Keyless]
public class ObjectDict
{
    public int ID { get; set; } // Id
    public int PriceGroupID { get; set; } // Id группы цен
    public string? DisplayName { get; set; } // Наименование
    public string? DocPrefix { get; set; } // Префикс документов

}
[Table("OperationsTypes")]
[Keyless]
public class OperTypeDict
{
    public int ID { get; set; }
    public string? Name { get; set; }
}
[Table("PaymentsTypes")]
[Keyless]
public class PayTypeDict
{
    public int ID { get; set; }
    public string? Name { get; set; }
}
[Table("Users")]
public partial class UserDict
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public string? DisplayName { get; set; } // Имя пользователя
    public string? Password { get; set; } // пароль пользователя
    public int Status { get; set; } // Статус
    /// <summary>
    /// WaiterUserPermissions compares RoleID with 4 to choose the default stop-list permission when
    /// no Configuration row exists.
    /// </summary>
    public int RoleID { get; set; } // id роли пользователя
}

[Table("Operations")]
public class OperationsDict
{
    public OperationsDict()
    {
    }
    /// <summary>
    /// Builds an operation row from a mobile request. The operation type and object come from model
    /// and the rest from opm, with the same UserID recorded as both creator and editor.
    /// </summary>
    public OperationsDict(OperationsMobile opm, SomeModel model)
    {
        OperType = model.OperationType;
        ObjectID = model.ObjectId;
        PartnerID = opm.PartnerID;
        GoodID = opm.GoodID;
        AttributeID = opm.AttributeID;
        PriceIn = opm.PriceIn;
        PriceOut = opm.PriceOut;
        VatIn = opm.PriceIn;
        // PriceInNotEdit and PriceOutNotEdit start equal to the incoming prices.
        PriceInNotEdit = opm.PriceIn;

        VatOut = opm.PriceOut;
        PriceOutNotEdit = opm.PriceOut;
        CreatedUserID = opm.UserID;
        EditedUserID = opm.UserID;

        Note = opm.Note;
        MachineName = opm.MachineName;
        // A null or blank DocInNote from opm leaves the empty-string default in place.
        if (!string.IsNullOrWhiteSpace(opm.DocInNote))
        {
            DocInNote = opm.DocInNote;
        }
        // Dates in year 2000 or earlier are ignored, including an unset DateTime (year 1), so
        // DocInDate keeps the DateTime.Now taken when the object was created.
        if (opm.DocInDate.Year > 2000)
        {
            DocInDate = opm.DocInDate;
        }
    }
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public int ObjectID { get; set; }
    public int OperType { get; set; }
    public string ParentDoc { get; set; } = string.Empty;
    public string DocPrefix { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal PriceOut { get; set; }
    public double Discount { get; set; }
    public int GoodID { get; set; }
    public int DocNumber { get; set; }
    public int PartnerID { get; set; }
    public int AttributeID { get; set; }
    /// <summary>
    /// These defaults apply when neither the constructor nor the caller sets a value: currency 1 at
    /// rate 1, Status 1, IsShipped true, and creation and edit times taken at construction.
    /// </summary>
    public int CurrencyID { get; set; } = 1;
    public double CurrencyValue { get; set; } = 1;
    public decimal Total { get; set; }
    public int Sign { get; set; }
    public decimal PriceIn { get; set; }
    public decimal PriceInNotEdit { get; set; }
    public decimal PriceOutNotEdit { get; set; }
    public decimal PriceFirstSupplier { get; set; }
    public decimal VatIn { get; set; }
    public decimal VatOut { get; set; }
    public decimal RoundSum { get; set; }
    public int CreatedUserID { get; set; }
    public int EditedUserID { get; set; }
    public DateTime CreatedDateTime { get; set; } = DateTime.Now;
    public DateTime EditedDateTime { get; set; } = DateTime.Now;
    public string DocInNote { get; set; } = string.Empty;
    public DateTime DocInDate { get; set; } = DateTime.Now;
    public int EmployeeID { get; set; }
    public int ReferenceID { get; set; }
    public string Note { get; set; } = string.Empty;
    public string MachineName { get; set; } = string.Empty;
    public int Status { get; set; } = 1;
    public string GUID { get; set; } = string.Empty;
    public bool IsShipped { get; set; } = true;
}
/// <summary>
/// Not registered in DatabaseContext. PartnerSearchItem and PartnerListItem carry subsets of the
/// Partners columns that PartnerLookup maps.
/// </summary>
public class PartnerSearchItem
{
    public int ID { get; set; }
    public string? DisplayName { get; set; }
    public string? Code { get; set; }
    public string? IdentityNumber { get; set; }
    public string? Phone { get; set; }
}

/// <summary>
/// Mapped to the Partners table through fully qualified attributes and exposed as the
/// PartnerLookups set.
/// </summary>
[System.ComponentModel.DataAnnotations.Schema.Table("Partners")]
public class PartnerLookup
{
    [System.ComponentModel.DataAnnotations.Key]
    public int ID { get; set; }
    public string? DisplayName { get; set; }
    public string? Phone { get; set; }
    public string? Code { get; set; }
    public string? IdentityNumber { get; set; }
    public string? CardNumber { get; set; }
    public int Status { get; set; }
}

public class PartnerListItem
{
    public int ID { get; set; }
    public string? DisplayName { get; set; }
    public string? Phone { get; set; }
    public string? Code { get; set; }
}
/// <summary>
/// API result shape, not registered in DatabaseContext. ClosedDateTime and Sum are nullable here,
/// while Orders.ClosedDateTime is not.
/// </summary>
public class OrderHistoryApiItem
{
    public int Id { get; set; }
    public int DocNumber { get; set; }
    public int TableId { get; set; }
    public string? TableName { get; set; }
    public DateTime CreatedDateTime { get; set; }
    public DateTime? ClosedDateTime { get; set; }
    public decimal? Sum { get; set; }
    public byte Status { get; set; }
    public bool IsPaid { get; set; }
}
[Table("Orders")]
public class Orders
{
    public int ID { get; set; }
    public int DocNumber { get; set; }
    public int SecondNumber { get; set; }
    public int ObjectID { get; set; }
    public int TableID { get; set; }
    public int PartnerID { get; set; }
    public int UserID { get; set; }
    public DateTime CreatedDateTime { get; set; }
    public DateTime ClosedDateTime { get; set; }
    public string? Address { get; set; }
    public string? Note { get; set; }
    public string? MachineName { get; set; }
    public byte Status { get; set; }
    public DateTime FromDateTime { get; set; }
    public DateTime ToDateTime { get; set; }
    public bool IsPaid { get; set; }
    public byte Guests { get; set; }
}
[Table("OrdersDetails")]
public class OrdersDetails
{
    public int ID { get; set; }
    public int OrderID { get; set; }
    public int ReferenceID { get; set; }
    public int GoodID { get; set; }
    public int AttributeID { get; set; }
    public string? Mark { get; set; }
    public decimal Quantity { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    public string? Note { get; set; }
    public int Status { get; set; }
    public DateTime CreatedDateTime { get; set; }
    /// <summary>
    /// Not stored; callers can nest detail rows of the same type under a parent line.
    /// </summary>
    [NotMapped]
    public List<OrdersDetails>? Modificators { get; set; }
}
/// <summary>
/// Keyless payment rows with three lookup objects that callers attach. EF Core does not map
/// get-only properties without a backing field, so ObjectName, OperName and PayName are computed on
/// each read.
/// </summary>
[Table("Payments")]
[Keyless]
public class PaymentsDict
{
    public int ObjectID { get; set; }
    public int OperType { get; set; }
    public int DocNumber { get; set; }
    public decimal PaySum { get; set; }
    public int PayType { get; set; }
    public DateTime CreatedDate { get; set; }
    [NotMapped]
    public ObjectDict? Object { get; set; }
    public string? ObjectName
    {
        get
        {
            // Only the lookup object is checked, so a lookup whose name is null still yields null;
            // the same holds for OperName and PayName.
            if (Object != null) return Object.DisplayName;
            return string.Empty;
        }
    }
    [NotMapped]
    public OperTypeDict? operTypeDict { get; set; }
    public string OperName
    {
        get
        {
            if (operTypeDict != null) return operTypeDict.Name;
            return string.Empty;
        }
    }
    [NotMapped]
    public PayTypeDict? payTypeDict { get; set; }
    public string? PayName
    {
        get
        {
            if (payTypeDict != null) return payTypeDict.Name;
            return string.Empty;
        }
    }
}
/// <summary>
/// Price for each good, price group and attribute. Price is a double, while most amounts in this
/// file are decimal.
/// </summary>
[Table("GoodsPrices")]
public class PricesDict
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public int GoodID { get; set; }
    public int PriceGroupID { get; set; }
    public double Price { get; set; }
    public int AttributeID { get; set; }
}
[Table("PricesGroups")]
[Keyless]
public class PriceGroups
{
    public int ID { get; set; }
    public string? Name { get; set; }
}
/// <summary>
/// Stock quantities read from the Store table. The rows are keyless, so they can be queried but not
/// saved.
/// </summary>
[Table("Store")]
[Keyless]
public class Quantities
{
    public int ObjectID { get; set; }
    public decimal Quantity { get; set; }
    public int GoodID { get; set; }
    public int AttributeID { get; set; }
}

/// <summary>
/// UserRealTime defaults to the local DateTime.Now and Status to 1 when an entry is constructed.
/// </summary>
[Table("ApplicationLog")]
public class ApplicationLog
{
    public int ID { get; set; }
    public string? MessageSource { get; set; }
    public string? Message { get; set; }
    public DateTime UserRealTime { get; set; } = DateTime.Now;
    public int UserID { get; set; }
    public string? MachineName { get; set; }
    public int Status { get; set; } = 1;
}

/// <summary>Строка таблицы <c>Configuration</c> (ключ/значение + AppName для поиска по приложению).</summary>
[Table("Configuration")]
public class ConfigurationRow
{
    /// <summary>
    /// WaiterUserPermissions reads these rows by UserID and KeyName and acts on the first match. It
    /// parses KeyValue case-insensitively as 1/true or 0/false, and any other value falls back to a
    /// default.
    /// </summary>
    public int ID { get; set; }
    public int UserID { get; set; }
    public string KeyName { get; set; } = string.Empty;
    public string KeyValue { get; set; } = string.Empty;
    public string AppName { get; set; } = string.Empty;
}

#endregion
#endregion
