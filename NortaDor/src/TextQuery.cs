/*
 * Holds SQL text, most of it in SQL Server syntax (isnull, GetDate, @@servername, PIVOT, bracketed
 * names), that reads goods, groups, partners, objects, users, operations, payments and receipts
 * and returns them with renamed columns and recoded IDs. Every query is a plain static string that
 * the caller runs as is. Several fixed ID lists here must line up with numbers that other queries
 * emit: property type IDs with GoodsProperties, and price group IDs with GoodsPrices and the
 * PriceGroup mappings. A change to one of those IDs needs the matching change in the others. Two
 * queries only report bad data, one query is an update, and one query has a PostgreSQL form.
 */
using Npgsql;
using System.Data.SqlClient;
using System.Linq;

namespace NortaDor
{
  public static class TextQuery
  {
    /// <summary>
    /// Joins the two strings with nothing between them, adding no space, keyword or quoting.
    /// OperType must therefore already be SQL text that can follow the end of Query. For example,
    /// Payments ends in "where mode = 1 ", so the appended text has to continue that where clause.
    /// </summary>
    public static string GetStringOperType(string Query, string OperType)
    {
      return Query + OperType;
    }

    /// <summary>
    /// Builds a tree from hierarchical codes. A group whose code is longer than 3 characters takes
    /// as its parent the group whose code is its own code with the last 3 characters cut off. For
    /// example, code '001004' looks up the group with code '001'. Codes of 3 characters or fewer
    /// get parent 0. Here isnull also turns a prefix that matches no group into 0. The row with ID
    /// 1 is left out.
    /// </summary>
    public static string GoodsGroups = @"select ID, name as [Name],  isnull(case when len(gg.code)>3 then (select id from goodsgroups where code = substring(gg.code, 1,len(gg.code)-3)) else 0 end,0) as [ParentID] from goodsgroups gg where ID  <> 1";
    /// <summary>
    /// Uses the same parent rule as GoodsGroups but without the outer isnull. A code longer than 3
    /// characters whose prefix matches no group gets a NULL ParentID instead of 0. The next two
    /// queries work the same way.
    /// </summary>
    public static string ObjectsGroups = @"select ID, Name as [Name],  case when len(gg.code)>3 then (select id from ObjectsGroups where code = substring(gg.code, 1,len(gg.code)-3)) else 0 end as [ParentID] from ObjectsGroups gg where ID  <> 1";
    public static string PartnersGroups = @"select ID as [ID], Name as [Name],  case when len(gg.code)>3 then (select id from PartnersGroups where code = substring(gg.code, 1,len(gg.code)-3)) else 0 end as [ParentID] from PartnersGroups gg where ID  <> 1";
    public static string UsersGroups = @"select ID, Name,  case when len(gg.code)>3 then (select id from UsersGroups where code = substring(gg.code, 1,len(gg.code)-3)) else 0 end as [ParentID] from UsersGroups gg where ID  <> 1";

    /// <summary>
    /// A fixed list of property types with IDs 100 to 113. These are the TypeID values that
    /// GoodsProperties gives to catalog1, catalog2 and the twelve Catalog3 slices when no special
    /// case applies.
    /// </summary>
    public static string PropertiesTypes =
      @"select 100 as [ID], 'Catalog1' as [Name] 
  union all 
  select 101, 'Catalog2' 
  union all
 select 102, 'Catalog3_1' 
 union all
 select 103, 'Catalog3_2' 
 union all
 select 104, 'Catalog3_3' 
 union all
 select 105, 'Catalog3_4' 
 union all
 select 106, 'Catalog3_5' 
 union all
 select 107, 'Catalog3_6' 
 union all
 select 108, 'Catalog3_7' 
 union all
 select 109, 'Catalog3_8' 
 union all
 select 110, 'Catalog3_9' 
 union all
 select 111, 'Catalog3_10' 
 union all
 select 112, 'Catalog3_11' 
 union all
 select 113, 'Catalog3_12'";

    /// <summary>
    /// A fixed list of price groups with IDs 11 and 3 to 10, all with status 1. GoodsPrices and the
    /// PriceGroup mappings in Partners and Objects write these IDs.
    /// </summary>
    public static string PricesGroups =
      @"select 11 as [ID], 'Оптовая цена' as [Name], 1 as [Status]
union all 
 select 3, 'Ценовая группа 1', 1 
 union all
 select 4, 'Ценовая группа 2', 1 
 union all
 select 5, 'Ценовая группа 3', 1 
 union all
 select 6, 'Ценовая группа 4', 1 
 union all
 select 7, 'Ценовая группа 5', 1 
 union all
 select 8, 'Ценовая группа 6', 1 
 union all
 select 9, 'Ценовая группа 7', 1
 union all
 select 10, 'Ценовая группа 8', 1";

    /// <summary>
    /// Puts barcode2 and barcode3 into one comma-separated value for each good where either one is
    /// non-empty. When one of them is empty, the result starts or ends with a bare comma, for
    /// example ',4600001'.
    /// </summary>
    public static string Barcodes =
      @"Select ID, barcode2 + ',' + Barcode3  as [Barcode] from goods where barcode2<> '' or barcode3 <> ''";

    /// <summary>
    /// Maps each good to the output columns. Barcode1 becomes the main barcode, and the extra
    /// barcodes come from Barcodes. GroupID goes through ABS, so negative group IDs become
    /// positive. TypeID, Status and IsWeight are all fixed at 1, and GroupReference, Tags and
    /// Article are empty.
    /// </summary>
    public static string Goods =
      @"Select ID, Code, Name as [DisplayName], Name2 [PrintName], 
Description, Barcode1 as [Barcode], 
Measure1 as [MeasureMain], Measure2 as [MeasureAdv], Ratio, 
taxgroup as [VatGroupID], ABS(GroupID) as GroupID, 
'' as [GroupReference],
 1 as [TypeID], 1 as [Status], 1 as IsWeight, '' as Tags, '' as Article from goods g";

    /// <summary>
    /// Turns each good into one row per non-blank property. catalog1 gets type 100 and catalog2
    /// gets type 101. Catalog3 is read as twelve trimmed 15-character slices; slice n starts at 1 +
    /// 15*(n-1), so the starts are 1, 16, 31 and so on up to 166, with types 102 to 113. When the
    /// slice at 136 (slice 10) is non-blank, catalog2 and slices 91 to 166 switch to types 6 to 12
    /// instead. Three constant rows per good with types 13, 14 and 15 follow at the end.
    /// </summary>
    public static string GoodsProperties =
      @"Select ID as GoodID,  cast(catalog1 as nvarchar(max)) as [Value], 100 as [TypeID] From goods G where catalog1 <> '' 
 union all 
 Select ID, cast(catalog2 as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 6 else 101 end as [Typeid] From goods G where catalog2<> ''
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 1, 15))) as nvarchar(max)) as [Value], 102 as [Typeid] From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 1, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 16, 15))) as nvarchar(max)) as [Value], 103 From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 16, 15))) <> '' 
              union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 31, 15))) as nvarchar(max)) as [Value], 104 From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 31, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 46, 15))) as nvarchar(max)) as [Value], 105 From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 46, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 61, 15))) as nvarchar(max)) as [Value], 106 From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 61, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 76, 15))) as nvarchar(max)) as [Value], 107 From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 76, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 91, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 7 else 108 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 91, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 106, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 8 else 109 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 106, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 121, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 9 else 110 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 121, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 10 else 111 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' 
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 151, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 11 else 112 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 151, 15))) <> ''
 union all 
 Select ID, cast(LTRIM(RTRIM(SUBSTRING(G.Catalog3, 166, 15))) as nvarchar(max)) as [Value], case when LTRIM(RTRIM(SUBSTRING(G.Catalog3, 136, 15))) <> '' Then 12 else 113 end From goods G where LTRIM(RTRIM(SUBSTRING(G.Catalog3, 166, 15))) <> '' 
              union all 
              Select ID, '1', 13 from goods 
              union all 
              Select ID, 'false', 14 from goods 
              union all 
              Select ID, '6', 15 from goods ";

    /// <summary>
    /// Turns each good into one row per non-zero price, cast to decimal(18,2). priceIN goes to
    /// group 1, PriceOut1 goes to group 11, and PriceOutN for N from 2 to 10 goes to group N. For
    /// example, PriceOut4 = 12.5 gives the row (ID, 12.50, 4).
    /// </summary>
    public static string GoodsPrices =
      @"Select ID as [GoodID], cast(priceIN as decimal(18,2)) as [Price], 1 as [PriceGroupID] from goods where pricein <> 0 
 union all 
 Select ID, cast(PriceOut1 as decimal(18,2)), 11 from goods where PriceOut1<>0
 union all 
 Select ID, cast(PriceOut2 as decimal(18,2)), 2 from goods where PriceOut2 <>0
 union all 
 Select ID, cast(PriceOut3 as decimal(18,2)), 3 from goods where PriceOut3 <>0
 union all 
 Select ID, cast(PriceOut4 as decimal(18,2)), 4 from goods where PriceOut4 <>0
 union all 
 Select ID, cast(PriceOut5 as decimal(18,2)), 5 from goods where PriceOut5 <>0
 union all 
 Select ID, cast(PriceOut6 as decimal(18,2)), 6 from goods where PriceOut6 <>0
 union all 
 Select ID, cast(PriceOut7 as decimal(18,2)), 7 from goods where PriceOut7 <>0
 union all 
 Select ID, cast(PriceOut8 as decimal(18,2)), 8 from goods where PriceOut8 <>0
 union all 
 Select ID, cast(PriceOut9 as decimal(18,2)), 9 from goods where PriceOut9 <>0
 union all 
 Select ID, cast(PriceOut10 as decimal(18,2)), 10 from goods where PriceOut10 <>0";

    /// <summary>
    /// Maps partners to the output layout and leaves out ID 1. TaxNo falls back to '' when it is
    /// NULL, Phone is cast to nvarchar(50), and Birthday is set to the time the query runs.
    /// PriceGroup 0 maps to 11, values 1 to 9 map to value + 1, and anything else maps to 2. So
    /// PriceGroup 3 gives 4, which is the group GoodsPrices fills from PriceOut4.
    /// </summary>
    public static string Partners =
      @"SELECT 
	[ID]
,	[Code]
,	Company as [DisplayName]
,	MOL as [PrintName]
,	[Address]
,	Address2 as [AddressBusiness]
, Bulstat as [IdentityNumber]
,Isnull(TaxNo, '') as [TaxNumber]
,	'' as [RegistrationNumber]
,	CardNumber as [UniqueCode]
,	'' as [ResponsiblePerson]
,	'' as [Director]
,	'' as [Accountant]
,	cast([Phone] as nvarchar(50)) 
 as [Phone]
,	[Email]
,	[CardNumber]
,	[BankName]
,	[BankCode]
,	'' as [BankSWIFT]
,	BankAcct as [BankAccount]
,	bankvatacct as [BankAccount2]
,	Note1  as [ClassifierCode]
,	Note2 as [PublicCode]
,	[Discount]
,	0 as [TypeID]
, case PriceGroup when 0 then 11
                              when 1 then 2
                              when 2 then 3
                              when 3 then 4
                              when 4 then 5
                              when 5 then 6
                              when 6 then 7
                              when 7 then 8
                              when 8 then 9
                              when 9 then 10
	                            else 2 end as [PriceGroupID]
,	'' as [Note]
,ABS(GroupID) as [GroupID]
,	GetDate() as [Birthday]
,1 as [Status]
, 0 as [Blacklisted] 
FROM Partners where id <> 1";

    /// <summary>
    /// Maps objects with the same PriceGroup recoding and ABS(GroupID) as Partners, and leaves out
    /// ID 1. OrganizationID is fixed at 1, and the address, tax and note fields are empty.
    /// </summary>
    public static string Objects = @"SELECT 
	[ID]
,	[Code]
,	Name as [DisplayName]
,	Name2 as [PrintName]
,	'' as [Address]
,	'' as [TaxNumber]
,	'' as [UniqueCode]
,	'' as [DocPrefix]
,	'' as [Note]
,	1 as [OrganizationID]
,ABS(GroupID) as [GroupID]
, case PriceGroup when 0 then 11
                              when 1 then 2
                              when 2 then 3
                              when 3 then 4
                              when 4 then 5
                              when 5 then 6
                              when 6 then 7
                              when 7 then 8
                              when 8 then 9
                              when 9 then 10
	                            else 2 end as [PriceGroupID]
,	1 as [Status] 
FROM Objects where ID <> 1";
    /// <summary>
    /// Reads organizations from the Registration table and leaves out ID 1. The one Address column
    /// fills both Address and AddressBusiness. DirectorID, AccountantID, GroupID and Status are
    /// fixed at 1, and the VAT group and tax system are fixed at 0.
    /// </summary>
    public static string Organizations =
      @"SELECT 
	[ID]
,	[Code]
,	Company as [DisplayName]
,	MOL as [PrintName]
,	Address as [Address]
,	Address as [AddressBusiness]
,	Bulstat as [IdentityNumber]
,	Isnull(TaxNo, '') as [TaxNumber]
,	'' as [RegistrationNumber]
,	'' as [UniqueCode]
,	1 as [DirectorID]
,	1 as [AccountantID]
,	[Phone]
,	[Email]
,	[BankName]
,	[BankCode]
,	'' as [BankSWIFT]
,	BankAcct as [BankAccount]
,	BankVatAcct as[BankAccount2]
,	Note1 as [ClassifierCode]
,	Note2 as[PublicCode]
,	0 as [VatGroupID]
,	0 as [TaxSystemID]
,	'' as [Note]
,	1 as [GroupID]
,	1 as [Status] 
FROM Registration where ID <> 1";

    /// <summary>
    /// Maps users, leaving out ID 1, with RoleID 4, an empty Password and OrganizationID 1.
    /// Birthday is set to the time the query runs.
    /// </summary>
    public static string Users =
      @" SELECT 
	[ID]
,	[Code]
,	Name as [DisplayName]
,	Name2 as [PrintName]
,	'' as [Position]
,	'' as [Address]
,	'' as [UniqueCode]
,	'' as [Phone]
,	'' as [Email]
,	[CardNumber]
,	'' as [Note]
,	'' as [Password]
,	4 as [RoleID]
,	Abs(GroupID) as [GroupID]
,	1 as [OrganizationID]
,	0 as [ObjectID]
,	GetDate() as [Birthday]
,	1 as [Status], '' as [Passport]
FROM [Users] where ID <> 1";

    /// <summary>
    /// Returns only operations whose good and partner both exist, so rows that point at deleted
    /// goods or partners are dropped. The opertype is recoded: 38 becomes 39, 7 and 8 swap, and
    /// every other value passes through. Quantity, PriceIn and PriceOut turn NULL into 0. Discount,
    /// VAT and round sum are fixed at 0. The created and edited user and time both come from UserID
    /// and Userrealtime.
    /// </summary>
    public static string Operations =
      @"SELECT 
	Case opertype when 38 then 39 
     when 7 then 8 
     when 8 then 7
     else opertype end as [OperType]
,	'' as [ParentDoc]
, 	'' as [DocPrefix]
, 	Acct as [DocNumber]
, 	PartnerID as [PartnerID]
, 	GoodID as [GoodID]
,0 as [ReferenceID]
,0 as [AttributeID]
, 	ObjectID as [ObjectID]
, 	Isnull(Qtty,0) as [Quantity]
,	[Sign]
,	Isnull(PriceIn, 0) as [PriceIn]
,[PriceIn] as [PriceInNotEdit]
,	Isnull(PriceOut, 0) as [PriceOut]
,	Isnull(PriceOut, 0) as [PriceOutNotEdit]
,	0 as [Discount]
,	0 as [VatIn]
,	0 as [VatOut]
,	0 as [RoundSum]
,	1 as [CurrencyID]
,	1 as [CurrencyValue]
,	UserID as [CreatedUserID]
,	Userrealtime as [CreatedDateTime]
,	UserID as [EditedUserID]
,	Userrealtime as [EditedDateTime]
,	0 as[EmployeeID]
,	'' as [DocInNote]
,	GetDate() as [DocInDate]
,	Note as [Note]
,	@@servername as [MachineName]
,	1 as [Status], '' as [GUID], 1 as OrganizationID 
FROM Operations WHere goodid 
 IN (select ID from goods) and partnerid in (select id from partners) ";

    /// <summary>
    /// Reads payments with mode = 1 and uses Qtty as the paid sum. A type above 3 is folded to 1,
    /// so type 5 gives PayType 1 and type 2 stays 2. The trailing space lets GetStringOperType
    /// append more conditions.
    /// </summary>
    public static string Payments = @"select 
[OperType]
, '' as [DocPrefix]
, Acct as [DocNumber]
, [PartnerID]
, [ObjectID]
, Qtty as [PaySum]
, case when type>3 then 1 else type end as[PayType]
,	[Sign]
,userrealtime as [CreatedDate]
,	UserID as [CreatedUserID]
,userrealtime as [EditedDate]
,	UserID as [EditedUserID]
,isnull(transactionnumber, '') as [PayTransaction]
,	'' as [Note]
,	@@servername as [MachineName]
,	@@servername as [EditedMachineName]
 from payments where mode = 1 ";

    /// <summary>
    /// Reads fiscal receipts, skipping receipttype 11. The ECR id is cut to its first 50
    /// characters, and NULL becomes ''.
    /// </summary>
    public static string Receipts =
      @"Select
[OperType]
, Acct as [DocNumber]
, receiptid as [ReceiptNumber]
, [ReceiptType]
, isnull(substring(ecrid, 1, 50), '') as [ECR]
, total as [TotalSum]
, userrealtime as [CreatedDateTime]
, UserID as [CreatedUserID]
, '' as [Note]
, @@servername as [MachineName] 
from ecrreceipts where  receipttype <> 11 ";

    /// <summary>
    /// Pairs the type-21 and type-20 operation rows that share a document number (acct). Each
    /// type-21 good is a recipe, and each type-20 good in the same document is one of its
    /// components, with that row's quantity. The join is a cross product within each document. One
    /// type-21 row and three type-20 rows give 3 rows, while two type-21 rows and three type-20
    /// rows give 6. Nutrition and loss columns are all 0.
    /// </summary>
    public static string Recipes = @"select op21.goodid as[RecipeID]
, op20.goodid as [ComponentID]
, op20.qtty as [Quantity]
, 0 as [Proteins]
, 0 as [Fats]
, 0 as [Carbohydrates]
, 0 as [Calories]
, 0 as [ColdLoss]
, 0 as [HotLoss] from operations op20, 
operations op21 where op20.opertype =20
and op21.opertype = 21
and op20.acct = op21.acct";

    /// <summary>
    /// Selects operations of types 5 and 6, with the same existence filters as Operations, and
    /// writes them all out as OperType 5. Unlike Operations, quantity and prices pass through
    /// without isnull, and ReferenceID comes last.
    /// </summary>
    public static string Production =
      @"SELECT 
	5 as [OperType]
,	'' as [ParentDoc]
, 	'' as [DocPrefix]
, 	Acct as [DocNumber]
, 	PartnerID as [PartnerID]
, 	GoodID as [GoodID]
, 0 as [AttributeID]
, 	ObjectID as [ObjectID]
, 	Qtty as [Quantity]
,	[Sign]
,	[PriceIn]
,[PriceIn] as [PriceInNotEdit]
,	[PriceOut]
,PriceOut as [PriceOutNotEdit]
,	0 as [Discount]
,	0 as [VatIn]
,	0 as [VatOut]
,	0 as [RoundSum]
,	1 as [CurrencyID]
,	1 as [CurrencyValue]
,	UserID as [CreatedUserID]
,	Userrealtime as [CreatedDateTime]
,	UserID as [EditedUserID]
,	Userrealtime as [EditedDateTime]
,	0 as[EmployeeID]
,	'' as [DocInNote]
,	GetDate() as [DocInDate]
,	Note as [Note]
,	@@servername as [MachineName]
,	1 as [Status], '' as [GUID], 0 as ReferenceID
FROM Operations WHere goodid 
 IN (select ID from goods) and partnerid in (select id from partners) and opertype in (5,6)";

    /// <summary>
    /// Runs the select only when a user table named egaisexcise exists (OBJECT_ID with type 'U').
    /// Otherwise the batch returns no result set. Status 1 gives Quantity 0 and any other value
    /// gives 1. Status is recoded 1 to 0, 2 to 1, and everything else to 2. SUBSTRING with start 0
    /// and length 19 returns at most the first 18 characters of FormB, because SQL Server counts
    /// from 1.
    /// </summary>
    public static string EgaisExcise = @"IF OBJECT_ID(N'egaisexcise','U') IS not NULL 
Select 
[ObjectID]
,	[GoodID]
,	case status when 1 then 0 
         else 1 end [Quantity]
,	isnull([FormA], '') [FormA]
,	isnull(substring([FormB], 0, 19), '') [FormB]
,	[Excise],
	GetDate() as [EditedDateTime],
	case status when 1 then 0
                                                  when 2 then 1
                                                  when 0 then 2 else 2 end as [Status],
                                                  0 as [TTNUTMID], '' as [Note], '' as [FsrarID]  
from egaisexcise ";


    /// <summary>
    /// Lists values too long for 50 characters in goods, objects, users, Registration and partners,
    /// one union branch per column. Every branch returns the same four columns: a message, the
    /// offending value, 'ID = [n]' and 'Код = [code]'. An empty result means no column is over the
    /// limit. A new check must keep this column order and compatible types for the union to work.
    /// </summary>
    public static string CheckDBNotIgnore = @"select 'Длина кода товара должна быть 50 символов и меньше' as [Name], Code as [Current], 'ID = [' + cast(ID as nvarchar) + ']' as [ID], 'Код = [' + Code + ']' as [Description] 
from goods where len(code)>50 
 union all 
 select 'Длина наименования единицы измерения товара должна быть 50 символов и меньше', measure1, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from goods where len(measure1)>50 
 union all 
 select 'Длина наименования доп. единицы измерения товара должна быть 50 символов и меньше', measure2, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from goods where len(measure2)>50 
 union all  
 select 'Длина кода объекта должна быть 50 символов и меньше', Code, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Objects where len(code)>50 
 union all 
 select 'Длина кода пользователя должна быть 50 символов и меньше', Code, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Users where len(code)>50 
 union all 
 select 'Длина номера карты пользователя должна быть 50 символов и меньше', cardnumber, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Users where len(cardnumber)>50 
 union all 
 select 'Длина кода организации должна быть 50 символов и меньше', Code, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(code)>50 
 union all 
 select 'Длина поля ИНН организации должна быть 50 символов и меньше', bulstat, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(bulstat)>50 
 union all 
 select 'Длина поля КПП организации должна быть 50 символов и меньше', taxno, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(taxno)>50 
 union all 
 select 'Длина телефона организации должна быть 50 символов и меньше', phone, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(phone)>50 
 union all 
 select 'Длина e-mail организации должна быть 50 символов и меньше', email, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(email)>50 
 union all 
 select 'Длина БИК банка организации должна быть 50 символов и меньше', bankcode, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(bankcode)>50 
 union all 
 select 'Длина рассчетного счета организации должна быть 50 символов и меньше', bankacct, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(bankacct)>50
union all 
select 'Длина корреспондентского счета организации должна быть 50 символов и меньше', bankvatacct, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(BankVatAcct)>50 
union all 
select 'Длина поля ОКПД организации должна быть 50 символов и меньше', note1, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(Note1)>50  
union all 
select 'Длина поля ОКПО организации должна быть 50 символов и меньше', note2, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Registration where len(Note2)>50 
union all 
select 'Длина кода партнера должна быть 50 символов и меньше', Code, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(code)>50 
union all
 select 'Длина карточки партнера должна быть 50 символов и меньше', cardnumber, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(cardnumber)>50 
 union all 
 select 'Длина поля ИНН партнера должна быть 50 символов и меньше', bulstat, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(bulstat)>50 
 union all 
 select 'Длина поля КПП партнера должна быть 50 символов и меньше', taxno, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(taxno)>50 
 union all 
 select 'Длина телефона партнера должна быть 50 символов и меньше', phone, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(phone)>50 
 union all 
 select 'Длина e-mail партнера должна быть 50 символов и меньше', email, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(email)>50 
 union all 
 select 'Длина БИК банка партнера должна быть 50 символов и меньше', bankcode, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(bankcode)>50 
 union all 
 select 'Длина рассчетного счета партнера должна быть 50 символов и меньше', bankacct, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(bankacct)>50 
 union all 
 select 'Длина корреспондентского счета партнера должна быть 50 символов и меньше', bankvatacct, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(BankVatAcct)>50 
 union all 
 select 'Длина поля ОКПД партнера должна быть 50 символов и меньше', note1, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(Note1)>50  
 union all 
 select 'Длина поля ОКПО партнера должна быть 50 символов и меньше', note2, 'ID = [' + cast(ID as nvarchar) + ']', 'Код = [' + Code + ']' from Partners where len(Note2)>50";


    /// <summary>
    /// Finds operation, payment and receipt amounts whose text form contains the letter E, using
    /// LIKE '%E%' on the column. The left join to operationtype adds the type's ru name and the
    /// document number to Description. The output columns match CheckDBNotIgnore, so both results
    /// can be shown the same way.
    /// </summary>
    public static string CheckDBIgnore = @"select 'Продажная цена в операции должна быть числом' as [Name], priceout as [Current],
 'ID = [' + cast(o.ID as nvarchar) + ']' as [ID], '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' as [Description]
 from operations o left join operationtype ot on ot.id = o.opertype where priceout like '%E%'   
 union all  
 select 'Приходная цена в операции должна быть числом', pricein, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from operations o left join operationtype ot on ot.id = o.opertype where pricein like '%E%'   
 union all  
 select 'Число VatOut в операции  должно быть числом', vatout, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from operations o left join operationtype ot on ot.id = o.opertype where vatout like '%E%'  
  union all 
  select 'Число VatIn в операции  должно быть числом', vatin, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from operations o left join operationtype ot on ot.id = o.opertype where vatin like '%E%'  
   union all 
   select 'Скидка в операции должна быть числом', discount, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from operations o left join operationtype ot on ot.id = o.opertype where discount like '%E%'  
    union all 
    select 'Сумма оплаты должна быть числом', qtty, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from payments o left join operationtype ot on ot.id = o.opertype where qtty  like '%E%'  
     union all 
     select  'Сумма чека должна быть числом', total, 'ID = [' + cast(o.ID as nvarchar) + ']', '['+ot.ru +'], документ № = [' + cast(acct as nvarchar) + ']' from ecrreceipts  o left join operationtype ot on ot.id = o.opertype where total  like '%E%'";

    /// <summary>
    /// Pivots goodsproperties into one alcohol row per good, taking type 6 as the code, 12 as
    /// CodeAP, 11 as capacity, 7 as volume, 9 as producer and 8 as importer. These are the type IDs
    /// GoodsProperties gives when slice 136 is non-blank. Only goods whose type-6 value is exactly
    /// 19 characters long are included. Commas become dots before the decimal(18,3) casts, so '0,5'
    /// reads as 0.5. Missing values fall back to '' or 0.
    /// </summary>
    public static string goodAlkocodes = @"SELECT GoodID,
       cast(isnull([6], '') as nvarchar(50)) as AlcoCode, 
       cast(isnull([12], 0) as int) as CodeAP, 
       isnull(cast(replace([11], ',','.') as decimal(18,3)), 0) as Capacity,
       cast(replace(isnull([7], 0), ',','.') as decimal(18,3)) as  Volume, 
       cast(isnull([9], '') as nvarchar(20)) as Producer, 
       cast(isnull([8], '') as nvarchar(20)) as Importer, 
       '' as Note
FROM
(SELECT goodid, value, typeid
 FROM goodsproperties 
 WHERE typeid IN (6, 7, 8, 9,  11, 12) and goodid in (select goodid from goodsproperties where typeid = 6 and len(value) = 19)) src
PIVOT
(
  MAX(value)
  FOR typeid IN ([6], [7], [8], [9],  [11], [12])
) p";


    /// <summary>
    /// The PostgreSQL form of goodAlkocodes. It uses MAX ... FILTER per type with GROUP BY goodid
    /// in place of PIVOT, and COALESCE in place of isnull. The double-quoted aliases keep the
    /// mixed-case column names.
    /// </summary>
    public static string goodAlkocodesPostgres = @"SELECT goodid AS ""GoodID"", COALESCE(MAX(value) FILTER (WHERE typeid = 6), '') AS ""AlcoCode"", COALESCE(MAX(value) FILTER (WHERE typeid = 12), '0')::int AS ""CodeAP"", COALESCE(REPLACE(MAX(value) FILTER (WHERE typeid = 11), ',', '.')::decimal(18,3), 0) AS ""Capacity"", COALESCE(REPLACE(MAX(value) FILTER (WHERE typeid = 7), ',', '.')::decimal(18,3), 0) AS ""Volume"", COALESCE(MAX(value) FILTER (WHERE typeid = 9), '') AS ""Producer"", COALESCE(MAX(value) FILTER (WHERE typeid = 8), '') AS ""Importer"", '' AS ""Note"" FROM goodsproperties WHERE typeid IN (6, 7, 8, 9, 11, 12) AND goodid IN (SELECT goodid FROM goodsproperties WHERE typeid = 6 AND length(value) = 19) GROUP BY goodid";

    /// <summary>
    /// For goods whose goodsalcohol codeap is in the listed set, sets the type-10 property from '1'
    /// to '111'. A type-10 row that holds any other value is left unchanged.
    /// </summary>
    public static string beerUpdate =
      @"update goodsproperties set value = '111' 
 where typeid = 10 
 and value = '1'
 and goodid in 
 (select goodid 
 from goodsalcohol where codeap in (261, 2611, 2612, 2613, 2614, 262, 263, 500, 510, 520, 530, 531, 532, 533, 534, 535, 536, 537))";
  }
}
