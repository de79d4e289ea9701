/*
 * Loads, creates, edits and deletes rates: a price for a time window on one table, stored in the
 * "rates" table. GetAll reads every row through Dapper, links each rate to an already loaded Table
 * from TeltaRexData.Tables and replaces the shared TeltaRexData.Rates list. Add, Update and Remove
 * each act on one instance and go to the database through QueryProvider, using PostgreSQL or MSSQL
 * SQL according to CurrentSettings_v2.DatabaseType. A zero ID marks a rate that has not been
 * inserted yet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Dapper;
using Lang = LormeVan.Resources.Lang;

namespace LormeVan.BusinesLogic
{
    public class Rate : INotifyPropertyChanged
    {
        /// <summary>
        /// Used only by the SELECT in GetAllBase; the insert, update and delete statements write
        /// the table name out themselves.
        /// </summary>
        const string TableName = "rates";

        public int ID { get; set; }
        /// <summary>
        /// Name, TimeStart, TimeEnd and Price raise PropertyChanged from their setters so bound
        /// controls refresh; ID, TableID and Table raise nothing.
        /// </summary>
        public string Name { get { return name; } set { name = value; RaisePropertyChanged(nameof(Name)); } }
        public int TableID { get; set; }
        public TimeSpan TimeStart { get { return timeStart; } set { timeStart = value; RaisePropertyChanged(nameof(TimeStart)); } }
        public TimeSpan TimeEnd { get { return timeEnd; } set { timeEnd = value; RaisePropertyChanged(nameof(TimeEnd)); } }
        public decimal Price { get { return price; } set { price = value; RaisePropertyChanged(nameof(Price)); } }

        public Table Table { get; set; }

        private string name = String.Empty;
        /// <summary>
        /// A new rate starts with a 10:00 to 23:00 window and a price of zero.
        /// </summary>
        private TimeSpan timeStart = new TimeSpan(10, 0, 0);
        private TimeSpan timeEnd = new TimeSpan(23, 0, 0);
        private decimal price;

        public Rate() { }
        /// <summary>
        /// Takes both the key and the object from the table, so table must not be null.
        /// </summary>
        public Rate(Table table)
        {
            TableID = table.ID;
            this.Table = table;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Methods (General)

        /// <summary>
        /// Получить список всех тарифов
        /// </summary>
        /// <returns></returns>
        public static bool GetAll() => new Rate().GetAllBase();

        /// <summary>
        /// Returns true once the shared list has been replaced; any exception is logged and gives
        /// false.
        /// </summary>
        private bool GetAllBase()
        {
            string command = $"SELECT id, name, tableid, timestart, timeend, price FROM {TableName} ORDER BY tableid, timestart";

            try
            {
                // Cleared before the query runs, so if the query throws, Rates stays empty instead
                // of keeping the old rows.
                TeltaRexData.Rates.Clear();
                using (var provider = new QueryProvider())
                {
                    // Dapper maps each column to the Rate property of the same name; a command
                    // timeout of 0 means no time limit in ADO.NET.
                    var objects = provider.Connection.Query<Rate>(command, commandTimeout: 0);

                    if (TeltaRexData.Tables.Count > 0)
                    {
                        // This is an inner join, so a rate whose TableID matches no loaded table
                        // is dropped. If no tables are loaded the join is skipped and every rate
                        // keeps a null Table. Join keeps the outer order, so the tableid and
                        // timestart sort survives.
                        objects = objects.Join(TeltaRexData.Tables, r => r.TableID, t => t.ID, (r, t) => { r.Table = t; return r; });
                    }

                    // A new list object is assigned, so anything holding the previous
                    // TeltaRexData.Rates reference keeps the old list.
                    TeltaRexData.Rates = new Components.FilteredBindingList<Rate>(objects.ToList());

                    return true;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Rate)}.{nameof(GetAllBase)}]");
                return false;
            }
        }
        #endregion

        #region Methods (Instance)

        /// <summary>
        /// Добавить тариф
        /// </summary>
        /// <returns></returns>
        public bool Add() => InsertBase();


        /// <summary>
        /// An ID of 0 means the rate was never inserted, so it is inserted; otherwise the row with
        /// that ID is updated.
        /// </summary>
        public bool AddUpdate()
        {
            return ID == 0 ? Add() : Update();
        }

        /// <summary>
        /// Обновить тариф
        /// </summary>
        /// <returns></returns>
        public bool Update() => UpdateBase();

        /// <summary>
        /// Удалить тариф
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            // Any answer other than Yes cancels, and false is returned without touching the
            // database.
            if (MessageBox.Show(Lang.УдалениеБудетНельзяОтменитьВыДействительноХотитеУдалитьТариф, Lang.Внимание, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return false;

            // An unsaved rate has no row to delete, so true is returned and the caller can simply
            // drop the object.
            if (ID == 0)
            {
                return true;
            }

            if (!RemoveBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьУдалитьТарифВозможноПроблемаСДоступомКБазеДанных, ELogStatus.Warning);
                return false;
            }

            return true;
        }
        #endregion

        #region Methods (SQL)

        /// <summary>
        /// Добавляет в базу данных новый тариф
        /// </summary>
        /// <returns></returns>
        public bool InsertBase()
        {
            try
            {
                String command = String.Empty;
                // The two dialects differ in parameter prefix and in how the new key comes back:
                // RETURNING id in PostgreSQL, SELECT SCOPE_IDENTITY() in MSSQL.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    command = "INSERT INTO rates (name, tableid, timestart, timeend, price) VALUES (:Name, :TableID, :TimeStart, :TimeEnd, :Price) RETURNING id";
                }
                else									//to: mssql
                {
                    command = "INSERT INTO [Rates] ([Name], [TableID], [TimeStart], [TimeEnd], [Price]) VALUES (@Name, @TableID, @TimeStart, @TimeEnd, @Price) SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("Name", Name);
                    command_provider.AddParameter("TableID", TableID);
                    command_provider.AddParameter("TimeStart", TimeStart);
                    command_provider.AddParameter("TimeEnd", TimeEnd);
                    command_provider.AddParameter("Price", Price);

                    // The scalar is the generated key; a result that is not positive counts as a
                    // failed insert.
                    ID = (command_provider.ExecuteScalar()).ToInt();
                    return ID > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Rate)}.{nameof(InsertBase)}]");
                return false;
            }
        }

        /// <summary>
        /// Обновляет в базе данных редактированный тариф
        /// </summary>
        /// <returns></returns>
        public bool UpdateBase()
        {
            try
            {
                String command = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    // TableID is not in the SET list, so an update never moves a rate to another
                    // table.
                    command = "UPDATE rates SET name = :Name, timestart = :TimeStart, timeend = :TimeEnd, price = :Price WHERE id = :ID";
                }
                else									//to: mssql
                {
                    command = "UPDATE [Rates] SET [Name] = @Name, [TimeStart] = @TimeStart, [TimeEnd] = @TimeEnd, [Price] = @Price WHERE ID = @ID";
                }

                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("ID", ID);
                    command_provider.AddParameter("Name", Name);
                    command_provider.AddParameter("TimeStart", TimeStart);
                    command_provider.AddParameter("TimeEnd", TimeEnd);
                    command_provider.AddParameter("Price", Price);

                    // True only when a row with this ID existed and was changed.
                    return command_provider.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Rate)}.{nameof(UpdateBase)}]");
                return false;
            }
        }

        /// <summary>
        /// Удаляет из базы данных выбранный тариф
        /// </summary>
        /// <returns></returns>
        public bool RemoveBase()
        {
            try
            {
                String command = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //to: postgre
                {
                    command = "DELETE FROM rates WHERE id = :ID";
                }
                else									//to: mssql
                {
                    command = "DELETE FROM [Rates] WHERE ID = @ID";
                }

                using (var provider = new QueryProvider())
                using (var command_provider = provider.CreateCommand(command, CommandType.Text))
                {
                    command_provider.AddParameter("ID", ID);

                    // Zero affected rows, for example when the row is already gone, gives false
                    // and Remove logs a warning.
                    return command_provider.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception E)
            {
                AppLogs.MessageLog(E, $"Method [{nameof(Rate)}.{nameof(RemoveBase)}]");
                return false;
            }
        }
        #endregion
        #region Methods (Utility)

        protected void RaisePropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
