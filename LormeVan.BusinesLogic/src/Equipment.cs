/*
 * Represents one piece of equipment as a record whose values all live in a single private struct.
 * A snapshot taken by BeginEdit can then be restored by CancelEdit or written out by Update.
 * Static loaders fill the shared TeltaRexData.Equipment cache or a caller's list through Dapper.
 * Add and Update write through parameterized commands, with the SQL picked by the configured
 * database type: PostgreSQL, or the bracketed dialect for anything else. Add puts a newly inserted
 * record into the cache and logs it, and Update logs the snapshot's field values with the password
 * masked. Owner and Partner resolve the stored ids against TeltaRexData.Partners, and only OwnerID
 * raises a change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Dapper;
using LormeVan.BusinesLogic.Components;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
   /// <summary>
   /// Also acts as an IDictionary_v2 entry, so dictionary views can read its status and save it
   /// through AddEdit.
   /// </summary>
   public class Equipment : IDictionary_v2, INotifyPropertyChanged
   {
      #region Вложенные типы
      /// <summary>
      /// Every record value lives here, so one struct assignment copies or restores the whole
      /// record; the fields are value types or immutable strings, so a copy shares nothing mutable
      /// with the original.
      /// </summary>
      private struct DictionaryStruct
      {
         internal int              id;
         internal string           serialNumber;
         internal string           model;
         internal string           description;
         internal DateTime         warrantyDate;
         internal DateTime         licenseDate;
         internal string           firmware;
         internal int              ownerId;
         internal string           location;
         internal string           login;
         internal string           password;
         internal int              partnerId;
         internal DateTime         startDate;
         internal DateTime         endDate;
         internal int              equipmentId;
         internal int              quantity;
         internal int              typeId;
         internal int              groupId;
         internal EDictionaryStatus status;
      }
      #endregion
      #region Поля
      /// <summary>
      /// Passed to CreateCommand by InsertBase and UpdateBase; the Dapper queries pass
      /// commandTimeout 0 instead.
      /// </summary>
      private const int COMMAND_TIMEOUT = 120;

      /// <summary>
      /// Backing store for all public properties; no setter validates its value, and only OwnerID
      /// sends a notification.
      /// </summary>
      private DictionaryStruct currentData;
      #endregion
      #region Запись в транзакции
      /// <summary>
      /// Copy of currentData taken by BeginEdit; CancelEdit restores it, and Update writes it to
      /// the log as the values before editing.
      /// </summary>
      private DictionaryStruct backupData;
      /// <summary>
      /// True between BeginEdit and EndEdit or CancelEdit; while it is set, further BeginEdit calls
      /// keep the first snapshot.
      /// </summary>
      private bool             inTxn = false;
      #endregion
      #region Свойства
      public int ID
      {
         get { return currentData.id; }
         set { currentData.id = value; }
      }
      
      public string SerialNumber
      {
         get { return currentData.serialNumber; }
         set { currentData.serialNumber = value; }
      }

      public string Model
      {
         get { return currentData.model; }
         set { currentData.model = value; }
      }

      public string Description
      {
         get { return currentData.description; }
         set { currentData.description = value; }
      }

      public DateTime WarrantyDate
      {
         get { return currentData.warrantyDate; }
         set { currentData.warrantyDate = value; }
      }

      public DateTime LicenseDate
      {
         get { return currentData.licenseDate; }
         set { currentData.licenseDate = value; }
      }

      public string Firmware
      {
         get { return currentData.firmware; }
         set { currentData.firmware = value; }
      }

      public int OwnerID
      {
         get { return currentData.ownerId; }
         set
         {
            currentData.ownerId = value;
            // Owner is computed from OwnerID, so a change of the id is announced under the name
            // Owner, which lets bound views re-read the derived value.
            RaisePropertyChanged("Owner");
         }
      }

      public string Location
      {
         get { return currentData.location; }
         set { currentData.location = value; }
      }

      public string Login
      {
         get { return currentData.login; }
         set { currentData.login = value; }
      }

      public string Password
      {
         get { return currentData.password; }
         set { currentData.password = value; }
      }

      public int PartnerID
      {
         get { return currentData.partnerId; }
         set { currentData.partnerId = value; }
      }

      public DateTime StartDate
      {
         get { return currentData.startDate; }
         set { currentData.startDate = value; }
      }

      public DateTime EndDate
      {
         get { return currentData.endDate; }
         set { currentData.endDate = value; }
      }

      public int Quantity
      {
         get { return currentData.quantity; }
         set { currentData.quantity = value; }
      }

      public int EquipmentID
      {
         get { return currentData.equipmentId; }
         set { currentData.equipmentId = value; }
      }

      public int TypeID
      {
         get { return currentData.typeId; }
         set { currentData.typeId = value; }
      }

      public int GroupID
      {
         get { return currentData.groupId; }
         set { currentData.groupId = value; }
      }

      public EDictionaryStatus Status
      {
         get { return currentData.status; }
         set { currentData.status = value; }
      }
      
      /// <summary>
      /// A zero OwnerID, or one not found in TeltaRexData.Partners, yields a new placeholder
      /// partner named Lang.НеУказан, so callers never get null; each call builds a fresh
      /// placeholder, so two reads do not return the same object.
      /// </summary>
      public Partner_v3 Owner
      {
         get
         {
            if ( OwnerID == 0 )
            {
               return new Partner_v3 {DisplayName = Lang.НеУказан};
            }

            Partner_v3 owner = TeltaRexData.Partners.FirstOrDefault( p => p.ID == OwnerID );
            return owner ?? new Partner_v3 {DisplayName = Lang.НеУказан};
         }
      }

      /// <summary>
      /// Same lookup as Owner, but on PartnerID; the constructor's default PartnerID of 0 gives the
      /// placeholder.
      /// </summary>
      public Partner_v3 Partner
      {
         get
         {
            if ( PartnerID == 0 )
            {
               return new Partner_v3 {DisplayName = Lang.НеУказан};
            }

            Partner_v3 owner = TeltaRexData.Partners.FirstOrDefault( p => p.ID == PartnerID );
            return owner ?? new Partner_v3 {DisplayName = Lang.НеУказан};
         }
      }

      public string TypeName
      {
         // Casts the stored number to EEquipmentType and translates the member name; a number with
         // no matching enum member turns into its decimal digits before the translation lookup.
         get { return Translate_v2.Get( ((EEquipmentType)TypeID).ToString() ); }
      }

      /// <summary>
      /// The model: the name under which the dictionary hands back a picked record (the linked ФН);
      /// the dictionary's status menu saves the record.
      /// </summary>
      public string DisplayName => Model;
      /// <summary>
      /// Explicit interface members: the status passes through as an int, IsChecked is always
      /// false, and UpdateStatus saves through AddEdit, which inserts when ID is 0 and updates
      /// otherwise.
      /// </summary>
      int IDictionary_v2.Status { get => (int)Status; set => Status = (EDictionaryStatus)value; }
      bool IDictionary_v2.IsChecked => false;
      bool IDictionary_v2.UpdateStatus() => AddEdit();

      #endregion
      #region События
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion
      
      #region Запись в транзакции
      /// <summary>
      /// Takes the snapshot through Clone: MemberwiseClone copies the struct field by value, so
      /// later property writes leave the backup unchanged. Calling again while inTxn is set does
      /// nothing, which keeps the earliest values.
      /// </summary>
      public void BeginEdit()
      {
         if ( !inTxn )
         {
            Equipment other = (Equipment)this.Clone();
            this.backupData = other.currentData;
            inTxn = true;
         }
      }

      /// <summary>
      /// Puts the snapshot back in one assignment, with no PropertyChanged raised for the restored
      /// values; without an open edit the call does nothing.
      /// </summary>
      public void CancelEdit()
      {
         if ( inTxn )
         {
            currentData = backupData;
            inTxn = false;
         }
      }

      /// <summary>
      /// Keeps the edited values and resets the snapshot to default field values (zeros, nulls,
      /// DateTime.MinValue), so call Update before this if its log should show the pre-edit values.
      /// </summary>
      public void EndEdit()
      {
         if ( inTxn )
         {
            backupData = new DictionaryStruct();
            inTxn = false;
         }
      }
      #endregion
      #region Конструкторы
      /// <summary>
      /// A new record has ID 0, so AddEdit will insert it. ownerId, typeId and groupId start at 1,
      /// partnerId at 0 (which Partner shows as unspecified), status at Available, and all four
      /// dates at today's midnight.
      /// </summary>
      public Equipment()
      {
         currentData = new DictionaryStruct
                       {
                          id = 0,serialNumber = string.Empty,model = string.Empty,description = string.Empty,warrantyDate = DateTime.Now.Date,licenseDate = DateTime.Now.Date,firmware = string.Empty,ownerId = 1,location = string.Empty,login = string.Empty,password=string.Empty,partnerId = 0,startDate = DateTime.Now.Date,endDate = DateTime.Now.Date,equipmentId = 0,quantity = 0,typeId = 1,groupId = 1,status = EDictionaryStatus.Available
                       };
      }
      #endregion
      #region Методы
      #region Взаимодействие со свойствами
      /// <summary>
      /// Reloads the whole cache; returns false, after logging, when the query throws.
      /// </summary>
      public static bool GetAll()
      {
         return GetAllBase();
      }

      /// <summary>
      /// The list is created before the query, so the out value is non-null even when false is
      /// returned. A throwaway instance carries ownerId into the instance method as its OwnerID,
      /// and only rows with status Available are appended.
      /// </summary>
      public static bool GetEquipmentOwnedByPartner( out List<Equipment> equipment, int ownerId )
      {
         equipment = new List<Equipment>();
         return new Equipment
                {
                   OwnerID = ownerId
                }.GetEquipmentOwnedByPartnerBase( equipment );
      }


      /// <summary>
      /// ID 0 marks a record not yet in the database; InsertBase gives it the new id, so a second
      /// AddEdit on the same object updates the row instead of inserting another.
      /// </summary>
      public bool AddEdit()
      {
         return ID == 0 ? Add() : Update();
      }

      public bool Add()
      {
         return Add( Lang.Справочник );
      }

      /// <summary>
      /// changeFrom is wrapped in brackets at the start of the log text, so Add("X") logs "[X]"
      /// followed by the formatted creation message. The object joins the cache only after the
      /// insert succeeds and it has an id.
      /// </summary>
      public bool Add( string changeFrom )
      {

         if ( !InsertBase() )
         {
            // Оповещения.
            AppLogs.MessageLog( Lang.НеУдалосьСоздатьЗаписьВСправочнике, ELogStatus.Warning, true );

            return false;
         }

         TeltaRexData.Equipment.Add( this );

         ApplicationLog.AddRecord( "[" + changeFrom + "]" + string.Format( Lang.СозданоОборудование, Model ), ELogStatus.Information, "TeltaRex Commerce" );

         return true;
      }

      public bool Update()
      {
         return Update( Lang.Справочник );
      }

      /// <summary>
      /// On success this writes two log records: a summary naming the model, and a dump of every
      /// field of the BeginEdit snapshot; a failed update logs only a warning and leaves the cache
      /// and the snapshot as they are.
      /// </summary>
      public bool Update( string changeFrom )
      {
         if ( !UpdateBase() )
         {
            // Оповещения.
            AppLogs.MessageLog( Lang.НеУдалосьОбновитьДанныеЗаписиВСправочнике, ELogStatus.Warning, true );

            return false;
         }

         // change notification
         var diff = new System.Text.StringBuilder();
         diff.AppendLine( Lang.ДанныеДоРедакции );
         // Reflection walks every DictionaryStruct field, so a field added to the struct appears
         // in this log with no change here.
         FieldInfo[] propertys = backupData.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
         foreach ( var info in propertys )
         {
            diff.Append( info.Name + ": \"" );
            // The password value is replaced by *** in the log; a null field prints as an empty
            // pair of quotes, because ?. yields null and appending a null string adds nothing.
            diff.Append( info.Name == nameof( DictionaryStruct.password ) ? "***" : info.GetValue( backupData )?.ToString() );
            diff.AppendLine( "\" " );
         }
         ApplicationLog.AddRecord( "[" + changeFrom + "] " + string.Format( Lang.РедакцияОборудования, Model ), ELogStatus.Information, "TeltaRex Commerce" );
         ApplicationLog.AddRecord( diff.ToString(), ELogStatus.Information, "TeltaRex Commerce" );
         
         return true;
      }
      
      /// <summary>
      /// MemberwiseClone copies currentData, backupData and inTxn by value, and the clone shares
      /// the same PropertyChanged delegate reference.
      /// </summary>
      public object Clone()
      {
         return MemberwiseClone();
      }
      #endregion
      #region Взаимодействие с базой данных
      /// <summary>
      /// Запрос записей из базы данных и настройка из результата работы PDO
      /// </summary>
      private static bool GetAllBase()
      {
         // One query text serves both database types; Dapper maps columns to properties by name,
         // ignoring case, and calls the setters, so OwnerID's notification fires during mapping on
         // new objects that have no listeners yet.
         const string VQUERY =
         #region SQL-запрос
            @"SELECT id, serialnumber, model, description, warrantydate, licensedate, firmware, ownerid, location, login, password, partnerid, startdate, enddate, equipmentid, quantity, typeid, groupid, status FROM equipment ORDER BY id";
         #endregion

         // Запрет на ошибки компилятора 
#pragma warning disable 183

         try
         {
            using (var dbp = new QueryProvider())
            {
               // The current list and its OriginalList are emptied in place before the property
               // gets a new FilteredBindingList built from the query rows, so a failure after the
               // clearing leaves the cache empty.
               TeltaRexData.Equipment.Clear();
               TeltaRexData.Equipment.OriginalList.Clear();
               TeltaRexData.Equipment = new FilteredBindingList<Equipment>(dbp.Connection.Query<Equipment>(VQUERY, commandTimeout: 0).ToList());
               return true;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [Equipment.GetAllBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      private bool GetEquipmentOwnedByPartnerBase( List<Equipment> equipment )
      {
         const string VQUERY =
         #region SQL-запрос
            @"SELECT id, serialnumber, model, description, warrantydate, licensedate, firmware, ownerid, location, login, password, partnerid, startdate, enddate, equipmentid, quantity, typeid, status FROM equipment WHERE ownerid = :OwnerID AND status = :Status";
         #endregion
         const string MQUERY =
         #region SQL-запрос
            @"SELECT [ID], [SerialNumber], [Model], [Description], [WarrantyDate], [LicenseDate], [Firmware], [OwnerID], [Location], [Login], [Password], [PartnerID], [StartDate], [EndDate], [EquipmentID], [Quantity], [TypeID], [Status] FROM [Equipment] WHERE [OwnerID] = @OwnerID AND [Status] = @Status";
         #endregion

         // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
            // PostgreSQL uses lowercase names with :name parameters, and any other configured type
            // gets the bracketed form with @name parameters. Dapper binds OwnerID and Status from
            // the anonymous object, sending Status as its enum value.
            string query = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY;
            using (var dbp = new QueryProvider())
            {
               var parametr = new
               {
                  OwnerID = OwnerID,
                  Status = EDictionaryStatus.Available
               };
               var result = dbp.Connection.Query<Equipment>(query, parametr, commandTimeout: 0);
                  equipment.AddRange(result);
               return true;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [Equipment.GetEquipmentOwnedByPartnerBase]", ELogStatus.Information, false, true );
            return false;
         }
      }
      
      /// <summary>
      /// Both dialects return the new identity as the single scalar: RETURNING id for PostgreSQL
      /// and SELECT SCOPE_IDENTITY() otherwise.
      /// </summary>
      private bool InsertBase()
      {
         string VQUERY =
         #region SQL-запрос
            string.Empty;
         string MQUERY =
            string.Empty;
         #endregion
         // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"INSERT INTO equipment (serialnumber, model, description, warrantydate, licensedate, firmware, ownerid, location, login, password, partnerid, startdate, enddate, equipmentid, quantity, typeid, groupid, status) VALUES (:SerialNumber, :Model, :Description, :WarrantyDate, :LicenseDate, :Firmware, :OwnerID, :Location, :Login, :Password, :PartnerID, :StartDate, :EndDate, :EquipmentID, :Quantity, :TypeID, :GroupID, :Status) RETURNING id";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

                 MQUERY =
 #region SQL-запрос
                        @"INSERT INTO [dbo].[Equipment] ([SerialNumber], [Model], [Description], [WarrantyDate], [LicenseDate], [Firmware], [OwnerID], [Location], [Login], [Password], [PartnerID], [StartDate], [EndDate], [EquipmentID], [Quantity], [TypeID], [GroupID], [Status]) VALUES (@SerialNumber, @Model, @Description, @WarrantyDate, @LicenseDate, @Firmware, @OwnerID, @Location, @Login, @Password, @PartnerID, @StartDate, @EndDate, @EquipmentID, @Quantity, @TypeID, @GroupID, @Status) SELECT SCOPE_IDENTITY()";
                 #endregion
            using (var dbp = new QueryProvider())
            using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text, COMMAND_TIMEOUT))
            {
               dbCommand.AddParameter( "SerialNumber", SerialNumber );
               dbCommand.AddParameter( "Model", Model );
               dbCommand.AddParameter( "Description", Description );
               // Dates are sent with the time cut off, so 14:30 on some day is stored as midnight
               // of that day.
               dbCommand.AddParameter( "WarrantyDate", WarrantyDate.Date );
               dbCommand.AddParameter( "LicenseDate", LicenseDate.Date );
               dbCommand.AddParameter( "Firmware", Firmware );
               dbCommand.AddParameter( "OwnerID", OwnerID );
               dbCommand.AddParameter( "Location", Location );
               dbCommand.AddParameter( "Login", Login );
               dbCommand.AddParameter( "Password", Password );
               dbCommand.AddParameter( "PartnerID", PartnerID );
               dbCommand.AddParameter( "StartDate", StartDate.Date );
               dbCommand.AddParameter( "EndDate", EndDate.Date );
               dbCommand.AddParameter( "EquipmentID", EquipmentID );
               dbCommand.AddParameter( "Quantity", Quantity );
               dbCommand.AddParameter( "TypeID", TypeID );
               dbCommand.AddParameter( "GroupID", GroupID );
               dbCommand.AddParameter( "Status", (int)Status );

               // ID is overwritten with the converted scalar, and success means it came back
               // positive.
               ID = ConvertString.ToInt( dbCommand.ExecuteScalar() );
               return ID > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Methods [Equipment.InsertBase]", ELogStatus.Information, false, true );
            return false;
         }
      }

      /// <summary>
      /// Updates every column of the row whose id equals ID; returns false if no row was affected,
      /// for instance when ID matches nothing, and Update then reports failure.
      /// </summary>
      private bool UpdateBase()
      {
            string VQUERY =
     #region SQL-запрос
                    string.Empty;
         string MQUERY =
                string.Empty;
                #endregion
         // Запрет на ошибки компилятора 
#pragma warning disable 183


         try
         {
             VQUERY =
                 #region SQL-запрос
                        @"UPDATE equipment SET serialnumber = :SerialNumber, model = :Model, description = :Description, warrantydate = :WarrantyDate, licensedate = :LicenseDate, firmware = :Firmware, ownerid = :OwnerID, location = :Location, login = :Login, password = :Password, partnerid = :PartnerID, startdate = :StartDate, enddate = :EndDate, equipmentid = :EquipmentID, quantity = :Quantity, typeid = :TypeID, groupid = :GroupID, status = :Status WHERE id = :ID";
                 #endregion
                 // Запрет на ошибки компилятора
#pragma warning disable 183

                 MQUERY =
 #region SQL-запрос
                        @"UPDATE [Equipment] SET [SerialNumber] = @SerialNumber, [Model] = @Model, [Description] = @Description, [WarrantyDate] = @WarrantyDate, [LicenseDate] = @LicenseDate, [Firmware] = @Firmware, [OwnerID] = @OwnerID, [Location] = @Location, [Login] = @Login, [Password] = @Password, [PartnerID] = @PartnerID, [StartDate] = @StartDate, [EndDate] = @EndDate, [EquipmentID] = @EquipmentID, [Quantity] = @Quantity, [TypeID] = @TypeID, [GroupID] = @GroupID, [Status] = @Status WHERE [ID] = @ID";
                 #endregion
                 // Запрет на ошибки компилятора 
#pragma warning disable 183

            using (var dbp = new QueryProvider())
             using (var dbCommand = dbp.CreateCommand(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? VQUERY : MQUERY, System.Data.CommandType.Text, COMMAND_TIMEOUT))
            {

               dbCommand.AddParameter( "ID", ID );
               dbCommand.AddParameter( "SerialNumber", SerialNumber );
               dbCommand.AddParameter( "Model", Model );
               dbCommand.AddParameter( "Description", Description );
               dbCommand.AddParameter( "WarrantyDate", WarrantyDate.Date );
               dbCommand.AddParameter( "LicenseDate", LicenseDate.Date );
               dbCommand.AddParameter( "Firmware", Firmware );
               dbCommand.AddParameter( "OwnerID", OwnerID );
               dbCommand.AddParameter( "Location", Location );
               dbCommand.AddParameter( "Login", Login );
               dbCommand.AddParameter( "Password", Password );
               dbCommand.AddParameter( "PartnerID", PartnerID );
               dbCommand.AddParameter( "StartDate", StartDate.Date );
               dbCommand.AddParameter( "EndDate", EndDate.Date );
               dbCommand.AddParameter( "EquipmentID", EquipmentID );
               dbCommand.AddParameter( "Quantity", Quantity );
               dbCommand.AddParameter( "TypeID", TypeID );
               dbCommand.AddParameter( "GroupID", GroupID );
               dbCommand.AddParameter( "Status", (int)Status );

               return dbCommand.ExecuteNonQuery() > 0;
            }
         }
         catch ( Exception e )
         {
            AppLogs.MessageLog( e, "Method [Equipment.UpdateBase]", ELogStatus.Information, false, true );
            return false;
         }
      }
      #endregion
      #endregion
      #region Изменение полей при редактировании
      /// <summary>
      /// Raised only from the OwnerID setter; the null check skips the call when nobody has
      /// subscribed.
      /// </summary>
      protected void RaisePropertyChanged( string propertyName )
      {
         if ( PropertyChanged != null )
         {
            PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
         }
      }
      #endregion
   }
}
