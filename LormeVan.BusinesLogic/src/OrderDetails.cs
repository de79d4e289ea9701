/*
 * OrderDetails is one line of an order stored in the OrdersDetails table. Its public methods wrap
 * private routines that choose PostgreSQL or SQL Server syntax from
 * CurrentSettings_v2.DatabaseType, run one command through QueryProvider and report success as a
 * bool. Exceptions are caught, logged through AppLogs and turned into false, so callers must check
 * the return value. Status raises PropertyChanged so bound views refresh, and StatusName maps it
 * to a localized label.
 */
using LormeVan.BusinesLogic;
using System;
using System.ComponentModel;

namespace LormeVan.BusinesLogic
{
    public class OrderDetails : INotifyPropertyChanged
    {
        private int status;
        public int ID { get; set; }

        public int ReferenceID { get; set; }

        public int OrderID { get; set; }

        public int GoodID { get; set; }
        public int AttributeID { get; set; }

        public int DocNumber { get; set; }

        public string DisplayName { get; set; }
        public decimal Price { get; set; }

        public decimal Discount { get; set; }

        public decimal Quantity { get; set; }

        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // Notifies only on a real change, so assigning the same status again, as
                // GetStatusBase may do, raises nothing.
                if (value != this.status)
                {
                    this.status = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }

        public DateTime CreatedDateTime { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// Values outside the four known statuses give an empty string.
        /// </summary>
        public string StatusName
        {
            get
            {
                string result;
                if(Status == (int)EOrderItemStatus.Cancel)
                {
                    result = Resources.Lang.Аннулирован;
                }
                else if(Status == (int)EOrderItemStatus.New)
                {
                    result = Resources.Lang.Новый;
                }
                else if (Status == (int)EOrderItemStatus.Close)
                {
                    result = Resources.Lang.Готов;
                }
                else if (Status == (int)EOrderItemStatus.Issued)
                {
                    result = Resources.Lang.Выдан;
                }
                else
                {
                    result = string.Empty;
                }

                return result;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Constructor
        public OrderDetails()
        {
        }

        public OrderDetails(int id, int status)
        {
            this.ID = id;
            this.Status = status;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Inserts without a mark, so Quantity is stored as is; on success ID holds the new key.
        /// </summary>
        public bool Add()
        {
            return this.InsertBase();
        }

        /// <summary>
        /// Skips the ID check that Update makes; both run the same statement, which also writes
        /// Quantity, Price and Note, so these must hold current values before calling.
        /// </summary>
        public bool UpdateStatus()
        {
            return this.UpdateBase();
        }

        public bool Update()
        {
            // An ID of 0 means the row was never inserted, so no query is run.
            if (this.ID == 0)
            {
                return false;
            }
            return this.UpdateBase();
        }
       
        public bool GetStatus()
        {
            return this.GetStatusBase();
        }

        #endregion
        #region Private Methods
        private bool InsertBase(string mark = "")
        {
            try
            {
                string commandText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Each dialect's statement returns the new key, RETURNING id on PostgreSQL and
                    // SELECT SCOPE_IDENTITY() on SQL Server, so ExecuteScalar below yields it.
                    commandText = @"INSERT INTO ordersdetails (orderid, goodid, attributeid, mark, quantity, price, discount, note, status, createddatetime) VALUES (:OrderID, :GoodID, :AttributeID, :Mark, :Quantity, :Price, :Discount, :Note, :Status, :CreatedDateTime) RETURNING id";
                }
                else
                {
                    commandText = "INSERT INTO [OrdersDetails] ([OrderID], [GoodID], [AttributeID], [Mark], [Quantity], [Price], [Discount], [Note], [Status], [CreatedDateTime]) VALUES (@OrderID, @GoodID, @AttributeID, @Mark, @Quantity, @Price, @Discount, @Note, @Status, @CreatedDateTime) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (System.Data.IDbCommand command = provider.CreateCommand(commandText))
                    {
                        command.AddParameter("OrderID", this.OrderID);
                        command.AddParameter("GoodID", this.GoodID);
                        command.AddParameter("AttributeID", this.AttributeID);
                        command.AddParameter("Mark", mark);
                        // A non-blank mark forces a quantity of 1, e.g. Quantity 3 with a mark
                        // stores 1.
                        command.AddParameter("Quantity", string.IsNullOrWhiteSpace(mark) ? this.Quantity : 1);
                        command.AddParameter("Price", this.Price);
                        command.AddParameter("Discount", this.Discount);
                        command.AddParameter("Note", this.Note);
                        command.AddParameter("Status", this.Status);
                        // A year below 2000 covers an unset DateTime; the current time is written
                        // back to the property as well as to the command.
                        if (this.CreatedDateTime.Year < 2000)
                        {
                            this.CreatedDateTime = System.DateTime.Now;
                        }

                        command.AddParameter("CreatedDateTime", CreatedParameter(this.CreatedDateTime));

                        this.ID = command.ExecuteScalar().ToInt();
                        // Success is judged by a positive key.
                        return this.ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method OrderDetails.InsertBase");
                return false;
            }
        }

        private bool UpdateBase()
        {
            try
            {
                string commandText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The OrderID parameter carries this row's ID and is matched against the id
                    // column, not the order id.
                    commandText = @"UPDATE ordersdetails SET quantity = :Quantity, price = :Price, note = :Note, status = :Status WHERE id = :OrderID";
                }
                else
                {
                    commandText = "UPDATE [OrdersDetails] SET [Quantity] = @Quantity, [Price] = @Price, [Note] = @Note, [Status] = @Status WHERE [ID] = @OrderID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (System.Data.IDbCommand command = provider.CreateCommand(commandText))
                    {
                        command.AddParameter("OrderID", this.ID);
                        command.AddParameter("Quantity", this.Quantity);
                        command.AddParameter("Price", this.Price);
                        command.AddParameter("Note", this.Note);
                        command.AddParameter("Status", this.Status);

                        // Returns false when no row matched, e.g. an unknown ID.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method OrderDetails.UpdateBase");
                return false;
            }
        }

        private bool GetStatusBase()
        {
            try
            {
                string commandText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = @"SELECT status FROM ordersdetails  WHERE id = :OrderID";
                }
                else
                {
                    commandText = "SELECT [Status] FROM [OrdersDetails]  WHERE [ID] = @OrderID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (System.Data.IDbCommand command = provider.CreateCommand(commandText))
                    {
                        command.AddParameter("OrderID", this.ID);
                        // Assigning through the property raises PropertyChanged when the stored
                        // status differs; the method returns true once the query ran, whatever
                        // value came back.
                        this.Status = command.ExecuteScalar().ToInt();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method OrderDetails.GetStatusBase");
                return false;
            }
        }

        /// <summary>
        /// PostgreSQL receives the DateTime itself; SQL Server receives text in a fixed pattern
        /// without fractions or offset, e.g. 14:05 becomes "T14:05:00" after the date part.
        /// </summary>
        private static object CreatedParameter(DateTime created)
        {
            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
            {
                return created;
            }
            return created.ToString("yyyy-MM-ddTHH:mm:ss");
        }
        #endregion
    }
}
