/*
 * Reference data and persistence for tables, the seats that orders are placed at. All editable
 * values live in a private struct, so a snapshot is a plain value copy: BeginEdit saves one,
 * CancelEdit restores it and Update writes it to the application log. Static loaders either refill
 * the shared TeltaRexData.Tables list or return a separate list marked with which tables have
 * active orders for an object. Add, Update and Remove change the database first and touch the
 * shared list only on success. SQL is written for PostgreSQL or MSSQL according to
 * CurrentSettings_v2.DatabaseType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Lang = LormeVan.Resources.Lang;

namespace LormeVan.BusinesLogic
{
	/// <summary>
	/// Only RaisePropertyChanged raises PropertyChanged; the property setters here do not call it.
	/// </summary>
	public class Table : IDictionary_v2, ICloneable, INotifyPropertyChanged
	{
		const String TableName = "tables";

		//Fields
		#region Fields

		private struct TableStruct
		{
			internal int id;
			internal string code;
			internal string displayName;
			internal string printName;
			internal string location;
			internal decimal price;
			internal byte guests;
			internal string note;
			internal int groupId;
			internal int status;
		}

		/// <summary>
		/// backupData holds the state saved by BeginEdit; it is meaningful only between BeginEdit
		/// and EndEdit or CancelEdit.
		/// </summary>
		private TableStruct currentData, backupData;

		#endregion

		/// <summary>
		/// True between BeginEdit and the matching EndEdit or CancelEdit; it keeps a second
		/// BeginEdit from overwriting the first snapshot.
		/// </summary>
		private bool inTxn;

		#region Properties

		public int ID { get { return currentData.id; } set { currentData.id = value; } }
		public string Code { get { return currentData.code; } set { currentData.code = value; } }
		public int CodeNumber => Code.ToInt(true);

		public string DisplayName
		{
			get { return currentData.displayName; }
			// Setting DisplayName also overwrites PrintName, so in an initializer PrintName must
			// come after DisplayName to keep its own value.
			set { currentData.displayName = value; currentData.printName = value; }
		}
		public string PrintName { get { return currentData.printName; } set { currentData.printName = value; } }
		public decimal Price { get { return currentData.price; } set { currentData.price = value; } }
		public string Location { get { return currentData.location; } set { currentData.location = value; } }
		public byte Guests { get { return currentData.guests; } set { currentData.guests = value; } }
		public string Note { get { return currentData.note; } set { currentData.note = value; } }
		public int GroupID { get { return currentData.groupId; } set { currentData.groupId = value; } }
		public int Status { get { return currentData.status; } set { currentData.status = value; } }
        /// <summary>
        /// Filled only by the loader that takes an object ID, where it shows the table has an order
        /// whose status is not 0 or 5.
        /// </summary>
        public bool IsUsed { get; set; }

        public bool IsService => false;
		public bool IsChecked { get; set;  }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

		#region Methods (IDictionary support)

		/// <summary>
		/// Clone is a memberwise copy and the struct is copied by value, so later edits to
		/// currentData leave the snapshot unchanged.
		/// </summary>
		public void BeginEdit()
		{
			if (!inTxn)
			{
				Table clone = (Table)Clone();							
				backupData = clone.currentData;
				inTxn = true;
			}
		}
		public void CancelEdit()
		{
			// Restores every value saved by BeginEdit; it does nothing unless an edit is open.
			if (inTxn)
			{
				this.currentData = backupData;
				inTxn = false;
			}
		}
		public void EndEdit()
		{
			if (inTxn)
			{
				// The snapshot is reset to an empty struct, so Update must run before EndEdit if
				// its log is to show the values from before the edit.
				backupData = new TableStruct();
				inTxn = false;
			}
		}
		#endregion

		#region Methods (General)
		public Table()
		{
			// New tables start in group 1 with Available status, and empty strings instead of
			// nulls so the insert always has values.
			currentData = new TableStruct
			{
                id = 0,
                code = string.Empty,
                displayName = string.Empty,
                printName = string.Empty,
                location = string.Empty,
                price = 0,
                guests = 0,
                note = string.Empty,
                groupId = 1,
                status = (int)EDictionaryStatus.Available,
            };
		}

		public override string ToString()
		{
			return DisplayName;
		}
        
		/// <summary>
		/// Clears only Code, so a following Add assigns a fresh code through GetMaxCode while every
		/// other value is kept.
		/// </summary>
		public void Copy()
		{
			this.Code = string.Empty;
		}
		#endregion

		#region Methods (SQL)
		/// <summary>
		/// Group 0 is passed here; GetMaxCodeSpecial lets the caller choose the group.
		/// </summary>
		public string GetMaxCode() => Dictionarу.GetMaxCodeBase_v2(TableName, 0);
        public string GetMaxCodeSpecial(int groupId = 0) => Dictionarу.GetMaxCodeBase_v2(TableName, groupId);
        public bool UpdateStatus() => Dictionarу.UpdateStatusBase_v2(TableName, ID, Status);

		public static List<Table> GetTables(int ObjectID)
		{
			List<Table> Tables;
			new Table().GetTablesBase(out Tables, ObjectID: ObjectID);
			return Tables;
		}
        public static bool GetTables_v2() => new Table().GetTablesBase();

        /// <summary>
        /// Looks the table up by ID in the binding source's list; if none is found the current
        /// instance is returned, never null.
        /// </summary>
        public Table GetTable(BindingSource bsTables)
        {
			// Copies the list into a new one before searching it.
			Table current = bsTables.List.OfType<Table>().ToList().Find(delegate (Table f) { return f.ID == ID; });

			return current ?? this;
		}
        public Table GetTable()
        {
            Table current = TeltaRexData.Tables.FirstOrDefault(t => t.ID == ID);
            return current ?? this;
        }
        public bool IsCheck(int objectId) => GetCheckBase(objectId);

		/// <summary>
		/// Добавляет в базу данных новый стол
		/// </summary>
		/// <returns></returns>
		public bool Add()
		{
			// A blank or whitespace code is replaced by the value from GetMaxCode before the
			// insert.
			Code = string.IsNullOrWhiteSpace(Code) ? GetMaxCode() : Code;
            if (!InsertBase())
			{
				AppLogs.MessageLog(Lang.СозданиеСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning);
				return false;
			}
			else
			{
				// The table joins the shared list only after the database has returned a key.
				TeltaRexData.Tables.Add(this);

				ApplicationLog.AddRecord(string.Format(Lang.СозданСтол, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

				return true;
			}
		}

        /// <summary>
        /// Быстрое создание столов
        /// </summary>
        /// <returns></returns>
        public static bool FastCreateTables(int groupID)
        {
            ApplicationLog.AddRecord($"{Lang.ВыбраноМассовоеСозданиеСтолов}", ELogStatus.Information, "TeltaRex Commerce");

            String _tableName = Lang.Стол;
			int i = 0;
			// If that value is not a number, TryParse leaves i at 0, so the codes run from 0 to 9.
			int.TryParse(new Table().GetMaxCodeSpecial(groupID), out i);
            // With a start value of 7 the codes run from 7 to 16, each named with the Lang.Стол
            // text and "№" plus the code.
            for (int n = 0; n < 10; n++)
            {
                Table newTable = new Table()
                {
                    Code = i.ToString(),
                    DisplayName = $"{_tableName} №{i}",
                    PrintName = $"{_tableName} №{i}",
                    GroupID = groupID
                };
                // Stops at the first failed insert; the tables already inserted stay in the
                // database and in the shared list.
                if (newTable.Add() == false) return false;
                i++;
            }
            ApplicationLog.AddRecord($"{Lang.ВыполненоМассовоеСозданиеСтолов}", ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

		/// <summary>
		/// Обновляет в базе данных редактированный стол
		/// </summary>
		/// <returns></returns>
		public bool Update()
		{
			if (!UpdateBase())
            {
				AppLogs.MessageLog(Lang.ОбновлениеДанныхСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning);
				return false;
			}
			else
			{
				StringBuilder formValues = new StringBuilder();

				formValues.AppendLine(Lang.ДанныеДоРедакции);
				// Writes each field of the pre-edit snapshot as name: "value". Without an earlier
				// BeginEdit the snapshot is an empty struct, and the log shows blank and zero
				// values.
				foreach (var field in this.backupData.GetType().GetFields(System.Reflection.BindingFlags.NonPublic |
                                                                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
				{
					formValues.Append(field.Name);
					formValues.Append(": \"");
					formValues.Append(field.GetValue(backupData)?.ToString());
					formValues.AppendLine("\" ");

				}
				ApplicationLog.AddRecord(string.Format(Lang.РедакцияСтола, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
				ApplicationLog.AddRecord(formValues.ToString(), ELogStatus.Information, "TeltaRex Commerce");

				return true;
			}
		}

		/// <summary>
		/// Удаляет из базы данных выбранный стол
		/// </summary>
		/// <returns></returns>
		public bool Remove()
		{
			// The delete runs only when no order refers to the table, so a table that is in use
			// gives false here and the warning is logged.
			if (!RemoveBase())
			{
				AppLogs.MessageLog(Lang.НеУдалосьУдалитьСтолВозможноОнУчаствуетВЗаказахУдалениеНеВозможно, ELogStatus.Warning);
				return false;
			}
			else
			{
				// Removed from both the filtered view and OriginalList so the table does not come
				// back when a filter changes.
				TeltaRexData.Tables.Remove(this);
				TeltaRexData.Tables.OriginalList.Remove(this);

				ApplicationLog.AddRecord(string.Format(Lang.СтолУдалён, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

				return true;
			}
		}

		/// <summary>
		/// A groupId of 0 or less changes the location of every table; a positive value limits the
		/// change to that group.
		/// </summary>
		public bool UpdateLocation(String location, int groupId = 0) => UpdateLocationBase(location, groupId);

		public static List<String> GetTableLocations()
		{
			List<String> locations;
			// Null means the query returned no rows; database exceptions are not caught here.
			if (new Table().GetTableLocationsBase(out locations))
				return locations;
			else return null;
		}

		#endregion
		#region Methods (Utility)

		public object Clone()
		{
			// A shallow copy: the struct and the event field are copied and both objects share the
			// same handlers.
			return this.MemberwiseClone();
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			// Does nothing when no handler is attached.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#region Methods (SQL)

		/// <summary>
		/// Returns false with an empty list when the query returns no rows; exceptions reach the
		/// caller.
		/// </summary>
		private bool GetTableLocationsBase(out List<String> locations)
		{
			locations = new List<string>();
			string command = "SELECT DISTINCT location FROM tables";
            using (var provider = new QueryProvider())
            using (var command_provider = provider.CreateCommand(command, CommandType.Text))
            {
                IDataReader dataReader = command_provider.ExecuteReader();

                // The first Read checks that there are rows; the do-while then reads that row
                // before moving on.
                if (!dataReader.Read())
                    return false;

                int locationColumn = dataReader.GetOrdinal("Location");
                do
                {
					locations.Add(dataReader.GetString(locationColumn));
                }
                while (dataReader.Read());

				return true;
            }
		}

        /// <summary>
        /// Column positions are found by property name, so the SELECT list must keep names that
        /// match the properties.
        /// </summary>
        private bool GetTablesBase()
        {
            string command = "SELECT id, code, displayname, printname, location, price, guests, note, groupid, status FROM tables ORDER BY displayname";

			try
			{
                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    IDataReader dataReader = command_provider.ExecuteReader();

                    int idColumn = dataReader.GetOrdinal(nameof(ID));
                    int codeColumn = dataReader.GetOrdinal(nameof(Code));
                    int displayNameColumn = dataReader.GetOrdinal(nameof(DisplayName));
                    int printNameColumn = dataReader.GetOrdinal(nameof(PrintName));
                    int locationColumn = dataReader.GetOrdinal(nameof(Location));
                    int priceColumn = dataReader.GetOrdinal(nameof(Price));
                    int guestsColumn = dataReader.GetOrdinal(nameof(Guests));
                    int noteColumn = dataReader.GetOrdinal(nameof(Note));
                    int groupIdColumn = dataReader.GetOrdinal(nameof(GroupID));
                    int statusColumn = dataReader.GetOrdinal(nameof(Status));

                    // With no rows, false is returned and the cached lists are left as they were.
                    if (!dataReader.Read())
                        return false;

                    // Both lists are cleared only once a row is known to exist, so an empty result
                    // never wipes the cache.
                    TeltaRexData.Tables.Clear();
                    TeltaRexData.Tables.OriginalList.Clear();

                    do
                    {
                        // Price is read here but not by the loader that takes an object ID.
                        // PrintName comes after DisplayName, so it keeps its own column value.
                        var table = new Table
                        {
                            ID = dataReader.GetInt32(idColumn),
                            Code = dataReader.GetString(codeColumn),
                            DisplayName = dataReader.GetString(displayNameColumn),
                            PrintName = dataReader.GetString(printNameColumn),
                            Location = dataReader.GetString(locationColumn),
                            Price = dataReader.GetDecimal(priceColumn),
                            Guests = dataReader.GetByte(guestsColumn),
                            Note = dataReader.GetString(noteColumn),
                            GroupID = dataReader.GetInt32(groupIdColumn),
                            Status = dataReader.GetInt32(statusColumn)
                        };
                        TeltaRexData.Tables.Add(table);
                    }
                    while (dataReader.Read());

                    return true;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(GetTablesBase)}]");
                return false;
            }
        }

        /// <summary>
        /// Returns tables with status 1, filtered by the group list in the settings and marked as
        /// used or free for ObjectID. Tables is never null, but false with an empty list means no
        /// rows or an error.
        /// </summary>
        private bool GetTablesBase(out List<Table> Tables, int ObjectID)
        {
            Tables = new List<Table>();

            string command;
            // Only comma-separated parts that parse as integers are put back into the SQL: "3, x,
            // 5" becomes ["3", "5"] and then "AND t.groupid IN (3, 5) ".
            var groupIds = String.IsNullOrWhiteSpace(CurrentSettings_v2.TablesGroups)
                ? new string[0]
                : CurrentSettings_v2.TablesGroups.Split(',').Select(g => { int v; return int.TryParse(g.Trim(), out v) ? v.ToString() : null; }).Where(g => g != null).ToArray();
            var GroupID = groupIds.Length == 0 ? String.Empty : "AND t.groupid IN (" + String.Join(", ", groupIds) + ") ";
            var paramPrefix = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? ":" : "@";
            // The LEFT JOIN keeps every table; isused is 1 when the table has an order in this
            // object whose status is not 0 or 5, and 0 otherwise.
            command = $"SELECT t.id, t.code, t.displayname, t.printname, t.location, t.guests, t.note, t.groupid, t.status, CASE WHEN ord.tableid IS NULL THEN 0 ELSE 1 END AS isused " +
                        $"FROM tables t " +
                        $"LEFT JOIN " +
                        $"(" +
                        $"SELECT tableid FROM orders WHERE tableid <> 0 AND objectid = {paramPrefix}ObjectID AND status NOT IN (0, 5)" +               // ПРИБИТ ЖЕСТКИЙ ЛИНК
                        $") ord ON ord.tableid = t.id " +
                        $"WHERE t.status = 1 " +
                        $"{GroupID}" +
                        $"ORDER BY t.displayname";

			try
			{
                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("@ObjectID", ObjectID);

                    IDataReader dataReader = command_provider.ExecuteReader();

                    int idColumn = dataReader.GetOrdinal(nameof(ID));
                    int codeColumn = dataReader.GetOrdinal(nameof(Code));
                    int displayNameColumn = dataReader.GetOrdinal(nameof(DisplayName));
                    int printNameColumn = dataReader.GetOrdinal(nameof(PrintName));
                    int locationColumn = dataReader.GetOrdinal(nameof(Location));
                    int guestsColumn = dataReader.GetOrdinal(nameof(Guests));
                    int noteColumn = dataReader.GetOrdinal(nameof(Note));
                    int groupIdColumn = dataReader.GetOrdinal(nameof(GroupID));
                    int statusColumn = dataReader.GetOrdinal(nameof(Status));
                    int isUsedColumn = dataReader.GetOrdinal(nameof(IsUsed));

                    if (!dataReader.Read())
                        return false;

                    do
                    {
                        var table = new Table
                        {
                            ID = dataReader.GetInt32(idColumn),
                            Code = dataReader.GetString(codeColumn),
                            DisplayName = dataReader.GetString(displayNameColumn),
                            PrintName = dataReader.GetString(printNameColumn),
                            Location = dataReader.GetString(locationColumn),
                            Guests = dataReader.GetByte(guestsColumn),
                            Note = dataReader.GetString(noteColumn),
                            GroupID = dataReader.GetInt32(groupIdColumn),
                            Status = dataReader.GetInt32(statusColumn),
                            IsUsed = Convert.ToBoolean(dataReader.GetInt32(isUsedColumn))
                        };
                        Tables.Add(table);
                    }
                    while (dataReader.Read());
                    return true;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(GetTablesBase)}]");
                return false;
            }
        }

        /// <summary>
        /// Returns true when the table has no order in the object whose status is not 0 or 5, so
        /// true means the table is free.
        /// </summary>
        private bool GetCheckBase(int objectId)
        {
            try
            {
                string command = "SELECT COUNT([TableID]) FROM [Orders] WHERE [TableID] = @TableID AND [ObjectID] = @ObjectID AND [Status] NOT IN (0, 5)";
                //to: postgre
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    command = "SELECT COUNT(tableid) FROM orders WHERE tableid = :TableID AND objectid = :ObjectID AND status NOT IN (0, 5)";

                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("@TableID", ID);
                    command_provider.AddParameter("@ObjectID", objectId);

                    return Convert.ToInt32(command_provider.ExecuteScalar()) == 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(GetCheckBase)}]");
                // On an error the same true is returned as for a free table, after the error is
                // logged.
                return true;
            }
        }

        private bool InsertBase()
        {
            try
            {
                String command = String.Empty;
                // The two dialects differ in parameter prefix and in how the new key comes back:
                // RETURNING id or SELECT SCOPE_IDENTITY().
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    command = "INSERT INTO tables (code, displayname, printname, location, price, guests, note, groupid, status) VALUES (:Code, :DisplayName, :PrintName, :Location, :Price, :Guests, :Note, :GroupID, :Status) RETURNING id";
                }
                else									 //to: mssql
                {
                    command = "INSERT INTO [Tables] ([Code], [DisplayName], [PrintName], [Location], [Price], [Guests], [Note], [GroupID], [Status]) VALUES (@Code, @DisplayName, @PrintName, @Location, @Price, @Guests, @Note, @GroupID, @Status) SELECT SCOPE_IDENTITY()";
                }


                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("Code", Code);
                    command_provider.AddParameter("DisplayName", DisplayName);
                    command_provider.AddParameter("PrintName", PrintName);
                    command_provider.AddParameter("Location", Location);
                    command_provider.AddParameter("Price", Price);
                    command_provider.AddParameter("Guests", Guests);
                    command_provider.AddParameter("Note", Note);
                    command_provider.AddParameter("GroupID", GroupID);
                    command_provider.AddParameter("Status", Status);

                    // ID is set from the returned key; a value that is not positive counts as a
                    // failure.
                    ID = (command_provider.ExecuteScalar()).ToInt();
                    return ID > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(InsertBase)}]");
                return false;
            }
        }

        private bool UpdateBase()
        {
            try
            {
                String command = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    command = "UPDATE tables SET code = :Code, displayname = :DisplayName, printname = :PrintName, location = :Location, price = :Price, guests = :Guests, note = :Note, groupid = :GroupID, status = :Status WHERE id = :ID";
                }
                else									//to: mssql
                {
                    command = "UPDATE [Tables] SET [Code] = @Code, [DisplayName] = @DisplayName, [PrintName] = @PrintName, [Location] = @Location, [Price] = @Price, [Guests] = @Guests, [Note] = @Note, [GroupID] = @GroupID, [Status] = @Status WHERE [ID] = @ID";
                }


                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("ID", ID);
                    command_provider.AddParameter("Code", Code);
                    command_provider.AddParameter("DisplayName", DisplayName);
                    command_provider.AddParameter("PrintName", PrintName);
                    command_provider.AddParameter("Location", Location);
                    command_provider.AddParameter("Price", Price);
                    command_provider.AddParameter("Guests", Guests);
                    command_provider.AddParameter("Note", Note);
                    command_provider.AddParameter("GroupID", GroupID);
                    command_provider.AddParameter("Status", Status);

                    // True only when a row with this ID was found and changed.
                    return command_provider.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(UpdateBase)}]");
                return false;
            }
        }

        private bool RemoveBase()
        {
            try
            {
                String command = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    // The NOT IN subquery blocks the delete whenever any order refers to the
                    // table, whatever the order's status; zero rows are then affected.
                    command = "DELETE FROM tables WHERE id = :ID AND id NOT IN (SELECT DISTINCT tableid FROM orders WHERE tableid = :ID)";
                }
                else									//to: mssql
                {
                    command = "DELETE FROM [Tables] WHERE [ID] = @ID AND [ID] NOT IN (SELECT DISTINCT [TableID] FROM [Orders] WHERE [TableID] = @ID)";
                }

                var result = 0;
                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("ID", ID);

                    result = command_provider.ExecuteNonQuery();
                }

                // The result is checked after the provider is disposed; zero means the row was
                // missing or still referenced.
                return result > 0;
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(RemoveBase)}]");
                return false;
            }
        }

        private bool UpdateLocationBase(string location, int groupId)
        {
            try
            {
                string command = "UPDATE [Tables] SET [Location] = @Location";

                //to: postgre
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    command = "UPDATE tables SET location = :Location";

                // groupId is an int, so the number is added to the SQL text directly, while the
                // location travels as a parameter.
                if (groupId > 0)
                    command += " WHERE groupid = " + groupId;

                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("Location", location);

                    var result = command_provider.ExecuteNonQuery();

                    // False also when no table matched, for example when the group has no tables.
                    return result > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Table)}.{nameof(UpdateLocationBase)}]");
                return false;
            }
        }
        #endregion
    }
}
