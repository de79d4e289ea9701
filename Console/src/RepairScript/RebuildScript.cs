/*
 * Supplies a single T-SQL batch, run inside one transaction, that rebuilds the Store table from
 * Goods, Objects and Operations. It deletes Store rows whose good is missing from Goods and
 * removes duplicate rows per good and object, keeping the lowest id. It then adds zero-quantity
 * rows for any good and object pair lacking one. Finally it resets each Qtty to the sum of Qtty *
 * Sign over that pair's Operations, rounded to two places.
 */
namespace Console.RepairScript
{
    public static class RebuildScript
	{
		/// <summary>
		/// Only builds and returns the text; running it is up to the caller. Duplicate removal
		/// relies on the LEFT JOIN: rows with no duplicate get a NULL MainStoreID, the &lt;&gt;
		/// test is not true, and they stay. Inserts happen only when the Goods × Objects count
		/// differs from Store's row count. New rows take PriceIn from Goods, an empty Lot, LotID 1
		/// and a LotOrder of IDENT_CURRENT plus a row number. Example: operations of 10 with Sign 1
		/// and 3 with Sign -1 leave Qtty 7.
		/// </summary>
		public static string RebuildStore()
		{
			return " BEGIN TRANSACTION " +

			" Declare @totalItemsCount AS INT "+
			" Declare @storeTotalItemsCountStore as INT;"+

			" With MissingItemsFromGoods"+ 
					"(ItemID,ObjectID,GoodsTableID) "+ 
			" as "+ 
			 " ( "+ 
					"select s1.GoodID,s1.objectid,isnull((select g.id from Goods g where s1.GoodID =g.ID ),0) "+ 
					"from Store s1 "+ 
			 "group by s1.GoodID,s1.ObjectID "+ 
			 " ) "+ 

			"delete s from store s " +
			"Left JOIN MissingItemsFromGoods ms on s.GoodID = ms.ItemID " +
			"where ms.GoodsTableID = 0; " +

			"With MainData (ItemID,ObjectID,NumberFound, MainStoreID) " +
			" as "+
			" ( "+ 
					"select s1.GoodID,s1.objectid,count(s1.GoodID),(select min(id) from store s where s.GoodID = s1.GoodID and s.ObjectID = s1.ObjectID) As IDForSave " +
					"from Store s1 "+
			 "group by s1.GoodID,s1.ObjectID " +
			 "having count(s1.GoodID) >1 "+
			 " ) "+

			" delete ss from store	ss " +
			"left join "+
			"MainData m " +
			"	on " +
			"		ss.GoodID = m.ItemID " +
			"		and ss.ObjectID = m.ObjectID " +
			" where " +
			"	ss.id<> m.MainStoreID ; " +

		"IF ('true' = 'true') " +
			" BEGIN "+
			" With StoreRowsCheck	" +
					"( goodid,  Objecid ) " +
			" AS " +
				"	(select g.id as goodid, obj.id as objectid" +
				" from Goods g cross join Objects obj		" +
				"  )" +

			"  Select @totalItemsCount = Count(goodid) from " +
			" StoreRowsCheck; " +

			" SET @storeTotalItemsCountStore = (SELECT COUNT(ID) FROM Store) "+

		" IF (@totalItemsCount <> @storeTotalItemsCountStore) " +
			" BEGIN "+
				" WITH StoreRowsCheck " +
				"( GoodID, ObjectID ) " +
			" AS " +
			"  (SELECT g.id as goodID, obj.id as objectID " +
			" from Goods g cross join [Objects] obj		 " +
			" ) " +

			"INSERT INTO Store (ObjectID,GoodID,Qtty,Price,Lot,LotID,LotOrder) " +
			"SELECT " +
				" Missing.RealObjectid,"+
				"Missing.RealGoodID,"+
				"0,"+
				"g.PriceIn,"+
				"'',"+
				"1,"+
				"IDENT_CURRENT('dbo.store') "+
				" + ROW_NUMBER() OVER(ORDER BY "+
				"Missing.RealObjectid DESC) "+
			" FROM "+
			"  (select ss.goodid As RealGoodID,ss.Objectid as RealObjectID, " +
			" s.GoodID, s.ObjectID, "+
			" ISNULL(CAST(s.ObjectID as VARCHAR(MAX)), 'MissingOBjectID') ObjectIDINFO "+
			" FROM StoreRowsCheck	ss "+
			" LEFT JOIN "+
			"  store s ON "+
			" s.GoodID=ss.goodid and s.ObjectID  = ss.Objectid "+
			"  ) Missing "+
			" LEFT JOIN Goods g ON Missing.RealGoodID = g.ID "+
			" WHERE "+
			" ObjectIDINFO = 'MissingOBjectID'  "+

			" END; " +
			
			" END; " +
	" WITH TempStore " +
	" (	ObjectID,GoodID, RealQtty) "+
	" AS"+
	" (SELECT obj.id as ObjectID,g.ID AS GoodID, (SELECT ROUND(ISNULL(SUM(Qtty * [Sign]), 0),2) "+
	" FROM operations "+
	" WHERE objectID = obj.ID AND goodID = g.ID) AS RealQtty"+
	" FROM Goods g cross join Objects obj" +
	")" +
	"UPDATE s SET s.Qtty = t.RealQtty FROM store s, TempStore t WHERE  " +
	"s.GoodID = t.goodid and s.ObjectID = t.objectid and s.qtty <> t.RealQtty; "+

	" COMMIT TRANSACTION";
		}
	}
}
