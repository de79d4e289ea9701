/*
 * Holds the alcohol attributes attached to a good, and the database keys each row by the pair of
 * GoodID and AlcoCode. GetAll loads every row into the shared TeltaRexData.Alcohols cache, but
 * only when the configured country is Russia. Add, Update and Remove write single rows through
 * parameterized commands whose SQL follows the configured database type. These write methods leave
 * the cache as it is, and only Remove writes an application log record.
 */
using System;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
   /// <summary>
   /// Класс, содержащий информацию об алкогольных товарах
   /// </summary>
   public class GoodAlcohol
   {
      #region Свойства
      
      public int GoodID { get; set; }
      
      public string AlcoCode { get; set; }
      
      public int CodeAP { get; set; }
      
      public decimal Capacity { get; set; }
      
      public decimal Volume { get; set; }

      /// <summary>
      /// Producer and Importer start as empty strings rather than null, so an object created in
      /// code has no null text fields.
      /// </summary>
      public string Producer { get; set; } = string.Empty;

      public string Importer { get; set; } = string.Empty;
      #endregion

      #region Методы
      #region Взаимодействие со свойствами
      /// <summary>
      /// Outside Russia nothing is loaded and true is returned, so the cache keeps whatever it
      /// held; the real work runs on a throwaway instance.
      /// </summary>
      public static bool GetAll()
      {
         if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
            return true;
         GoodAlcohol tmp = new GoodAlcohol();
         return tmp.GetAllBase();
      }

      #endregion
      #region Взаимодействие с базой данных

      /// <summary>
      /// Neither Add nor Update touches TeltaRexData.Alcohols, so callers that need the cache to
      /// match the database must add to it or reload it themselves.
      /// </summary>
      public bool Add()
      {
         return this.InsertBase(); 
      }

      /// <summary>
      /// Update cannot change GoodID or AlcoCode, because those two select the row to change.
      /// </summary>
      public bool Update()
      {
         return this.UpdateBase();
      }


      /// <summary>
      /// The log record, with the alcohol code and good id, is written only when a row was actually
      /// deleted.
      /// </summary>
      public bool Remove()
      {
         if (!this.RemoveBase())
            return false;

         ApplicationLog.AddRecord( string.Format(Lang.УдаленАлкокодДляТовараID, AlcoCode, GoodID), ELogStatus.Information, "TeltaRex Commerce");
         return true;
      }

      /// <summary>
      /// Запрос записей из базы данных и настройка из результата работы PDO
      /// </summary>
      private bool GetAllBase()
      {
         // A single query text is used whatever the configured database type.
         const string VQUERY =
         #region SQL-запрос
            @"SELECT goodid, alcocode, codeap, capacity, volume, producer, importer FROM goodsalcohol";
         #endregion

         // Запрет на ошибки компилятора 
#pragma warning disable 183

         try
         {
            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(VQUERY, System.Data.CommandType.Text))
            {
               // An empty table returns false and leaves the cache empty.
               var reader = dbCommand.ExecuteReader();
               // The cache is cleared before reading, so a reload replaces the rows rather than
               // appending to them; if reading fails partway, the rows added so far stay in the
               // cache.
               TeltaRexData.Alcohols.Clear();
               if (!reader.Read())
                  return false;

               // Column positions are resolved once, after the first row confirms there is data,
               // and reused for every row.
               int tmpGoodID = reader.GetOrdinal( "GoodID" );
               int tmpAlcoCode = reader.GetOrdinal( "AlcoCode" );
               int tmpCodeAP = reader.GetOrdinal( "CodeAP" );
               int tmpCapacity = reader.GetOrdinal( "Capacity" );
               int tmpVolume = reader.GetOrdinal( "Volume" );
               int tmpProducer = reader.GetOrdinal("Producer");
               int tmpImporter = reader.GetOrdinal("Importer");

               do
               {
                  // Each column is read with a typed getter, so Capacity and Volume must come back
                  // as decimals and CodeAP as an integer.
                  var item = new GoodAlcohol
                  {
                     GoodID = reader.GetInt32( tmpGoodID ),
                     AlcoCode = reader.GetString( tmpAlcoCode ),
                     CodeAP = reader.GetInt32( tmpCodeAP ),
                     Capacity = reader.GetDecimal( tmpCapacity ),
                     Volume = reader.GetDecimal( tmpVolume ),
                     Producer = reader.GetString(tmpProducer),
                     Importer = reader.GetString(tmpImporter)
                  };

                  TeltaRexData.Alcohols.Add( item );

               } while (reader.Read());
               return true;
            }
         }
         catch ( Exception e )
         {
            // Exceptions, including a missing column reported by GetOrdinal, are logged and
            // returned as false.
            AppLogs.MessageLog( e, "Method [GoodAlcohol.GetAllBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      
      private bool InsertBase()
      {
         string VQUERY =
                string.Empty;
         string MQUERY = string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             // PostgreSQL gets the lowercase form with :name parameters, and any other type gets
             // the bracketed form with @name.
             VQUERY =
                 #region SQL-запрос
                        @"INSERT INTO goodsalcohol (goodid, alcocode, codeap, capacity, volume, producer, importer) VALUES (:GoodID, :AlcoCode, :CodeAP, :Capacity, :Volume, :Producer, :Importer)";

            // Запрет на ошибки компилятора 
#pragma warning restore 183

            #endregion
            // Запрет на ошибки компилятора 
#pragma warning disable 183

            MQUERY =
 #region SQL-запрос
                        @"INSERT INTO [GoodsAlcohol] ([GoodID], [AlcoCode], [CodeAP], [Capacity], [Volume], [Producer], [Importer]) VALUES (@GoodID, @AlcoCode, @CodeAP, @Capacity, @Volume, @Producer, @Importer)";
                 #endregion
            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", GoodID);
               dbCommand.AddParameter( "AlcoCode", AlcoCode);
               dbCommand.AddParameter( "CodeAP", CodeAP );
               dbCommand.AddParameter( "Capacity", Capacity);
               dbCommand.AddParameter( "Volume", Volume );
               dbCommand.AddParameter("Producer", Producer);
               dbCommand.AddParameter("Importer", Importer);
               // True only when the insert reports an affected row; database errors are caught,
               // logged and returned as false.
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [GoodAlcohol.InsertBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      
      /// <summary>
      /// Changes CodeAP, Capacity, Volume, Producer and Importer of the row that matches GoodID and
      /// AlcoCode.
      /// </summary>
      private bool UpdateBase()
      {
         string VQUERY =
                string.Empty;
         string MQUERY = string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"UPDATE goodsalcohol SET codeap = :CodeAP, capacity = :Capacity, volume = :Volume, producer = :Producer, importer = :Importer WHERE goodid = :GoodID AND alcocode = :AlcoCode";

                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

                 MQUERY =
 #region SQL-запрос
                        @"UPDATE [GoodsAlcohol] SET [CodeAP] = @CodeAP, [Capacity] = @Capacity, [Volume] = @Volume, [Producer] = @Producer, [Importer] = @Importer WHERE [GoodID] = @GoodID AND [AlcoCode] = @AlcoCode";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", GoodID );
               dbCommand.AddParameter( "AlcoCode", AlcoCode );
               dbCommand.AddParameter( "CodeAP", CodeAP );
               dbCommand.AddParameter( "Capacity", Capacity );
               dbCommand.AddParameter( "Volume", Volume );
               dbCommand.AddParameter("Producer", Producer);
               dbCommand.AddParameter("Importer", Importer);
                // The affected row count is not checked, so the method returns true even when no
                // row matched the key.
                dbCommand.ExecuteNonQuery();
            }

            return true;
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [GoodAlcohol.UpdateBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      /// <summary>
      /// Deletes only the row with this GoodID and AlcoCode; returns false when none matched, which
      /// also stops Remove from logging.
      /// </summary>
      private bool RemoveBase()
      {
         string VQUERY =
                string.Empty;
         string MQUERY = string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"DELETE FROM goodsalcohol WHERE goodid = :GoodID AND alcocode = :AlcoCode";

                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

                    MQUERY =
 #region SQL-запрос
                        @"DELETE FROM [GoodsAlcohol] WHERE [GoodID] = @GoodID AND [AlcoCode] = @AlcoCode";
                 #endregion
                 // Запрет на ошибки компилятора
#pragma warning disable 183

            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", GoodID );
               dbCommand.AddParameter( "AlcoCode", AlcoCode );
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [GoodAlcohol.RemoveBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      #endregion
      #endregion
   }
}
