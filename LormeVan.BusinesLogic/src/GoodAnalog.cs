/*
 * Links a good to another good that can stand in for it, stored as a pair of ids. GetAll reloads
 * every pair into the shared TeltaRexData.Analogs cache. The insert, update and remove methods
 * change single rows with SQL chosen by the configured database type, and they leave the cache
 * untouched. DisplayName resolves the analog's name through Good_v3.Get and, as a side effect,
 * fills MeasureMain. Some methods work on the instance's GoodID and AnalogID and others on ids
 * passed in, so callers must pick the overload that matches where their ids are held.
 */
using System;
using LormeVan.Resources;
// ReSharper disable UnusedMember.Global
// ReSharper disable ClassNeverInstantiated.Global

namespace LormeVan.BusinesLogic
{
   /// <summary>
   /// Класс, предоставляющий информацию об аналогах 
   /// </summary>
   public class GoodAnalog
   {
      public int    GoodID { get; set; }
      public int    AnalogID { get; set; }

      /// <summary>
      /// Looks the analog good up on every read; if it is not found, an empty name is returned and
      /// MeasureMain keeps its previous value.
      /// </summary>
      public string   DisplayName
      {
         get
         {
            if ( !Good_v3.Get( AnalogID, out var good ) )
               return string.Empty;

            // MeasureMain has a private setter and is filled only here, so it stays null until
            // DisplayName has been read for a good that was found.
            MeasureMain = good.MeasureMain;
            return good.DisplayName;
         }
      }
      
      public string MeasureMain { get; private set; }

      public GoodAnalog() { }

      /// <summary>
      /// Used by GetAllBase to build each cached pair.
      /// </summary>
      public GoodAnalog( int goodId, int analogId )
      {
         GoodID = goodId;
         AnalogID = analogId;
      }

      /// <summary>
      /// Runs the load on a throwaway instance; returns false both on an error and when the table
      /// is empty.
      /// </summary>
      public static bool GetAll()
      {
         GoodAnalog dp = new GoodAnalog();
         return dp.GetAllBase();
      }

      public bool Add()
      {
         return this.InsertBase();
      }

      /// <summary>
      /// Ignores the instance's properties and inserts the given pair only if it is not already
      /// stored.
      /// </summary>
      public bool Add( int goodId, int analogId )
      {
         return InsertBase( goodId, analogId );
      }

      /// <summary>
      /// Moves this good's link from oldAnalogId to analogId: with GoodID 5, Update(9, 7) turns the
      /// row (5, 7) into (5, 9), and it returns false when (5, 7) does not exist.
      /// </summary>
      public bool Update( int analogId, int oldAnalogId )
      {
         return this.UpdateBase( analogId, oldAnalogId );
      }

      /// <summary>
      /// Deletes the given pair, whatever the instance's own GoodID and AnalogID are.
      /// </summary>
      public bool Remove( int goodId, int analogId )
      {
         return RemoveBase( goodId, analogId );
      }

      private bool GetAllBase()
      {
         // One query text is used for both database types.
         const string VQUERY =
         #region SQL-запрос
            @"SELECT goodid, analogid FROM goodsanalogs";
#pragma warning restore 183

         #endregion

         try
         {
            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(VQUERY, System.Data.CommandType.Text))
            {
               var reader = dbCommand.ExecuteReader();
               // No rows means false and an emptied analog list.
               TeltaRexData.Analogs.Clear();
               if (!reader.Read())
                  return false;

               // Column positions are resolved once, after the first row is confirmed, and reused
               // for each later row.
               int tmpGoodID = reader.GetOrdinal( "GoodID" );
               int tmpAnalogId = reader.GetOrdinal( "AnalogID" );

               do
               {
                  TeltaRexData.Analogs.Add( new GoodAnalog(reader.GetInt32( tmpGoodID ), reader.GetInt32( tmpAnalogId )));
               } while (reader.Read());
               return true;
            }
         }
         catch ( Exception e )
         {
            // Errors are logged and returned as false, just like an empty table above, so false
            // alone does not tell the two cases apart.
            AppLogs.MessageLog( e, "Method [GoodAnalog.GetAllBase]", ELogStatus.Information, false, true );
            return false;
         }
      }
      
      /// <summary>
      /// Plain insert of the instance's pair with no duplicate check, so whether a repeated pair
      /// fails depends on the table's constraints.
      /// </summary>
      private bool InsertBase()
      {
         string VQUERY =
                string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183

         // Запрет на ошибки компилятора 
#pragma warning disable 183

         var mQuery =
 #region SQL-запрос
                        @"INSERT INTO [GoodsAnalogs] ([GoodID], [AnalogID]) VALUES (@GoodID, @AnalogID)";
                 #endregion
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"INSERT INTO goodsanalogs (goodid, analogid) VALUES (:GoodID, :AnalogID)";
                 #endregion

            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : mQuery, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", GoodID);
               dbCommand.AddParameter( "AnalogID", AnalogID );
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [GoodAnalog.InsertBase]", ELogStatus.Information, false, true );
            return false;
         }
      }
      
      private bool InsertBase( int goodId, int analogId )
      {
         string VQUERY =
                string.Empty;
         // Запрет на ошибки компилятора 
#pragma warning disable 183

         string mQuery =
                string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             // Each dialect inserts through a SELECT guarded by NOT EXISTS, so an existing pair
             // makes the statement affect no rows and the method returns false instead of adding a
             // duplicate.
             VQUERY =
                 #region SQL-запрос
                     @"INSERT INTO goodsanalogs (goodid, analogid) SELECT :GoodID, :AnalogID WHERE NOT EXISTS (SELECT 1 FROM goodsanalogs WHERE goodid = :GoodID AND analogid = :AnalogID) LIMIT 1";
             #endregion
             // Запрет на ошибки компилятора 
#pragma warning disable 183

             mQuery =
 #region SQL-запрос
                        @"INSERT INTO [GoodsAnalogs] ([GoodID], [AnalogID]) SELECT @GoodID, @AnalogID WHERE NOT EXISTS (SELECT 1 FROM [GoodsAnalogs] WHERE [GoodID] = @GoodID AND [AnalogID] = @AnalogID)";
                 #endregion
            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : mQuery, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", goodId);
               dbCommand.AddParameter( "AnalogID", analogId);
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            // The log entry names the method and the ids, for example Method
            // [GoodAnalog.InsertBase(5,9)].
            AppLogs.MessageLog( e, $"Method [{nameof(GoodAnalog)}.{nameof(InsertBase)}({goodId},{analogId})]", ELogStatus.Information, false, true );
            return false;
         }
      }

      
      /// <summary>
      /// GoodID comes from the instance; only the analog ids come from the parameters.
      /// </summary>
      private bool UpdateBase( int analogId, int oldAnalogId )
      {
         string VQUERY =
                string.Empty;
         string MQUERY =
                string.Empty;
                // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"UPDATE goodsanalogs SET analogid = :AnalogID WHERE goodid = :GoodID AND analogid = :OldAnalogID";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

                 MQUERY =
 #region SQL-запрос
                        @"UPDATE [GoodsAnalogs] SET [AnalogID] = @AnalogID WHERE [GoodID] = @GoodID AND [AnalogID] = @OldAnalogID";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", GoodID);
               dbCommand.AddParameter( "AnalogID", analogId );
               dbCommand.AddParameter( "OldAnalogID", oldAnalogId );
               // False when no row matched the good and the old analog.
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, $"Method [{nameof(GoodAnalog)}.{nameof(UpdateBase)}({analogId},{oldAnalogId})]", ELogStatus.Information, false, true );
            return false;
         }
      }

      /// <summary>
      /// Both ids come from the parameters; returns false when the pair was not stored.
      /// </summary>
      private bool RemoveBase( int goodId, int analogId )
      {
         string VQUERY =
                string.Empty;
         string MQUERY =
                string.Empty;
                // Запрет на ошибки компилятора
#pragma warning disable 183

         // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"DELETE FROM goodsanalogs WHERE analogid = :AnalogID AND goodid = :GoodID";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

                 MQUERY =
 #region SQL-запрос
                        @"DELETE FROM [GoodsAnalogs] WHERE [AnalogID] = @AnalogID AND [GoodID] = @GoodID";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text))
            {
               dbCommand.AddParameter( "GoodID", goodId );
               dbCommand.AddParameter( "AnalogID", analogId );
               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, $"Method [{nameof(GoodAnalog)}.{nameof(RemoveBase)}({goodId},{analogId})]", ELogStatus.Information, false, true );
            return false;
         }
      }
   }
}
