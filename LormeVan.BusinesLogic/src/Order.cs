/*
 * Represents one order in restaurant, delivery, shop or game-table mode. It keeps the header
 * fields, the positions and the kitchen rows, and builds display strings for bound views. It saves
 * and loads itself with SQL that has a PostgreSQL form and a SQL Server form, picked by
 * CurrentSettings_v2.DatabaseType. The static loaders read header rows through the private *Base
 * readers, then swap the ID-only Partner, User and Table objects for cached ones from TeltaRexData
 * and load detail rows. Status changes pass through the Status setter, which raises ChangeStatus;
 * UpdateStatusOrder saves them and, when a timed game ends, bills the minutes played. Most
 * database methods catch exceptions, log them through AppLogs and return false.
 */
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Transactions;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Only FromDateTime, ClosedDateTime, Guests and the GameTime getter raise PropertyChanged;
    /// setting any other property notifies nothing. Status changes are reported through
    /// ChangeStatus, not PropertyChanged.
    /// </summary>
    public class Order : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Событие свойства заказа
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Событие обновление события
        /// </summary>
        public event CommonEventHandler RefreshOrder;

        /// <summary>
        /// Called by the few setters that notify and by the GameTime getter; when no handler is
        /// attached the null-conditional call does nothing.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Событие изменения статуса заказа
        /// </summary>
        public event OrderDataHandler ChangeStatus;

        /// <summary>
        /// The Status setter is its only caller in this class. It passes the sender and the
        /// OrderEventArgs through unchanged to the ChangeStatus handlers.
        /// </summary>
        protected virtual void OnVariableChanged(object sender, OrderEventArgs e)
        {
            ChangeStatus?.Invoke(sender, e);
        }

        /// <summary>
        /// Nothing in this class calls it; outside code uses it to ask listeners of RefreshOrder to
        /// reload, with EventArgs.Empty as the arguments.
        /// </summary>
        public void Refresh()
        {
            RefreshOrder?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ид заказа.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Порядковый номер заказа.
        /// </summary>
        public int DocNumber { get; set; }

        /// <summary>
        /// Filled by GetNextSecondNumberBase when the order is inserted. Depending on settings it
        /// restarts each day or wraps after MaxSecondNumber, so unlike DocNumber it can repeat
        /// within one object.
        /// </summary>
        public int SecondNumber { get; set; }

        /// <summary>
        /// Объект.
        /// </summary>
        public Object_v3 Object { get; set; }

        /// <summary>
        /// Контрагент.
        /// </summary>
        public Partner_v3 Partner { get; set; }

        /// <summary>
        /// Заказ и статус.
        /// </summary>
        public string DocStatusInfo => $"{DocNumber}\n{StatusName}";

        /// <summary>
        /// Same two-line layout as DocStatusInfo but using SecondNumber, for example "17" on the
        /// first line and the status label on the second.
        /// </summary>
        public string SecondDocStatusInfo => $"{SecondNumber}\n{StatusName}";

        /// <summary>
        /// Контрагент и контактный телефон.
        /// </summary>
        public string ClientInfo
        {
            // Gives an empty string when no partner is set. Otherwise it gives "name\nphone" when
            // the phone is not blank, or just the name, with a null name turned into "".
            get
            {
                if (Partner == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(Partner.Phone))
                    return Partner.DisplayName + "\n" + Partner.Phone;
                return Partner.DisplayName ?? "";
            }
        }

        /// <summary>
        /// Время начала и закрытия доставки.
        /// </summary>
        public string DeliveryDateInfo => $"От: {FromDateTime:dd.MM.yy HH:mm}" + "\n" +
                                          $"До: {ToDateTime:dd.MM.yy HH:mm}";

        /// <summary>
        /// Время открытия и закрытия столика.
        /// </summary>
        public string TableTimeInfo =>
            ClosedDateTime == Convert.ToDateTime("1900-01-01T00:00:00")
                ? $"Открыт: {CreatedDateTime:HH:mm:ss}"
                : $"Открыт: {CreatedDateTime:HH:mm:ss}" + "\n" + $"Закрыт: {ClosedDateTime:HH:mm:ss}";

        /// <summary>
        /// Столик и зал в котором этот столик.
        /// </summary>
        public string TableWithLocation
        {
            // Gives "location: table name" when the table has a location, for example "Hall: 5",
            // and the bare table name otherwise; gives an empty string when no table is set.
            get
            {
                if (Table == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(Table.Location))
                    return Table.Location + ": " + Table.DisplayName;
                return Table.DisplayName;
            }
        }

        /// <summary>
        /// A missing table or a table with ID 0 means the order is not seated. The label is then
        /// chosen from the address text: Lang.Самовывоз if the address contains that word,
        /// otherwise Lang.Доставка.
        /// </summary>
        public string TableSpecialName
        {
            get
            {
                // Address starts as an empty string, so Contains works on new orders that were
                // never given an address.
                if (Table == null || Table.ID == 0)
                    return Address.Contains(Lang.Самовывоз) ? Lang.Самовывоз : Lang.Доставка;
                return Table.DisplayName;
            }
        }

        /// <summary>
        /// Игровое время.
        /// </summary>
        public string GameTime
        {
            // Gives the minutes played since FromDateTime for saved orders in UsedPlay or
            // UsedPrepaidPlay, and the not-started text for every other case, including unsaved
            // orders with ID 0.
            get
            {
                if (ID == 0 || (Status != (byte) EOrderStatus.UsedPlay &&
                                Status != (byte) EOrderStatus.UsedPrepaidPlay))
                    return "Не запущена";
                // Each read that gets this far reports a GameTime change, so bound views are told
                // to read the value again.
                RaisePropertyChanged("GameTime");
                // Example: FromDateTime at 20:00 and a read at 21:35 give 95 minutes, shown as "95
                // мин." by the f0 format below.
                var result = DateTime.Now.Subtract(FromDateTime);
                // A prepaid game has a fixed end in ToDateTime. Once that end has passed, the
                // getter moves the order to Used.
                if (Status == (byte) EOrderStatus.UsedPrepaidPlay)
                {
                    if (ToDateTime <= DateTime.Now)
                    {
                        // Goes through the Status setter, so ChangeStatus handlers fire from
                        // inside this getter. Only the in-memory object changes here; nothing
                        // writes the new status to the database.
                        Status = (byte) EOrderStatus.Used;
                        return "Не запущена";
                    }

                    // The f0 format rounds the minute count, so 89.6 minutes is shown as "90
                    // мин.".
                    return $"{result.TotalMinutes:f0} мин.";
                }

                return $"{result.TotalMinutes:f0} мин.";
            }
        }

        /// <summary>
        /// Столик и состояния столика.
        /// </summary>
        public string OrderTableInfo => Table != null
            ? Table.DisplayName + "\n" + StatusName
            : string.Empty;

        /// <summary>
        /// Официант
        /// </summary>
        public string UserName
        {
            // Falls back to an empty string when no user is attached, so bindings never get null.
            get
            {
                if (User != null)
                    return User.DisplayName;
                return string.Empty;
            }
        }

        /// <summary>
        /// Официант.
        /// </summary>
        public User_v3 User { get; set; }

        /// <summary>
        /// Ид официанта.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Столик открывший заказ.
        /// </summary>
        public Table Table { get; set; }

        /// <summary>
        /// Позиции.
        /// </summary>
        public List<Operation> Positions { get; set; } = new List<Operation>();

        /// <summary>
        /// Starts as an empty list; none of the loaders in this class fill it.
        /// </summary>
        public List<Payment_v2> Payments { get; set; } = new List<Payment_v2>();

        /// <summary>
        /// Детали заказа для кухни.
        /// </summary>
        public TeltaRexBindingList<OrderDetails> CookDetails { get; set; }

        /// <summary>
        /// Время открытия заказа.
        /// </summary>
        public DateTime CreatedDateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Время начала работы.
        /// </summary>
        private DateTime fromDateTime = DateTime.Now;
        /// <summary>
        /// Start of the work window. GameTime and both billing methods measure elapsed minutes from
        /// it, and the loaders fill it from the fromdatetime column, or from createddatetime when
        /// that column is null.
        /// </summary>
        public DateTime FromDateTime { 
            // Plain read of the backing field; only the setter notifies.
            get => fromDateTime;
            set
            {
                fromDateTime = value;
                // Raised after the field is set, so handlers read the new value.
                RaisePropertyChanged("FromDateTime");
            }
        }

        /// <summary>
        /// Время окончания работы.
        /// </summary>
        public DateTime ToDateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Время закрытия заказа.
        /// </summary>
        private DateTime closedDateTime = Convert.ToDateTime("1900-01-01T00:00:00");
        /// <summary>
        /// The default of 1900-01-01 00:00:00 means "not closed"; TableTimeInfo compares against
        /// exactly that value to decide whether to show a close time.
        /// </summary>
        public DateTime ClosedDateTime
        {
            get => closedDateTime;
            set
            {
                // UpdateStatusOrderBase sets this to the current time after every successful
                // status write, not only when closing or cancelling.
                closedDateTime = value;
                RaisePropertyChanged("ClosedDateTime");
            }
        }

        /// <summary>
        /// Адрес доставки / или Зал ЗАЛ.
        /// </summary>
        public string Address { get; set; } = string.Empty;

        /// <summary>
        /// Количество гостей за столом.
        /// </summary>
        private byte guests = 1;
        /// <summary>
        /// A byte, so the count ranges from 0 to 255. A new order starts with 1 guest, and
        /// UpdateGuests saves the new value to the database before setting this property.
        /// </summary>
        public byte Guests { 
            get => guests;
            set
            {
                guests = value;
                RaisePropertyChanged("Guests");
            }
        }

        /// <summary>
        /// Примечание к заказу.
        /// </summary>
        public string Note { get; set; } = string.Empty;

        /// <summary>
        /// Имя компьютера.
        /// </summary>
        public string MachineName { get; set; } = Environment.MachineName;

        /// <summary>
        /// Статус оплаты заказа.
        /// </summary>
        public bool IsPaid { get; set; }

        /// <summary>
        /// Итого по заказу.
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// Состояние заказа.
        /// </summary>
        private int status = (int) EOrderStatus.New;
        /// <summary>
        /// Stores an EOrderStatus value as an int. The loaders assign it from a byte column, and
        /// both billing helpers put the old status back here when a database write fails.
        /// </summary>
        public int Status
        {
            get => status;

            set
            {
                // Setting the same value again raises nothing, so ChangeStatus fires only on real
                // transitions.
                if (status != value)
                {
                    int oldStatus = status;
                    // The field is updated before the event is raised, so handlers that read
                    // Status already see the new value.
                    status = value;
                    // During loading, object initialisers set Status on a brand-new Order with no
                    // subscribers, so the event fires with no one to hear it.
                    OnVariableChanged(this, new OrderEventArgs((EOrderStatus) oldStatus, (EOrderStatus) status));
                }
            }
        }

        /// <summary>
        /// Состояние заказа.
        /// </summary>
        public string StatusName
        {
            // Maps Status to a localised label, using a different table in each front mode. A
            // status with no label for the current mode gives an empty string, for example Cancel
            // in AtGame mode or UsedPlay in any other mode.
            get
            {
                string result;
                // In AtGame mode the labels describe the table's state; the UsedPlay and
                // UsedPrepaidPlay statuses share the same label.
                if (CurrentSettings_v2.FrontMode == (int) EFrontMode.AtGame)
                {
                    switch ((EOrderStatus) Status)
                    {
                        case EOrderStatus.New:
                            result = Lang.Свободен;
                            break;
                        case EOrderStatus.Used:
                            result = Lang.Занят;
                            break;
                        case EOrderStatus.UsedPlay:
                            result = Lang.AtGame;
                            break;
                        case EOrderStatus.UsedPrepaidPlay:
                            result = Lang.AtGame;
                            break;
                        case EOrderStatus.Reserved:
                            result = Lang.Бронь;
                            break;
                        case EOrderStatus.Cleaning:
                            result = Lang.Уборка;
                            break;
                        case EOrderStatus.Close:
                            result = Lang.Завершён;
                            break;
                        default:
                            result = string.Empty;
                            break;
                    }

                    return result;
                }

                // In every other front mode the labels follow the order's lifecycle, from New to
                // Close, plus Cancel and PreReceipt.
                switch ((EOrderStatus) Status)
                {
                    case EOrderStatus.Cancel:
                        result = Lang.Отменён;
                        break;
                    case EOrderStatus.New:
                        result = Lang.Новый;
                        break;
                    case EOrderStatus.Preparing:
                        result = Lang.Готовится;
                        break;
                    case EOrderStatus.PreparingEnd:
                        result = Lang.Приготовлен;
                        break;
                    case EOrderStatus.Delivery:
                        result = Lang.ВПути;
                        break;
                    case EOrderStatus.DeliveryEnd:
                        result = Lang.Доставлен;
                        break;
                    case EOrderStatus.Close:
                        result = Lang.Завершён;
                        break;
                    case EOrderStatus.PreReceipt:
                        result = Lang.Пречек;
                        break;
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Переведён ли заказ на другой ресурс.
        /// </summary>
        public bool IsTransfer { get; set; }

        /// <summary>
        /// Формат кода GUID для печати штрихкода.
        /// </summary>
        public string Guid
        {
            // Builds a GUID-shaped string for a barcode; Object must be set. The variable idGood
            // holds Object.ID. Example: DocNumber 42 and Object.ID 7 give
            // "00000042-0000-0000-0000-000000000007".
            get
            {
                var idGood = Object.ID;
                var docNumber = DocNumber;
                return $"{docNumber:D8}-0000-0000-0000-{idGood:D12}";
            }
        }

        #region Методы

        /// <summary>
        /// Loads headers for the current object and day, optionally keeps only the active user's
        /// orders, then fills in the references and kitchen rows of each order. Positions are not
        /// loaded here. When the read finds no rows or fails, an empty list is returned.
        /// </summary>
        public static BindingList<Order> GetOrders(OperationData opData, string status = null, bool isUserFilter = true)
        {
            var orders = new BindingList<Order>();
            if (!GetOrdersBase(opData, orders, status))
                return orders;

            // The filter applies only when both the DisplayOrders setting and isUserFilter are
            // true; the non-short-circuit & evaluates both sides, which has no side effect here.
            var displayOrders = Configuration_v2.GetBool("DisplayOrders");
            if (isUserFilter & displayOrders)
                orders = new BindingList<Order>(orders.Where(o => o.UserID == CurrentSettings_v2.ActiveUser.ID).ToList());
            foreach (var order in orders)
            {
                // Swaps the ID-only stub for the cached user with the same ID. An ID missing from
                // the cache leaves User null, which UserName shows as an empty string.
                order.User = TeltaRexData.Users.FirstOrDefault(u => u.ID == order.User.ID);
                order.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == order.Partner.ID);
                order.Table = order.Table.GetTable(opData.BsTables);
                // Loads the kitchen rows; this needs DocNumber to be set already, because
                // GetCookDetailsBase copies it into every row.
                order.GetCookDetails();
            }

            return orders;
        }

        /// <summary>
        /// Loader for the kitchen monitor. It reads headers through a throwaway Order instance,
        /// then resolves partners and tables and loads both positions and kitchen rows for each
        /// order. User keeps its ID-only stub because nothing here looks it up in the cache.
        /// </summary>
        public static BindingList<Order> GetOrdersCookMonitor(OperationData opData, string status = null,
            bool includePrepared = false)
        {
            // The out list is always created, so when the read finds no rows or fails, the loop
            // below simply does nothing.
            new Order().GetOrdersBaseCookMonitor(opData, out var orders, status,includePrepared);
            foreach (var order in orders)
            {
                order.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == order.Partner.ID);
                order.Table = order.Table.GetTable(opData.BsTables);
                order.GetOrder();
                order.GetCookDetails();
            }

            return orders;
        }

        /// <summary>
        /// Lightweight loader for a status board. Each Order it creates carries only SecondNumber
        /// and Status. It returns false when there are no rows or the query fails.
        /// </summary>
        public static bool GetOrdersForMonitoring(out BindingList<Order> orders, int objectId)
        {
            orders = new BindingList<Order> {};
            return GetOrdersForMonitoringBase(orders, objectId);
        }

        /// <summary>
        /// Builds one entry for every free table of the configured groups, sorted by name. Each
        /// entry is the table's open order, or a new unsaved placeholder when the table has none.
        /// The status filter is applied to those entries afterwards.
        /// </summary>
        public static BindingList<Order> GetGameOrders(OperationData opData, string status = null)
        {
            // Reads all open game orders of the object; the out list stays empty when there are
            // none.
            new Order().GetGameOrdersBase(opData, out var orders);
            Table.GetTables_v2();
            // TablesGroups is a comma-separated list of group IDs, and a blank value means all
            // groups. Each entry is compared to GroupID.ToString() as an exact string; for example
            // "1,3" keeps groups 1 and 3.
            var tablesGroups = string.IsNullOrWhiteSpace(CurrentSettings_v2.TablesGroups)
                ? null
                : CurrentSettings_v2.TablesGroups.Split(',');
            // Only tables whose own Status equals EOrderStatus.New take part.
            var result = TeltaRexData.Tables
                .Where(t => t.Status == (int) EOrderStatus.New 
                            && (tablesGroups == null || tablesGroups.Contains(t.GroupID.ToString())))
                .OrderBy(t => t.DisplayName);
            var openOrders = new BindingList<Order>();
            foreach (var table in result)
            {
                // Orders come back newest first, so FirstOrDefault picks the newest open order on
                // the table.
                var order = orders.FirstOrDefault(o => o.Table.ID == table.ID);
                // The placeholder has ID 0 and the default status New, so GameTime shows "not
                // started" for it and its kitchen query finds no rows.
                if (order == null)
                    order = new Order
                    {
                        Table = table,
                        Partner = opData.defaultPartner,
                        User = CurrentSettings_v2.ActiveUser,
                        Object = opData.Object
                    };
                // With no status filter every table's entry is kept. Otherwise Status is compared
                // as text with each comma-separated value; for example "1,2" keeps orders whose
                // Status is 1 or 2.
                if (string.IsNullOrWhiteSpace(status))
                    openOrders.Add(order);
                else if (status.Split(',').Any(s => s == order.Status.ToString()))
                    openOrders.Add(order);
            }

            // Second pass: rebinds partner, table and user to the cached instances by ID. For
            // placeholders this means the default partner and the active user.
            foreach (var order in openOrders)
            {
                order.Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == order.Partner.ID);
                order.Table = TeltaRexData.Tables.FirstOrDefault(t => t.ID == order.Table.ID);
                order.User = TeltaRexData.Users.FirstOrDefault(u => u.ID == order.User.ID);
                order.GetCookDetails();
            }

            return openOrders;
        }

        /// <summary>
        /// Открыть заказ
        /// </summary>
        public bool GetOrder()
        {
            // Replaces Positions with the rows from the database. When the order has no detail
            // rows it returns true and leaves Positions as it was.
            return GetOrderBase();
        }

        /// <summary>
        /// Развернуть детали заказа для кухни
        /// </summary>
        public bool GetCookDetails()
        {
            // Replaces CookDetails; an order with no detail rows gets an empty list rather than
            // null.
            return GetCookDetailsBase();
        }

        /// <summary>
        /// Добавление заказа.
        /// </summary>
        public bool AddOrder()
        {
            // The insert assigns DocNumber, SecondNumber and ID. The log line is written only
            // after it succeeds, so it carries the newly assigned DocNumber.
            if (!InsertOrderBase())
                return false;
            ApplicationLog.AddRecord(string.Format(Lang.СозданНовыйЗаказ, DocNumber),
                ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

        #region Методы изменения статуса заказа

        /// <summary>
        /// Rewrites an existing detail row as a closed charge, priced from the tariff or, with no
        /// tariff, from op.PriceOut. On success the same values are copied into op. On failure the
        /// in-memory Status goes back to oldStatus, which raises ChangeStatus again.
        /// </summary>
        private bool UpdateOrderDetail(int idOrderDetails, long quantity, int oldStatus, Operation op, Rate rate)
        {
            try
            {
                // The note shows either the tariff's time window or an off-tariff minute count,
                // followed by the game's start time. TimeSpan values print as hh:mm:ss, so a
                // 10:00-18:00 tariff gives "10:00:00-18:00:00; Начало: ...".
                var orderDetail = new OrderDetails(idOrderDetails, (int) EOrderStatus.Close)
                {
                    Price = rate == null ? op.PriceOut : rate.Price,
                    Quantity = quantity,
                    Note = rate == null
                        ? $"Вне тарифа: {quantity} {op.Measure}; Начало: {FromDateTime:dd MMMM HH:mm}"
                        : $"{rate.TimeStart}-{rate.TimeEnd}; Начало: {FromDateTime:dd MMMM HH:mm}"
                };
                if (!orderDetail.Update())
                {
                    Status = oldStatus;
                    return false;
                }

                // Copies the saved values back so that op matches the row; the display and print
                // names get the note in parentheses, or stay bare when the note is blank.
                op.Quantity = orderDetail.Quantity;
                op.PriceOut = orderDetail.Price;
                op.DisplayName = string.IsNullOrWhiteSpace(orderDetail.Note)
                    ? op.Good.DisplayName
                    : op.Good.DisplayName + " (" + orderDetail.Note + ")";
                op.PrintName = string.IsNullOrWhiteSpace(orderDetail.Note)
                    ? op.Good.PrintName
                    : op.Good.PrintName + " (" + orderDetail.Note + ")";
                op.Note = orderDetail.Note;
                op.Status = orderDetail.Status;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.UpdateOrderDetail]");
                return false;
            }
        }

        /// <summary>
        /// Inserts an extra closed detail row for the same rate good. This is used for the second
        /// and later tariffs a game runs through, after the first tariff has reused the existing
        /// row.
        /// </summary>
        private bool AddOrderDetail(long quantity, int oldStatus, Operation op, Rate rate)
        {
            try
            {
                var orderDetail = new OrderDetails(0, (int) EOrderStatus.Close)
                {
                    OrderID = ID,
                    GoodID = op.GoodID,
                    Price = rate == null ? op.PriceOut : rate.Price,
                    Quantity = quantity,
                    Note = rate == null
                        ? $"Вне тарифа: {quantity} {op.Measure}; Начало: {FromDateTime:dd MMMM HH:mm}"
                        : $"{rate.TimeStart}-{rate.TimeEnd}; Начало: {FromDateTime:dd MMMM HH:mm}"
                };
                // On failure the in-memory status is put back, as in UpdateOrderDetail, and no
                // operation is added.
                if (!orderDetail.Add())
                {
                    Status = oldStatus;
                    return false;
                }

                // The new operation takes the inserted row's ID. PriceOutNotEdit is given the same
                // price as PriceOut.
                var newOp = new Operation
                {
                    ID = orderDetail.ID,
                    Good = op.Good,
                    GoodID = orderDetail.GoodID,
                    DisplayName = string.IsNullOrWhiteSpace(orderDetail.Note)
                        ? op.Good.DisplayName
                        : op.Good.DisplayName + " (" + orderDetail.Note + ")",
                    PrintName = string.IsNullOrWhiteSpace(orderDetail.Note)
                        ? op.Good.PrintName
                        : op.Good.PrintName + " (" + orderDetail.Note + ")",
                    Quantity = orderDetail.Quantity,
                    PriceOut = orderDetail.Price,
                    PriceOutNotEdit = orderDetail.Price,
                    Note = orderDetail.Note
                };
                Positions.Add(newOp);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.AddOrderDetail]");
                return false;
            }
        }

        /// <summary>
        /// Splits the minutes played across the table's tariffs when a post-paid game ends in rate
        /// mode, writing one closed detail row per tariff. The first row reuses the open rate
        /// position's row; later rows are added. Minutes left after all tariffs are billed at the
        /// good's own price as off-tariff.
        /// </summary>
        private bool AddUpdateWithRate(int oldStatus)
        {
            try
            {
                // Returns true without billing when rate mode is off or the game was prepaid;
                // AddUpdateWithoutRate handles those cases.
                if (!CurrentSettings_v2.AtGameRateMode || oldStatus == (int) EOrderStatus.UsedPrepaidPlay)
                    return true;
                var toDateTime = DateTime.Now;
                // Whole minutes from FromDateTime to now. Convert.ToInt64 rounds a double to the
                // nearest integer and sends halves to the even neighbour, so 90.5 minutes gives
                // 90.
                var quantity = Convert.ToInt64(toDateTime.Subtract(FromDateTime).TotalMinutes);
                // The open rate position is the first one whose good is of type Rate and whose
                // Status equals 1. When there is none the method fails, and UpdateStatusOrder does
                // not complete its transaction.
                var currentOp = Positions.FirstOrDefault(p => p.Good.TypeID == (int)EGoodType.Rate && p.Status == 1);
                if (currentOp == null)
                    return false;
                // A rate good marked RatePrepayment is not billed per tariff; this returns true
                // and leaves billing to AddUpdateWithoutRate.
                if (currentOp.Good.Property.RatePrepayment)
                    return true;
                // A deferred query over the cached tariffs of this table. It is enumerated through
                // Concat below, so the tariffs keep the order they have in TeltaRexData.Rates.
                var rates = from rate in TeltaRexData.Rates where rate.TableID == Table.ID select rate;
                // Holds the row ID to reuse for the first tariff that matches; after that it is
                // set to 0 so that later tariffs insert new rows.
                var oldOrderDetailsID = currentOp.ID;
                // The time billed up to. Each matched tariff moves it to the tariff's end, so the
                // next tariff is matched against the time the game has reached.
                var localTime = FromDateTime;
                // The list runs twice, so a game that passes midnight reaches the tariffs that
                // start earlier in the day.
                foreach (var rate in rates.Concat(rates))
                {
                    // All minutes are billed. quantity may also have gone negative when the last
                    // tariff had more room than the time left.
                    if (quantity <= 0)
                        break;
                    var timeStart = rate.TimeStart;
                    var timeEnd = rate.TimeEnd;
                    // A tariff that passes midnight gets 24 hours added to its end, for example
                    // 22:00-02:00 becomes 22:00-26:00.
                    if (timeEnd < timeStart)
                        timeEnd = timeEnd.Add(new TimeSpan(24, 0, 0));
                    // Before such a tariff's end after midnight, the tariff began the day before:
                    // at 01:00, 22:00-26:00 becomes -02:00-02:00.
                    if (localTime.TimeOfDay < timeEnd.Subtract(new TimeSpan(24, 0, 0)))
                    {
                        timeStart = timeStart.Subtract(new TimeSpan(24, 0, 0));
                        timeEnd = timeEnd.Subtract(new TimeSpan(24, 0, 0));
                    }
                    // After the shifts above, timeStart <= timeEnd always holds, so only this
                    // branch runs. The tariff matches when the time billed up to falls inside
                    // [start, end) on its date.
                    if (timeStart <= timeEnd)
                    {
                        var start = localTime.Date + timeStart;
                        var end = localTime.Date + timeEnd;
                        if (!(localTime >= start && localTime < end))
                            continue;
                    }
                    else
                    {
                        var start = localTime.Date + timeStart;
                        var end = localTime.Date.AddDays(1) + timeEnd;
                        if (!(localTime >= start || localTime < end))
                            continue;
                    }
                    // Minutes from the time billed up to the end of this tariff. For example, a
                    // start at 21:30 against a tariff ending at 23:00 gives 90.
                    var tempQuantity = Convert.ToInt64(timeEnd.Subtract(localTime.TimeOfDay).TotalMinutes);
                    // The minutes billed on this tariff: the whole remainder when it fits,
                    // otherwise the room up to the tariff's end. In the example, A bills 60 of
                    // 150, then B bills the 90 left because 90 - 480 <= 0.
                    var beta = quantity - tempQuantity <= 0 ? quantity : tempQuantity;
                    // In the example, 150 becomes 90 after A and -390 after B, which stops the
                    // loop at its next check and skips the leftover block below.
                    quantity = quantity - tempQuantity;
                    // Moves the billed-up-to time to the tariff's end. An end past 24:00 rolls
                    // into the next day, so date + 26:00 means 02:00 the next day.
                    localTime = localTime.Date + timeEnd;
                    // The first tariff that matches overwrites the open rate row. Every later one
                    // adds a new row through AddOrderDetail, which also appends it to Positions.
                    if (oldOrderDetailsID > 0)
                    {
                        if (!UpdateOrderDetail(oldOrderDetailsID, beta, oldStatus, currentOp, rate))
                            return false;
                        oldOrderDetailsID = 0;
                    }
                    else if (!AddOrderDetail(beta, oldStatus, currentOp, rate))
                        return false;
                }

                // Minutes not covered by any tariff are billed with a null tariff, so at
                // op.PriceOut with an off-tariff note. If no tariff matched at all, the existing
                // row is overwritten with the whole duration.
                if (quantity > 0)
                    if (oldOrderDetailsID > 0)
                    {
                        if (!UpdateOrderDetail(oldOrderDetailsID, quantity, oldStatus, currentOp, null))
                            return false;
                        oldOrderDetailsID = 0;
                    }
                    else if (!AddOrderDetail(quantity, oldStatus, currentOp, null))
                        return false;

                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.AddUpdateWithRate]");
                return false;
            }
        }

        /// <summary>
        /// Bills a finished game as a single row. Its early exit is the exact opposite of
        /// AddUpdateWithRate's, so when UpdateStatusOrder calls both, only one of them does work:
        /// this one when rate mode is off or the game was prepaid.
        /// </summary>
        private bool AddUpdateWithoutRate(int oldStatus)
        {
            try
            {
                if (CurrentSettings_v2.AtGameRateMode && oldStatus != (int) EOrderStatus.UsedPrepaidPlay)
                    return true;
                var currentOp = Positions.FirstOrDefault(p => p.Good.TypeID == (int)EGoodType.Rate && p.Status == 1);
                if (currentOp == null)
                    return false;
                var toDateTime = DateTime.Now;
                // A prepaid game keeps the quantity already on the position. Otherwise the elapsed
                // minutes are used; this expression is a double because its other branch is
                // promoted to double.
                var quantity = currentOp.Good.Property.RatePrepayment
                    ? Convert.ToInt64(currentOp.Quantity)
                    : toDateTime.Subtract(FromDateTime).TotalMinutes;
                var orderDetail = new OrderDetails(currentOp.ID, (int) EOrderStatus.Close)
                {
                    Price = currentOp.PriceOut,
                    Quantity = Convert.ToInt64(quantity) <= 0 ? 1 : Convert.ToInt64(quantity),
                    Note =
                        $"{FromDateTime:dd MMMM HH:mm} - {toDateTime:dd MMMM HH:mm}"
                };
                if (!orderDetail.Update())
                {
                    Status = oldStatus;
                    return false;
                }

                // Copies quantity, names, note and status back into the position; the price was
                // not changed, so it is not copied.
                currentOp.Quantity = orderDetail.Quantity;
                currentOp.DisplayName = string.IsNullOrWhiteSpace(orderDetail.Note)
                    ? currentOp.Good.DisplayName
                    : currentOp.Good.DisplayName + " (" + orderDetail.Note + ")";
                currentOp.PrintName = string.IsNullOrWhiteSpace(orderDetail.Note)
                    ? currentOp.Good.PrintName
                    : currentOp.Good.PrintName + " (" + orderDetail.Note + ")";
                currentOp.Note = orderDetail.Note;
                currentOp.Status = orderDetail.Status;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.AddUpdateWithoutRate]");
                return false;
            }
        }

        #endregion

        #endregion

        #region BaseMethods

        /// <summary>
        /// Reads the stored status and paid flag of one order straight from the database. When the
        /// row is missing or the query fails it returns false, with status -1 and isPaid false.
        /// </summary>
        public static bool TryReadHeader(int orderId, out int status, out bool isPaid)
        {
            status = -1;
            isPaid = false;

            try
            {
                // The two query forms differ in identifier case and parameter prefix (:ID against
                // @ID), while AddParameter is always given the bare name. The same pattern runs
                // through every query below.
                var query = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                    ? "SELECT status, ispaid FROM orders WHERE id = :ID"
                    : "SELECT Status, IsPaid FROM Orders WHERE ID = @ID";

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ID", orderId);

                    using (var reader = cmd.ExecuteReader())
                    {
                        // No matching row: the out values keep their -1 and false defaults.
                        if (!reader.Read()) return false;

                        status = Convert.ToInt32(reader.GetValue(0));
                        isPaid = Convert.ToBoolean(reader.GetValue(1));
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.TryReadHeader]");
                return false;
            }
        }

        /// <summary>
        /// Moves an order that the kitchen marked PreparingEnd back to Preparing after a new plain
        /// position is added. It decides from the stored status, not the in-memory one, so an order
        /// another station has already moved on is left alone.
        /// </summary>
        private void ReopenPreparedOrder()
        {
            // Защита от гонки: если заказ уже успели обработать (или он не в "Приготовлен") - выходим
            if (!TryReadHeader(ID, out var currentStatus, out var currentIsPaid)) return;
            if (currentStatus != (int)EOrderStatus.PreparingEnd) return;

            // Copies the stored values into memory before the status change, so that
            // UpdateStatusOrder takes PreparingEnd as the old status and writes back the stored
            // paid flag rather than a stale local one.
            IsPaid = currentIsPaid;
            Status = currentStatus;

            // The result is ignored; the position insert that called this has already succeeded
            // either way.
            UpdateStatusOrder((int)EOrderStatus.Preparing);
        }

        /// <summary>
        /// Changes the status in memory first, then saves it inside a transaction. beforeStatus
        /// lets a caller give the previous status when Status has already been changed; -1 means
        /// the current value. Ending a game in AtGame mode also bills the time played.
        /// </summary>
        public bool UpdateStatusOrder(int newStatus, int beforeStatus = -1)
        {
            var oldStatus = beforeStatus == -1 ? Status : beforeStatus;
            // Set before the write because UpdateStatusOrderBase reads Status when building its
            // statement; this also raises ChangeStatus right away.
            Status = newStatus;
            using (var trs = TransactionBuilder.CreateReadUncommitted())
            {
                if (!UpdateStatusOrderBase())
                {
                    // Puts the old status back when the write fails, which raises ChangeStatus a
                    // second time.
                    Status = oldStatus;
                    return false;
                }

                // Billing depends only on the old status being UsedPlay or UsedPrepaidPlay;
                // whatever the new status is, leaving a running game bills it.
                if (CurrentSettings_v2.FrontMode == (int) EFrontMode.AtGame &&
                    (oldStatus == (int) EOrderStatus.UsedPlay || oldStatus == (int) EOrderStatus.UsedPrepaidPlay))
                {
                    // A failed billing step returns before Complete, so the transaction is not
                    // completed and its status write is not committed.
                    if (!AddUpdateWithRate(oldStatus))
                        return false;
                    if (!AddUpdateWithoutRate(oldStatus))
                        return false;
                }

                // Reached only when the status write and any billing all succeeded.
                trs.Complete();
                return true;
            }
        }

        /// <summary>
        /// Обновляет контрагента в заказе.
        /// </summary>
        public bool UpdatePartnerOrder()
        {
            // Also returns false when the partner has not changed, because the UPDATE skips rows
            // that already hold that partner ID, so no row is affected.
            return UpdatePartnerOrderBase();
        }

        /// <summary>
        /// Закрытие заказа.
        /// </summary>
        public bool Update()
        {
            // Rewrites all editable header fields from memory; it returns false when no row has
            // this ID.
            return UpdateBase();
        }

        /// <summary>
        /// Saves one position and keeps Positions in step. A null order or operation counts as
        /// nothing to do and returns true. Marked goods are saved one row per mark, and unmarked
        /// goods as a single row, optionally followed by one row for each of their modifiers.
        /// </summary>
        public static bool AddUpdatePosition(Order order, Operation op, bool isAddModifier = false)
        {
            if (order == null || op == null)
                return true;

            // Zero means the position has never been saved; this is what decides below whether op
            // is appended to Positions.
            var oldId = op.ID;

            // двигаемся только по "чистым" позициям/маркам
            if (op.Marks != null)
            {
                foreach (var m in op.Marks)
                {
                    // Takes the first non-zero ID available: op's own ID, or else the row ID this
                    // mark already points to.
                    oldId = oldId > 0 ? oldId : m.OrderDetailId;
                    if (!order.InsertUpdatePositionBase(op, m))
                        return false;
                    // Adds op once, when the first mark row was just created for a position that
                    // was never stored; from then on oldId holds that row's ID.
                    if (oldId == 0 && m.OrderDetailId > 0)
                    {
                        // Example: a new position with two new marks. The first mark's insert
                        // gives ID 55, op is added and oldId becomes 55; the second mark is saved
                        // but op is not added again.
                        order.Positions.Add(op);
                        oldId = m.OrderDetailId;
                    }
                }
                return true;
            }

            // без марок
            if (!order.InsertUpdatePositionBase(op))
                return false;

            // Позиционные модификаторы - это Modifiers ТОЛЬКО этого op (не "общий список" и не чужие строки)
            if (op.Modifiers != null && op.Modifiers.Count > 0 && isAddModifier)
                foreach (var mod in op.Modifiers)
                {
                    // Modifier rows always take the INSERT path, so calling again with
                    // isAddModifier true adds another row for every modifier.
                    if (!order.InsertUpdatePositionBase(op, null, mod))
                        return false;
                }

            // Appends op only when this call gave it its first ID, so saving an existing position
            // again does not duplicate it in Positions.
            if (oldId == 0 && op.ID > 0)
                order.Positions.Add(op);

            return true;
        }

        /// <summary>
        /// In Shop mode, or with no order, there is nothing to store and true is returned.
        /// Otherwise the database is written first and the in-memory note changes only after that
        /// succeeds.
        /// </summary>
        public static bool UpdateNote(Order order, string note)
        {
            if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Shop)
                return true;

            if (order == null)
                return true;

            if (!order.UpdateNoteOrderBase(note))
                return false;

            order.Note = note;
            return true;
        }

        /// <summary>
        /// Same pattern as UpdateNote for the guest count: no-op in Shop mode or without an order,
        /// database first, then memory.
        /// </summary>
        public static bool UpdateGuests(Order order, byte guests)
        {
            if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Shop)
                return true;

            if (order == null)
                return true;

            if (!order.UpdateGuestsOrderBase(guests))
                return false;

            // Logged before the assignment below, so the message carries the old count and then
            // the new one, for example 2 then 4.
            ApplicationLog.AddRecord(
                string.Format(Lang.ИзмененоКоличествоГостейСНаВЗаказе, order.Guests, guests, order.DocNumber),
                ELogStatus.Information, "TeltaRex Commerce");
            order.Guests = guests;
            return true;
        }

        /// <summary>
        /// Drops the matching kitchen row from memory and deletes the detail row from the database.
        /// A null order returns true. Positions is not changed here.
        /// </summary>
        public static bool RemovePosition(Order order, Operation op)
        {
            if (order == null)
                return true;

            if (order.CookDetails != null)
                order.CookDetails.Remove(order.CookDetails.Where(x => x.ID == op.ID).FirstOrDefault());

            return order.RemovePositionBase(op);
        }

        /// <summary>
        /// Deletes all detail rows of the order. Shop mode returns true, but a null order returns
        /// false here, unlike the other helpers. It also returns false when the order had no rows.
        /// </summary>
        public static bool RemovePositions(Order order)
        {
            if (CurrentSettings_v2.FrontMode == (int)EFrontMode.Shop)
                return true;

            if (order == null)
                return false;

            return order.RemovePositionsBase();
        }

        #region Private methods

        /// <summary>
        /// Keeps only the entries that parse as integers and drops everything else, because the
        /// result is pasted into an SQL IN list. Example: " 1, x,3" gives "1,3".
        /// </summary>
        private static string ToStatusList(string status)
        {
            return string.Join(",", status.Split(',')
                .Select(s => int.TryParse(s.Trim(), out var value) ? value.ToString() : null)
                .Where(s => s != null));
        }

        /// <summary>
        /// Next document number for the object: the highest stored number plus one, so 42 after 41
        /// and 1 when the object has no orders. It returns 0 on error, which InsertOrderBase treats
        /// as failure.
        /// </summary>
        private int GetNextDocNumberBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT COALESCE(MAX(docnumber), 0) FROM orders WHERE objectid = :ObjectID";
                else
                    query = "SELECT ISNULL(MAX([DocNumber]), 0) FROM [Orders] WHERE [ObjectID] = @ObjectID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", Object.ID);
                    return (int)cmd.ExecuteScalar() + 1;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetNextDocNumberBase]");
                return 0;
            }
        }

        /// <summary>
        /// Next short number. In by-date mode it is today's highest plus one, so it restarts at 1
        /// each day. Otherwise it takes the newest order's number and wraps to 0 once that reaches
        /// MaxSecondNumber. With a maximum of 99, 57 gives 58 and 99 gives 1.
        /// </summary>
        private int GetNextSecondNumberBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = CurrentSettings_v2.IsNewSecondNumberByDate
                        ? "SELECT COALESCE(MAX(secondnumber), 0) AS secondnumber FROM orders WHERE objectid = :ObjectID AND createddatetime::date = CURRENT_DATE"
                        : $@"SELECT COALESCE(CASE WHEN MAX(Ord.tempnumber) >= {CurrentSettings_v2.MaxSecondNumber} 
                                THEN 0 ELSE MAX(Ord.tempnumber) END, 0) AS secondnumber FROM (SELECT secondnumber AS tempnumber FROM orders WHERE objectid = :ObjectID ORDER BY createddatetime DESC LIMIT 1) Ord";
                else
                    query = CurrentSettings_v2.IsNewSecondNumberByDate
                        ? "SELECT ISNULL(MAX([SecondNumber]), 0) AS [SecondNumber] FROM [Orders] WHERE [ObjectID] = @ObjectID AND CAST([CreatedDateTime] AS DATE) = CAST(GETDATE() AS DATE)"
                        : $@"SELECT ISNULL((CASE WHEN MAX(Ord.[TempNumber]) >= {CurrentSettings_v2.MaxSecondNumber} 
                                THEN 0 ELSE MAX(Ord.[TempNumber]) END), 0) [SecondNumber] FROM (SELECT TOP 1 ISNULL([SecondNumber], 0) AS [TempNumber] FROM [Orders] WHERE[ObjectID] = @ObjectID ORDER BY[CreatedDateTime] DESC) Ord";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", Object.ID);
                    return (int)cmd.ExecuteScalar() + 1;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetNextSecondNumberBase]");
                return 0;
            }
        }

        /// <summary>
        /// Reads the order headers for the object and day, with Total computed in SQL as the sum of
        /// quantity times price of the order's detail rows. Rows are appended to the caller's list.
        /// It returns false when there are no rows or the query fails.
        /// </summary>
        private static bool GetOrdersBase(OperationData opData, BindingList<Order> orders, string status)
        {
            try
            {
                var query = string.Empty;
                // An empty status means no status filter; otherwise the list is cleaned by
                // ToStatusList before it is pasted in.
                var filterStatus = string.IsNullOrWhiteSpace(status) ? string.Empty : "AND ord.status IN (" + ToStatusList(status) + ")";
                var filterDate = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // In Shop and OnDelivery modes an order is listed when its window, from
                    // fromdatetime to todatetime (each falling back to createddatetime), covers
                    // the chosen day. In Restaurant mode with DeliveryWork, table orders in
                    // statuses other than 0 and 5 always appear, those in 0 or 5 only on their
                    // creation day, and orders without a table go by their window. Other modes get
                    // no date filter.
                    switch ((EFrontMode)CurrentSettings_v2.FrontMode)
                    {
                        case EFrontMode.Shop:
                        case EFrontMode.OnDelivery:
                            filterDate =
                                "AND DATE_PART('day', :DeliveryDateTime - COALESCE(ord.fromdatetime, createddatetime)) >= 0 AND DATE_PART('day', CAST(COALESCE(ord.todatetime, ord.createddatetime) AS date) - :DeliveryDateTime) >= 0";
                            break;
                        case EFrontMode.Restaurant:
                            if (Configuration_v2.GetBool("DeliveryWork", true))
                                filterDate =
                                    "AND ((ord.tableid != 0 AND ord.status NOT IN (0,5)) OR (ord.tableid != 0 AND DATE_PART('day', :DeliveryDateTime - CAST(createddatetime AS date)) = 0 AND ord.status IN (0,5)) OR (ord.tableid = 0 AND DATE_PART('day', :DeliveryDateTime - COALESCE(ord.fromdatetime, createddatetime)) >= 0 AND DATE_PART('day', CAST(COALESCE(ord.todatetime, ord.createddatetime) AS date) - :DeliveryDateTime) >= 0))";
                            break;
                    }

                    query =
                        "SELECT ord.id, ord.userid, ord.docnumber, COALESCE(ord.secondnumber, 0) AS secondnumber, ord.objectid, ord.tableid, ord.partnerid, ord.userid, ord.createddatetime, COALESCE(ord.fromdatetime, createddatetime) AS fromdatetime, COALESCE(ord.todatetime, ord.createddatetime) AS todatetime, ord.closeddatetime, ord.address, ord.guests, ord.note, ord.machinename, ord.status, ord.ispaid, COALESCE((SELECT SUM(quantity * price) FROM ordersdetails od WHERE od.orderid = ord.id), 0) AS total FROM orders ord WHERE ord.objectid = :ObjectID " +
                        filterStatus + " " + filterDate + " ORDER BY ord.createddatetime DESC";
                }
                else
                {
                    switch ((EFrontMode)CurrentSettings_v2.FrontMode)
                    {
                        case EFrontMode.Shop:
                        case EFrontMode.OnDelivery:
                            filterDate = "AND DATEDIFF(day, ISNULL(Ord.[FromDateTime], [CreatedDateTime]), @DeliveryDateTime) >= 0 " +
                                        "AND DATEDIFF(day, @DeliveryDateTime, ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime])) >= 0";
                            break;
                        case EFrontMode.Restaurant:
                            if (Configuration_v2.GetBool("DeliveryWork", true))
                                filterDate =
                                    "AND ((Ord.[TableID] != 0 AND Ord.[Status] NOT IN (0,5)) OR (Ord.[TableID] != 0 AND DATEDIFF(day, [CreatedDateTime], @DeliveryDateTime) = 0 " +
                                    "AND Ord.[Status] IN (0,5)) OR (Ord.[TableID] = 0 AND DATEDIFF(day, ISNULL(Ord.[FromDateTime], [CreatedDateTime]), @DeliveryDateTime) >= 0 " +
                                    "AND DATEDIFF(day, @DeliveryDateTime, ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime])) >= 0))";
                            break;
                    }

                    query =
                        "SELECT Ord.[ID], Ord.[UserID], Ord.[DocNumber], ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[ObjectID], Ord.[TableID], Ord.[PartnerID], " +
                        "Ord.[UserID], Ord.[CreatedDateTime], ISNULL(Ord.[FromDateTime], [CreatedDateTime]) AS [FromDateTime], ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime]) AS [ToDateTime], Ord.[ClosedDateTime], " +
                        "Ord.[Address], Ord.[Guests], Ord.[Note], Ord.[MachineName], Ord.[Status], Ord.[IsPaid], ISNULL((SELECT SUM([Quantity] * [Price]) FROM [OrdersDetails] OD WHERE OD.[OrderID] = Ord.[ID]), 0) AS [Total] " +
                        "FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID " + filterStatus + " " + filterDate + " ORDER BY Ord.[CreatedDateTime] DESC";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", opData.Object.ID);
                    // Only the date part is sent, so the day comparisons in the filter start at
                    // midnight of the chosen day.
                    cmd.AddParameter("DeliveryDateTime", opData.CurrentDateOrders.Date);
                    var reader = cmd.ExecuteReader();
                    // The first Read tells "no rows" apart from data; after it, the do-while loop
                    // processes the row already read before reading the next one.
                    if (!reader.Read())
                        return false;

                    // Column positions are looked up once and reused for every row.
                    var orderIDFieldNumber = reader.GetOrdinal("ID");
                    var userIDFieldNumber = reader.GetOrdinal("UserID");
                    var docNumberFieldNumber = reader.GetOrdinal("DocNumber");
                    var secondNumberFieldNumber = reader.GetOrdinal("SecondNumber");
                    var objectIDFieldNumber = reader.GetOrdinal("ObjectID");
                    var tableIDFieldNumber = reader.GetOrdinal("TableID");
                    var partnerIDFieldNumber = reader.GetOrdinal("PartnerID");
                    var addressFieldNumber = reader.GetOrdinal("Address");
                    var createdDateTimeFieldNumber = reader.GetOrdinal("CreatedDateTime");
                    var fromDateTimeFieldNumber = reader.GetOrdinal("FromDateTime");
                    var toDateTimeFieldNumber = reader.GetOrdinal("ToDateTime");
                    var closedDateTimeFieldNumber = reader.GetOrdinal("ClosedDateTime");
                    var guestsFieldNumber = reader.GetOrdinal("Guests");
                    var noteFieldNumber = reader.GetOrdinal("Note");
                    var machineNameFieldNumber = reader.GetOrdinal("MachineName");
                    var isPaidFieldNumber = reader.GetOrdinal("IsPaid");
                    var totalPaidFieldNumber = reader.GetOrdinal("Total");
                    var statusFieldNumber = reader.GetOrdinal("Status");

                    do
                    {
                        // The Partner, Object, User and Table objects made here carry only their
                        // IDs; GetOrders replaces them with cached objects afterwards.
                        var item = new Order
                        {
                            ID = reader.GetInt32(orderIDFieldNumber),
                            UserID = reader.GetInt32(userIDFieldNumber),
                            DocNumber = reader.GetInt32(docNumberFieldNumber),
                            SecondNumber = reader.GetInt32(secondNumberFieldNumber),
                            Partner = new Partner_v3 {ID = reader.GetInt32(partnerIDFieldNumber)},
                            Object = new Object_v3 {ID = reader.GetInt32(objectIDFieldNumber)},
                            User = new User_v3 {ID = reader.GetInt32(userIDFieldNumber)},
                            Table = new Table {ID = reader.GetInt32(tableIDFieldNumber)},
                            CreatedDateTime = reader.GetDateTime(createdDateTimeFieldNumber),
                            FromDateTime = reader.GetDateTime(fromDateTimeFieldNumber),
                            ToDateTime = reader.GetDateTime(toDateTimeFieldNumber),
                            ClosedDateTime = reader.GetDateTime(closedDateTimeFieldNumber),
                            Address = reader.GetString(addressFieldNumber),
                            Guests = reader.GetByte(guestsFieldNumber),
                            Note = reader.GetString(noteFieldNumber),
                            MachineName = reader.GetString(machineNameFieldNumber),
                            IsPaid = reader.GetBoolean(isPaidFieldNumber),
                            Total = reader.GetDecimal(totalPaidFieldNumber),
                            Status = reader.GetByte(statusFieldNumber)
                        };
                        orders.Add(item);
                    } while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetOrdersBase]");
                return false;
            }
        }

        /// <summary>
        /// Kitchen-monitor form of the header read, without Total. Cancelled and closed orders are
        /// always left out, and PreparingEnd orders are left out unless includePrepared is set.
        /// CookMonitorShowCountOrders chooses between a row limit and a date window.
        /// </summary>
        private bool GetOrdersBaseCookMonitor(OperationData opData, out BindingList<Order> orders, string status,
            bool includePrepared = false)
        {
            orders = new BindingList<Order>();
            try
            {
                var displayOrders = Configuration_v2.GetBool("DisplayOrders");
                var query = string.Empty;
                var filterDates = string.Empty;
                // PreparingEnd is added to an explicit status list only when there is one; with no
                // list, the NOT IN clause below is the only status filter.
                if (includePrepared && !string.IsNullOrWhiteSpace(status))
                    status = status + "," + ((int)EOrderStatus.PreparingEnd).ToString();
                var filterStatus = string.IsNullOrWhiteSpace(status) ? string.Empty : "AND ord.status IN (" + ToStatusList(status) + ")";
                filterStatus += includePrepared
                    ? $"AND ord.status NOT IN ({(int)EOrderStatus.Cancel}, {(int)EOrderStatus.Close})"
                    : $"AND ord.status NOT IN ({(int)EOrderStatus.Cancel}, {(int)EOrderStatus.Close},{(int)EOrderStatus.PreparingEnd} )";
                var orderQuery = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // A negative setting selects a date window, today or the last two days,
                    // without a row limit. The two EShowTimerOrders values are checked only in
                    // this negative branch.
                    if (CurrentSettings_v2.CookMonitorShowCountOrders < 0)
                    {
                        if (CurrentSettings_v2.CookMonitorShowCountOrders == (int)EShowTimerOrders.ShowTodayOnly)
                            filterDates = "AND CAST(createddatetime AS date) = CAST(NOW() AS date)";
                        if (CurrentSettings_v2.CookMonitorShowCountOrders == (int)EShowTimerOrders.ShowLast2Days)
                            filterDates = "AND CAST(createddatetime AS date) >= CAST(NOW() - INTERVAL '2 day' AS date)";
                    }

                    // A positive setting is a row count: LIMIT here and TOP for SQL Server. For
                    // example, 20 keeps the 20 newest orders. Zero gives neither a limit nor a
                    // date filter.
                    orderQuery = CurrentSettings_v2.CookMonitorShowCountOrders > 0
                        ? $"SELECT ord.id, ord.docnumber, COALESCE(ord.secondnumber, 0) AS secondnumber, ord.objectid, ord.tableid, ord.partnerid, ord.userid, " +
                          $"ord.createddatetime, COALESCE(ord.fromdatetime, createddatetime) AS fromdatetime, COALESCE(ord.todatetime, ord.createddatetime) AS todatetime, ord.closeddatetime, ord.address, ord.guests, ord.note, ord.machinename, ord.status, " +
                          $"ord.ispaid FROM orders ord WHERE ord.objectid = :ObjectID {filterStatus} {filterDates} ORDER BY ord.createddatetime DESC LIMIT {CurrentSettings_v2.CookMonitorShowCountOrders}"
                        : $"SELECT ord.id, ord.docnumber, COALESCE(ord.secondnumber, 0) AS secondnumber, ord.objectid, ord.tableid, ord.partnerid, ord.userid, " +
                          $"ord.createddatetime, COALESCE(ord.fromdatetime, createddatetime) AS fromdatetime, COALESCE(ord.todatetime, ord.createddatetime) AS todatetime, ord.closeddatetime, ord.address, ord.guests, ord.note, ord.machinename, ord.status, " +
                          $"ord.ispaid FROM orders ord WHERE ord.objectid = :ObjectID {filterStatus} {filterDates} ORDER BY ord.createddatetime DESC";
                }
                else
                {
                    if (CurrentSettings_v2.CookMonitorShowCountOrders < 0)
                    {
                        if (CurrentSettings_v2.CookMonitorShowCountOrders == (int)EShowTimerOrders.ShowTodayOnly)
                            filterDates = "ANd Cast(CreatedDateTime as date) = cast(GetDate() as date)";
                        if (CurrentSettings_v2.CookMonitorShowCountOrders == (int)EShowTimerOrders.ShowLast2Days)
                            filterDates = "AND Cast(CreatedDateTime as date) >= cast(DATEADD(day, -2, GETDATE()) as date)";
                    }
                    orderQuery = CurrentSettings_v2.CookMonitorShowCountOrders > 0
                        ? $"SELECT TOP {CurrentSettings_v2.CookMonitorShowCountOrders} Ord.[ID], Ord.[DocNumber], ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[ObjectID], Ord.[TableID], Ord.[PartnerID], Ord.[UserID], Ord.[CreatedDateTime], ISNULL(Ord.[FromDateTime], [CreatedDateTime]) AS [FromDateTime], ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime]) AS [ToDateTime], Ord.[ClosedDateTime], Ord.[Address], Ord.[Guests], Ord.[Note], Ord.[MachineName], " +
                          $"Ord.[Status], Ord.[IsPaid] FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID {filterStatus} {filterDates} ORDER BY Ord.[CreatedDateTime] DESC"
                        : "SELECT " + query + " Ord.[ID], Ord.[DocNumber], ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[ObjectID], Ord.[TableID], Ord.[PartnerID], Ord.[UserID], Ord.[CreatedDateTime], ISNULL(Ord.[FromDateTime], [CreatedDateTime]) AS [FromDateTime], ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime]) AS [ToDateTime], Ord.[ClosedDateTime], Ord.[Address], Ord.[Guests], Ord.[Note], Ord.[MachineName], " +
                          $"Ord.[Status], Ord.[IsPaid] FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID {filterStatus} {filterDates} ORDER BY Ord.[CreatedDateTime] DESC";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(orderQuery, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", opData.Object.ID);
                    cmd.AddParameter("DeliveryDateTime", opData.CurrentDateOrders.Date);
                    var reader = cmd.ExecuteReader();
                    if (!reader.Read())
                        return false;

                    var orderIDFieldNumber = reader.GetOrdinal("ID");
                    var docNumberFieldNumber = reader.GetOrdinal("DocNumber");
                    var secondNumberFieldNumber = reader.GetOrdinal("SecondNumber");
                    var objectIDFieldNumber = reader.GetOrdinal("ObjectID");
                    var tableIDFieldNumber = reader.GetOrdinal("TableID");
                    var partnerIDFieldNumber = reader.GetOrdinal("PartnerID");
                    var userIDFieldNumber = reader.GetOrdinal("UserID");
                    var addressFieldNumber = reader.GetOrdinal("Address");
                    var createdDateTimeFieldNumber = reader.GetOrdinal("CreatedDateTime");
                    var fromDateTimeFieldNumber = reader.GetOrdinal("FromDateTime");
                    var toDateTimeFieldNumber = reader.GetOrdinal("ToDateTime");
                    var closedDateTimeFieldNumber = reader.GetOrdinal("ClosedDateTime");
                    var guestsFieldNumber = reader.GetOrdinal("Guests");
                    var noteFieldNumber = reader.GetOrdinal("Note");
                    var machineNameFieldNumber = reader.GetOrdinal("MachineName");
                    var isPaidFieldNumber = reader.GetOrdinal("IsPaid");
                    var statusFieldNumber = reader.GetOrdinal("Status");

                    do
                    {
                        var item = new Order
                        {
                            ID = reader.GetInt32(orderIDFieldNumber),
                            DocNumber = reader.GetInt32(docNumberFieldNumber),
                            SecondNumber = reader.GetInt32(secondNumberFieldNumber),
                            Partner = new Partner_v3 { ID = reader.GetInt32(partnerIDFieldNumber) },
                            Object = new Object_v3 { ID = reader.GetInt32(objectIDFieldNumber) },
                            User = new User_v3 { ID = reader.GetInt32(userIDFieldNumber) },
                            Table = new Table { ID = reader.GetInt32(tableIDFieldNumber) },
                            CreatedDateTime = reader.GetDateTime(createdDateTimeFieldNumber),
                            FromDateTime = reader.GetDateTime(fromDateTimeFieldNumber),
                            ToDateTime = reader.GetDateTime(toDateTimeFieldNumber),
                            ClosedDateTime = reader.GetDateTime(closedDateTimeFieldNumber),
                            Address = reader.GetString(addressFieldNumber),
                            Guests = reader.GetByte(guestsFieldNumber),
                            Note = reader.GetString(noteFieldNumber),
                            MachineName = reader.GetString(machineNameFieldNumber),
                            IsPaid = reader.GetBoolean(isPaidFieldNumber),
                            Status = reader.GetByte(statusFieldNumber)
                        };
                        orders.Add(item);
                    } while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetOrdersBaseCookMonitor]");
                return false;
            }
        }

        /// <summary>
        /// Reads every open game order of the object, newest first and with no date filter. Open
        /// here means the statuses New, Used, UsedPlay, UsedPrepaidPlay and PreReceipt.
        /// </summary>
        private bool GetGameOrdersBase(OperationData opData, out BindingList<Order> orders)
        {
            orders = new BindingList<Order>();
            try
            {
                var filterStatus = $"AND ord.status IN ({(int)EOrderStatus.New}, {(int)EOrderStatus.Used}, {(int)EOrderStatus.UsedPlay}, {(int)EOrderStatus.UsedPrepaidPlay}, {(int)EOrderStatus.PreReceipt})";
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT ord.id, ord.docnumber, COALESCE(ord.secondnumber, 0) AS secondnumber, ord.objectid, " +
                        "ord.tableid, ord.partnerid, ord.userid, ord.createddatetime, COALESCE(ord.fromdatetime, ord.createddatetime) AS fromdatetime, " +
                        "COALESCE(ord.todatetime, ord.createddatetime) AS todatetime, ord.closeddatetime, ord.address, ord.guests, " +
                        "ord.note, ord.machinename, ord.status, ord.ispaid, COALESCE((SELECT SUM(quantity * price) FROM ordersdetails od" +
                        " WHERE od.orderid = ord.id), 0) AS total FROM orders ord WHERE ord.objectid = :ObjectID " +
                        filterStatus + " ORDER BY ord.createddatetime DESC";
                else
                    query =
                        "SELECT Ord.[ID], Ord.[DocNumber], ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[ObjectID], Ord.[TableID], Ord.[PartnerID], Ord.[UserID], Ord.[CreatedDateTime], ISNULL(Ord.[FromDateTime], [CreatedDateTime]) AS [FromDateTime], " +
                        $"ISNULL(Ord.[ToDateTime], Ord.[CreatedDateTime]) AS [ToDateTime], Ord.[ClosedDateTime], Ord.[Address], Ord.[Guests], Ord.[Note], Ord.[MachineName], Ord.[Status], Ord.[IsPaid], " +
                        $"ISNULL((SELECT SUM([Quantity] * [Price]) FROM [OrdersDetails] OD WHERE OD.[OrderID] = Ord.[ID]), 0) AS [Total] " +
                        $"FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID {filterStatus} ORDER BY Ord.[CreatedDateTime] DESC";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", opData.Object.ID);
                    var reader = cmd.ExecuteReader();
                    if (!reader.Read())
                        return false;

                    var orderIDFieldNumber = reader.GetOrdinal("ID");
                    var docNumberFieldNumber = reader.GetOrdinal("DocNumber");
                    var secondNumberFieldNumber = reader.GetOrdinal("SecondNumber");
                    var objectIDFieldNumber = reader.GetOrdinal("ObjectID");
                    var tableIDFieldNumber = reader.GetOrdinal("TableID");
                    var partnerIDFieldNumber = reader.GetOrdinal("PartnerID");
                    var userIDFieldNumber = reader.GetOrdinal("UserID");
                    var addressFieldNumber = reader.GetOrdinal("Address");
                    var createdDateTimeFieldNumber = reader.GetOrdinal("CreatedDateTime");
                    var fromDateTimeFieldNumber = reader.GetOrdinal("FromDateTime");
                    var toDateTimeFieldNumber = reader.GetOrdinal("ToDateTime");
                    var closedDateTimeFieldNumber = reader.GetOrdinal("ClosedDateTime");
                    var guestsFieldNumber = reader.GetOrdinal("Guests");
                    var noteFieldNumber = reader.GetOrdinal("Note");
                    var machineNameFieldNumber = reader.GetOrdinal("MachineName");
                    var isPaidFieldNumber = reader.GetOrdinal("IsPaid");
                    var totalPaidFieldNumber = reader.GetOrdinal("Total");
                    var statusFieldNumber = reader.GetOrdinal("Status");

                    do
                    {
                        var item = new Order
                        {
                            ID = reader.GetInt32(orderIDFieldNumber),
                            DocNumber = reader.GetInt32(docNumberFieldNumber),
                            SecondNumber = reader.GetInt32(secondNumberFieldNumber),
                            Partner = new Partner_v3 { ID = reader.GetInt32(partnerIDFieldNumber) },
                            Object = new Object_v3 { ID = reader.GetInt32(objectIDFieldNumber) },
                            User = new User_v3 { ID = reader.GetInt32(userIDFieldNumber) },
                            Table = new Table { ID = reader.GetInt32(tableIDFieldNumber) },
                            CreatedDateTime = reader.GetDateTime(createdDateTimeFieldNumber),
                            FromDateTime = reader.GetDateTime(fromDateTimeFieldNumber),
                            ToDateTime = reader.GetDateTime(toDateTimeFieldNumber),
                            ClosedDateTime = reader.GetDateTime(closedDateTimeFieldNumber),
                            Address = reader.GetString(addressFieldNumber),
                            Guests = reader.GetByte(guestsFieldNumber),
                            Note = reader.GetString(noteFieldNumber),
                            MachineName = reader.GetString(machineNameFieldNumber),
                            IsPaid = reader.GetBoolean(isPaidFieldNumber),
                            Total = reader.GetDecimal(totalPaidFieldNumber),
                            Status = reader.GetByte(statusFieldNumber)
                        };
                        orders.Add(item);
                    } while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetGameOrdersBase]");
                return false;
            }
        }

        /// <summary>
        /// Loads detail rows in ID order. Rows are split into modifiers and positions, mark rows of
        /// the same good are merged, and each modifier is attached to its parent. Positions is
        /// replaced only when at least one row exists.
        /// </summary>
        private bool GetOrderBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT od.id, od.referenceid, od.goodid, od.attributeid, od.mark, od.quantity, od.price, od.discount, od.note, od.status " +
                            "FROM orders o, ordersdetails od WHERE o.id = od.orderid AND o.id = :OrderID ORDER BY od.id";
                else
                    query = "SELECT OD.[ID], OD.[ReferenceID], OD.[GoodID], OD.[AttributeID], OD.[Mark], OD.[Quantity], OD.[Price], OD.[Discount], OD.[Note], OD.[Status] " +
                            "FROM [Orders] O, [OrdersDetails] OD WHERE O.[ID] = OD.[OrderID] AND O.[ID] = @OrderID ORDER BY OD.[ID]";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    var reader = cmd.ExecuteReader();
                    if (!reader.Read())
                        return true;

                    var idFieldNumber = reader.GetOrdinal("ID");
                    var refIDFieldNumber = reader.GetOrdinal("ReferenceID");
                    var goodIDFieldNumber = reader.GetOrdinal("GoodID");
                    var attributeIDFieldNumber = reader.GetOrdinal("AttributeID");
                    var markFieldNumber = reader.GetOrdinal("Mark");
                    var quantityFieldNumber = reader.GetOrdinal("Quantity");
                    var priceFieldNumber = reader.GetOrdinal("Price");
                    var discountFieldNumber = reader.GetOrdinal("Discount");
                    var noteFieldNumber = reader.GetOrdinal("Note");
                    var statusFieldNumber = reader.GetOrdinal("Status");

                    var positions = new List<Operation>();
                    var modifiers = new List<Item>();

                    do
                    {
                        // The reference ID is read first because it decides, with the mark, what
                        // kind of row this is.
                        var refItemId = reader.GetInt32(refIDFieldNumber);
                        var mark = reader.GetString(markFieldNumber);

                        // СНАЧАЛА определяем модификаторы (у них ref != 0 и mark пустой)
                        if (refItemId != 0 && string.IsNullOrWhiteSpace(mark))
                        {
                            var mod = new Item
                            {
                                ID = refItemId,
                                Good = Good_v3.Get(reader.GetInt32(goodIDFieldNumber)),
                                Quantity = reader.GetDecimal(quantityFieldNumber)
                            };
                            // A modifier's price comes from its good's current PriceOut, not from
                            // the price stored on the row.
                            mod.PriceOut = mod.Good.PriceOut;
                            modifiers.Add(mod);
                            // In a do-while, continue jumps to the while condition, so the next
                            // row is still read.
                            continue;
                        }

                        // иначе это обычная позиция / марка
                        var op = new Operation
                        {
                            ID = reader.GetInt32(idFieldNumber),
                            Good = Good_v3.Get(reader.GetInt32(goodIDFieldNumber)),
                            AttributeID = reader.GetInt32(attributeIDFieldNumber),
                            Quantity = reader.GetDecimal(quantityFieldNumber),
                            PriceOut = reader.GetDecimal(priceFieldNumber),
                            Discount = reader.GetDecimal(discountFieldNumber),
                            Note = reader.GetString(noteFieldNumber),
                            Status = reader.GetInt32(statusFieldNumber)
                        };

                        // если есть марка - агрегируем в один op
                        if (!AddMarkOrder(positions, op, mark))
                            positions.Add(op);
                    } while (reader.Read());

                    // привязать позиционные модификаторы (RefID == op.ID)
                    foreach (var position in positions)
                    {
                        // A modifier's Item.ID holds its parent's row ID, copied from ReferenceID
                        // above, so this match attaches modifiers to the position whose row they
                        // reference.
                        var list = modifiers.Where(m => m.ID == position.ID).ToList();
                        position.Modifiers = list.Count > 0 ? list : new List<Item>();
                    }

                    Positions = positions;
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GetOrderBase]");
                return false;
            }
        }

        /// <summary>
        /// Report of the total quantity of each good across orders in status New whose window
        /// covers the given day. The LEFT JOIN followed by WHERE ord.id IS NOT NULL keeps only
        /// details of those orders. Exceptions are not caught here and reach the caller.
        /// </summary>
        public static DataTable GetOrderGoods(int objectId, DateTime dateTime)
        {
            var mydataTable = new DataTable("Report");
            var query = string.Empty;
            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                query = $"SELECT od.goodid, g.displayname, SUM(od.quantity) AS quantity FROM ordersdetails od " +
                        $"LEFT JOIN (SELECT id FROM orders WHERE objectid = :ObjectID AND " +
                        $"(:DeliveryDateTime - CAST(COALESCE(fromdatetime, createddatetime) AS date)) >= INTERVAL '0 day' AND (:DeliveryDateTime - COALESCE(todatetime, createddatetime)) <= INTERVAL '0 day' " +
                        $"AND status = {(int)EOrderStatus.New}) AS ord ON ord.id = od.orderid " +
                        $"LEFT JOIN goods g ON g.id = od.goodid WHERE ord.id IS NOT NULL GROUP BY g.displayname, od.goodid ORDER BY g.displayname";
            else
                query = $"SELECT od.[GoodID], g.[DisplayName], SUM(od.[Quantity]) AS [Quantity] " +
                        $"FROM [OrdersDetails] od LEFT JOIN (SELECT [ID] FROM Orders WHERE [ObjectID] = @ObjectID AND " +
                        $"DATEDIFF(day, ISNULL([FromDateTime], [CreatedDateTime]), @DeliveryDateTime) >= 0 " +
                        $"AND DATEDIFF(day, @DeliveryDateTime, ISNULL([ToDateTime], [CreatedDateTime])) >= 0 " +
                        $"AND [Status] = {(int)EOrderStatus.New}) " +
                        $"AS ord ON ord.[ID] = od.[OrderID] LEFT JOIN Goods g ON g.ID = od.[GoodID] " +
                        $"WHERE ord.[ID] IS NOT NULL GROUP BY g.[DisplayName], od.[GoodID] ORDER BY g.[DisplayName]";
            using (var provider = new QueryProvider())
            using (var cmd = provider.CreateCommand(query, CommandType.Text))
            {
                cmd.AddParameter("ObjectID", objectId);
                cmd.AddParameter("DeliveryDateTime", dateTime.Date);
                // Fill hands back the table through its out parameter, replacing the empty table
                // created above.
                cmd.Fill(out mydataTable);
                return mydataTable;
            }
        }

        /// <summary>
        /// For one good, sums its quantities over the same set of New orders, grouped by each
        /// order's end time (todatetime, or createddatetime when null).
        /// </summary>
        public static DataTable GetOrderQuantityGroupByDate(int objectId, DateTime dateTime, int goodId)
        {
            var mydataTable = new DataTable("Report");
            var query = string.Empty;
            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                query = $"SELECT ord.todatetime, SUM(od.quantity) AS quantity FROM ordersdetails od " +
                        $"LEFT JOIN (SELECT id, COALESCE(todatetime, createddatetime) AS todatetime FROM orders WHERE objectid = :ObjectID AND " +
                        $"(:DeliveryDateTime - CAST(COALESCE(fromdatetime, createddatetime) AS date)) >= INTERVAL '0 day' AND " +
                        $"(:DeliveryDateTime - COALESCE(todatetime, createddatetime)) <= INTERVAL '0 day' AND status = {(int)EOrderStatus.New}) AS ord ON ord.id = od.orderid " +
                        $"WHERE ord.id IS NOT NULL AND od.goodid = :GoodID GROUP BY ord.todatetime";
            else
                query = $"SELECT ord.[ToDateTime], SUM(od.[Quantity]) AS [Quantity] " +
                        $"FROM [OrdersDetails] od LEFT JOIN (SELECT [ID], ISNULL([ToDateTime], [CreatedDateTime]) AS " +
                        $"[ToDateTime] FROM Orders WHERE [ObjectID] = @ObjectID AND DATEDIFF(day, ISNULL([FromDateTime], [CreatedDateTime]), @DeliveryDateTime) >= 0 " +
                        $"AND DATEDIFF(day, @DeliveryDateTime, ISNULL([ToDateTime], [CreatedDateTime])) >= 0 AND " +
                        $"[Status] = {(int)EOrderStatus.New}) AS ord ON ord.[ID] = od.[OrderID] WHERE ord.[ID] IS NOT NULL AND od.[GoodID] = @GoodID GROUP BY ord.[ToDateTime]";
            using (var provider = new QueryProvider())
            using (var cmd = provider.CreateCommand(query, CommandType.Text))
            {
                cmd.AddParameter("ObjectID", objectId);
                cmd.AddParameter("GoodID", goodId);
                cmd.AddParameter("DeliveryDateTime", dateTime.Date);
                cmd.Fill(out mydataTable);
                return mydataTable;
            }
        }

        /// <summary>
        /// Loads every detail row of the order with its good's display name for the kitchen view.
        /// Each row is stamped with this order's DocNumber, so DocNumber must be set before the
        /// call. No ORDER BY is given.
        /// </summary>
        private bool GetCookDetailsBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT od.id AS id, " +
                            "orderid, goodid, referenceid, displayname, quantity, " +
                            "od.status AS status, note, price, od.createddatetime AS createddatetime FROM ordersdetails od LEFT JOIN goods " +
                            "g ON g.id = od.goodid WHERE orderid = :OrderID";
                else
                    query = "SELECT od.id as ID, " +
                            "OrderID, GoodID, ReferenceID, DisplayName, Quantity, od.status as Status, Note, Price, od.CreatedDateTime as CreatedDateTime" +
                            " from ordersdetails od left join goods g on g.id = od.goodid where OrderId = @OrderID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    var reader = cmd.ExecuteReader();
                    if (!reader.Read())
                    {
                        // An order without rows gets an empty list rather than null, so callers
                        // such as RemovePosition can use it directly.
                        CookDetails = new TeltaRexBindingList<OrderDetails>();
                        return true;
                    }

                    var idFieldNumber = reader.GetOrdinal("ID");
                    var orderIDFieldNumber = reader.GetOrdinal("OrderID");
                    var goodIDFieldNumber = reader.GetOrdinal("GoodID");
                    var displayNameFieldNumber = reader.GetOrdinal("DisplayName");
                    var quantityFieldNumber = reader.GetOrdinal("Quantity");
                    var statusFieldNumber = reader.GetOrdinal("Status");
                    var noteFieldNumber = reader.GetOrdinal("Note");
                    var priceFieldNumber = reader.GetOrdinal("Price");
                    var refIDFieldNumber = reader.GetOrdinal("ReferenceID");
                    var createdDateTimeFieldNumber = reader.GetOrdinal("CreatedDateTime");

                    var orders = new TeltaRexBindingList<OrderDetails>();
                    do
                    {
                        var item = new OrderDetails
                        {
                            ID = reader.GetInt32(idFieldNumber),
                            OrderID = reader.GetInt32(orderIDFieldNumber),
                            GoodID = reader.GetInt32(goodIDFieldNumber),
                            DisplayName = reader.GetString(displayNameFieldNumber),
                            Quantity = reader.GetDecimal(quantityFieldNumber),
                            Status = reader.GetInt32(statusFieldNumber),
                            Note = reader.GetString(noteFieldNumber),
                            DocNumber = DocNumber,
                            Price = reader.GetDecimal(priceFieldNumber),
                            ReferenceID = reader.GetInt32(refIDFieldNumber),
                            CreatedDateTime = reader.GetDateTime(createdDateTimeFieldNumber)
                        };
                        orders.Add(item);
                    } while (reader.Read());

                    CookDetails = orders;
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetCookDetailsBase]");
                return false;
            }
        }

        /// <summary>
        /// Reads only SecondNumber and Status for orders in New, Preparing or PreparingEnd.
        /// MonitorShowCountOrders works the same way as the kitchen-monitor setting: positive
        /// values limit rows, negative values choose a date window.
        /// </summary>
        private static bool GetOrdersForMonitoringBase(BindingList<Order> orders, int objectId)
        {
            try
            {
                var filterStatus = $"AND ord.status IN ({(int)EOrderStatus.New}, {(int)EOrderStatus.Preparing}, {(int)EOrderStatus.PreparingEnd})";
                var orderQuery = string.Empty;
                var filterDates = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    if (CurrentSettings_v2.MonitorShowCountOrders < 0)
                    {
                        if (CurrentSettings_v2.MonitorShowCountOrders == (int)EShowTimerOrders.ShowTodayOnly)
                            filterDates = "AND CAST(createddatetime AS date) = CAST(NOW() AS date)";
                        if (CurrentSettings_v2.MonitorShowCountOrders == (int)EShowTimerOrders.ShowLast2Days)
                            filterDates = "AND CAST(createddatetime AS date) >= CAST(NOW() - INTERVAL '2 day' AS date)";
                    }

                    orderQuery = CurrentSettings_v2.MonitorShowCountOrders > 0
                        ? $"SELECT COALESCE(ord.secondnumber, 0) AS secondnumber, ord.status " +
                          $"FROM orders ord WHERE ord.objectid = :ObjectID {filterStatus} {filterDates} " +
                          $"ORDER BY ord.createddatetime DESC LIMIT {CurrentSettings_v2.MonitorShowCountOrders}"
                        : $"SELECT COALESCE(ord.secondnumber, 0) AS secondnumber, ord.status " +
                          $"FROM orders ord WHERE ord.objectid = :ObjectID {filterStatus} {filterDates} " +
                          $"ORDER BY ord.createddatetime DESC";
                }
                else
                {
                    if (CurrentSettings_v2.MonitorShowCountOrders < 0)
                    {
                        if (CurrentSettings_v2.MonitorShowCountOrders == (int)EShowTimerOrders.ShowTodayOnly)
                            filterDates = "ANd Cast(CreatedDateTime as date) = cast(GetDate() as date)";
                        if (CurrentSettings_v2.MonitorShowCountOrders == (int)EShowTimerOrders.ShowLast2Days)
                            filterDates = "AND Cast(CreatedDateTime as date) >= cast(DATEADD(day, -2, GETDATE()) as date)";
                    }
                    orderQuery = CurrentSettings_v2.MonitorShowCountOrders > 0
                        ? $"SELECT TOP {CurrentSettings_v2.MonitorShowCountOrders} ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[Status] " +
                          $"FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID {filterStatus} {filterDates} " +
                          $"ORDER BY Ord.[CreatedDateTime] DESC"
                        : $"SELECT ISNULL(Ord.[SecondNumber],0) AS [SecondNumber], Ord.[Status] " +
                          $"FROM [Orders] Ord WHERE Ord.[ObjectID] = @ObjectID {filterStatus} {filterDates} " +
                          $"ORDER BY Ord.[CreatedDateTime] DESC";
                }
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(orderQuery, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", objectId);
                    // The reader is disposed by this using block; the other header readers do not
                    // wrap theirs.
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                            return false;

                        var secondNumberFieldNumber = reader.GetOrdinal("SecondNumber");
                        var statusFieldNumber = reader.GetOrdinal("Status");
                        do
                        {
                            var item = new Order
                            {
                                SecondNumber = reader.GetInt32(secondNumberFieldNumber),
                                Status = reader.GetByte(statusFieldNumber)
                            };
                            orders.Add(item);
                        } while (reader.Read());
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.GetOrdersForMonitoringBase]");
                return false;
            }
        }

        /// <summary>
        /// Агрегирует заказ, если для позиции скан код без количества.
        /// </summary>
        private bool AddMarkOrder(List<Operation> positions, Operation op, string mark)
        {
            // No mark: returns false so the caller adds the row as an ordinary position.
            if (string.IsNullOrWhiteSpace(mark))
                return false;
            // Alcohol of the base good type keeps one position per mark; draft goods merge but add
            // their own quantity instead of counting one per mark.
            var isAlcohol = op.Good.Property.GoodSubType == EGoodSubType.Alсohol && op.Good.TypeID == (int)EGoodType.GoodBase;
            var isDraftBeer = op.Good.Property.GoodSubType == EGoodSubType.DraftNonAlcohol
                              || op.Good.Property.GoodSubType == EGoodSubType.DraftBeer;
            // The mark remembers its own detail row, so InsertUpdatePositionBase can later update
            // exactly that row.
            var itemMark = new ItemMark(op.Good.ID, mark)
            {
                OrderDetailId = op.ID
            };

            // For alcohol and draft goods the quantity travels with the mark; for other goods it
            // stays 0, which later saves 1 per mark row.
            if (isAlcohol || isDraftBeer)
                itemMark.Quantity = op.Quantity;
            // Merges into the first position of the same good, whether or not that position has
            // marks itself.
            var findOperation = positions.Find(f => f.Good?.ID == op.Good?.ID);
            if (findOperation == null || (op.Good.Property.GoodSubType == EGoodSubType.Alсohol
                                          && op.Good.TypeID == (int)EGoodType.GoodBase))
            {
                op.Marks = new List<ItemMark> {itemMark};
                return false;
            }

            if (findOperation.Marks == null)
                findOperation.Marks = new List<ItemMark>();
            // Example: three rows of one marked non-draft good give one position holding the first
            // row's quantity plus 2, with three marks.
            findOperation.Quantity += isDraftBeer ? op.Quantity : 1;
            findOperation.Marks.Add(itemMark);
            return true;
        }

        /// <summary>
        /// Assigns DocNumber and SecondNumber, inserts the header and takes the new ID from
        /// RETURNING id or SCOPE_IDENTITY(). It succeeds only when the ID is positive and needs
        /// Object, Table, Partner and User to be set.
        /// </summary>
        private bool InsertOrderBase()
        {
            try
            {
                DocNumber = GetNextDocNumberBase();
                // A zero DocNumber means the number lookup failed, so nothing is inserted.
                if (DocNumber == 0)
                    return false;
                SecondNumber = GetNextSecondNumberBase();
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query =
                        "INSERT INTO orders (docnumber, secondnumber, objectid, tableid, partnerid, userid, createddatetime, " +
                        "fromdatetime, todatetime, closeddatetime, address, guests, note, machinename, ispaid, status) VALUES (:DocNumber, :SecondNumber, :ObjectID, :TableID, :PartnerID, " +
                        ":UserID, :Created, :FromDateTime, :ToDateTime, :Closed, :Address, :Guests, :Note, :MachineName, :IsPaid, :Status) RETURNING id";
                else
                    query =
                        "INSERT INTO [Orders] ([DocNumber], [SecondNumber] ,[ObjectID], [TableID], [PartnerID], [UserID], [CreatedDateTime], " +
                        "[FromDateTime], [ToDateTime], [ClosedDateTime], [Address], [Guests], [Note], [MachineName], [IsPaid], [Status]) VALUES " +
                        "(@DocNumber, @SecondNumber, @ObjectID, @TableID, @PartnerID, @UserID, @Created, @FromDateTime, @ToDateTime, @Closed, @Address, @Guests, @Note, @MachineName, @IsPaid, @Status) SELECT SCOPE_IDENTITY()";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter(nameof(DocNumber), DocNumber);
                    cmd.AddParameter(nameof(SecondNumber), SecondNumber);
                    cmd.AddParameter("ObjectID", Object.ID);
                    cmd.AddParameter("TableID", Table.ID);
                    cmd.AddParameter("PartnerID", Partner.ID);
                    // The user ID is taken from User, not from the UserID property.
                    cmd.AddParameter(nameof(UserID), User.ID);
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        cmd.AddParameter("Created", CreatedDateTime);
                        cmd.AddParameter(nameof(FromDateTime), FromDateTime);
                        cmd.AddParameter(nameof(ToDateTime), ToDateTime);
                        cmd.AddParameter("Closed", ClosedDateTime);
                    }
                    else
                    {
                        // SQL Server receives dates as text in yyyy-MM-ddTHH:mm:ss form, which
                        // keeps whole seconds only; PostgreSQL receives DateTime values.
                        cmd.AddParameter("Created", CreatedDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                        cmd.AddParameter(nameof(FromDateTime), FromDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                        cmd.AddParameter(nameof(ToDateTime), ToDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                        cmd.AddParameter("Closed", ClosedDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                    }

                    cmd.AddParameter(nameof(Address), Address);
                    cmd.AddParameter(nameof(Guests), Guests);
                    cmd.AddParameter(nameof(Note), Note);
                    cmd.AddParameter(nameof(MachineName), MachineName);
                    cmd.AddParameter(nameof(IsPaid), IsPaid);
                    cmd.AddParameter(nameof(Status), Status);
                    ID = cmd.ExecuteScalar().ToInt();
                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.InsertOrderBase");
                return false;
            }
        }

        /// <summary>
        /// Rewrites partner, time window, close time, address, guests, note, status and paid flag
        /// from memory; document numbers, table and user are not touched.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                var query = string.Empty;
                // Both branches rewrite the whole header.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query =
                        "UPDATE orders SET partnerid = :PartnerID, fromdatetime = :FromDateTime, todatetime = :ToDateTime, closeddatetime = :ClosedDateTime, address = :Address, guests = :Guests, note = :Note, status = :Status, ispaid = :IsPaid WHERE id = :OrderID";
                else
                    query =
                        "UPDATE [Orders] SET [PartnerID] = @PartnerID, [FromDateTime] = @FromDateTime, [ToDateTime] = @ToDateTime, [ClosedDateTime] = @ClosedDateTime, [Address] = @Address, [Guests] = @Guests, [Note] = @Note, [Status] = @Status, [IsPaid] = @IsPaid WHERE [ID] = @OrderID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter("PartnerID", Partner.ID);
                    cmd.AddParameter(nameof(FromDateTime), FromDateTime);
                    cmd.AddParameter(nameof(ToDateTime), ToDateTime);
                    cmd.AddParameter(nameof(ClosedDateTime), ClosedDateTime);
                    cmd.AddParameter(nameof(Address), Address);
                    cmd.AddParameter(nameof(Status), Status);
                    cmd.AddParameter(nameof(Guests), Guests);
                    cmd.AddParameter(nameof(Note), Note);
                    cmd.AddParameter(nameof(IsPaid), IsPaid);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.UpdateBase");
                return false;
            }
        }

        /// <summary>
        /// Changes only the partner, and only when it differs from the stored one.
        /// </summary>
        private bool UpdatePartnerOrderBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE orders SET partnerid = :PartnerID WHERE id = :OrderID AND partnerid != :PartnerID";
                else
                    query =
                        "UPDATE [Orders] SET [PartnerID] = @PartnerID WHERE [ID] = @OrderID AND [PartnerID] != @PartnerID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter("PartnerID", Partner.ID);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.UpdatePartnerOrderBase");
                return false;
            }
        }

        /// <summary>
        /// Saves Status and IsPaid; Close and Cancel also stamp closeddatetime with the current
        /// time. The Closed parameter is added in every case, even when the statement does not use
        /// it.
        /// </summary>
        private bool UpdateStatusOrderBase()
        {
            try
            {
                var now = DateTime.Now;
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = Status == (int) EOrderStatus.Close || Status == (int) EOrderStatus.Cancel
                        ? $"UPDATE orders SET status = :Status, closeddatetime = :Closed, ispaid = :IsPaid WHERE id = :OrderID"
                        : $"UPDATE orders SET status = :Status, ispaid = :IsPaid WHERE id = :OrderID";
                else
                    query = Status == (int) EOrderStatus.Close || Status == (int) EOrderStatus.Cancel
                        ? $"UPDATE [Orders] SET [Status] = @Status, [ClosedDateTime] = @Closed, [IsPaid] = @IsPaid WHERE [ID] = @OrderID"
                        : $"UPDATE [Orders] SET [Status] = @Status, [IsPaid] = @IsPaid WHERE [ID] = @OrderID";

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter(nameof(Status), Status);
                    cmd.AddParameter("Closed", now);
                    cmd.AddParameter(nameof(IsPaid), IsPaid);
                    if (cmd.ExecuteNonQuery() == 0)
                        return false;
                    // After any successful write the in-memory close time becomes now, whatever
                    // the new status is.
                    ClosedDateTime = now;
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.UpdateStatusOrderBase");
                return false;
            }
        }

        /// <summary>
        /// Saves only the note; it returns false when no row has this ID.
        /// </summary>
        private bool UpdateNoteOrderBase(string note)
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE orders SET note = :Note WHERE id = :OrderID";
                else
                    query = "UPDATE [Orders] SET [Note] = @Note WHERE [ID] = @OrderID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter(nameof(Note), note);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.UpdateNoteOrderBase");
                return false;
            }
        }

        /// <summary>
        /// Saves only the guest count; it returns false when no row has this ID.
        /// </summary>
        private bool UpdateGuestsOrderBase(byte guests)
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE orders SET guests = :Guests WHERE id = :OrderID";
                else
                    query = "UPDATE [Orders] SET [Guests] = @Guests WHERE [ID] = @OrderID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter(nameof(Guests), guests);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.UpdateGuestsOrderBase");
                return false;
            }
        }

        /// <summary>
        /// Saves one detail row, trying an UPDATE first and inserting when no row matches. A mark
        /// row saves op's quantity when the mark carries one, otherwise 1. Modifiers are always
        /// inserted as child rows that reference op.
        /// </summary>
        private bool InsertUpdatePositionBase(Operation op, ItemMark itemMark = null, Item modifier = null)
        {
            try
            {
                var query = string.Empty;
                var note = op.Note ?? string.Empty;
                var quantity = op.Quantity;
                if (itemMark != null)
                {
                    if (itemMark.Quantity > 0)
                        quantity = op.Quantity;
                    else
                        quantity = 1;
                }

                using (var provider = new QueryProvider())
                {
                    // UPDATE (только обычная строка/марка)
                    if (modifier == null)
                    {
                        // The UPDATE must match ID, order, good, attribute and mark together, so
                        // an unsaved row with ID 0, or a changed good or attribute, updates
                        // nothing and falls through to the INSERT.
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            query =
                                $"UPDATE ordersdetails SET quantity = :Quantity, price = :Price, discount = :Discount, note = :Note, status = :Status WHERE id = :ID AND orderid = :OrderID AND " +
                                $"goodid = :GoodID AND attributeid = :AttributeID AND mark = :Mark";
                        else
                            query = $"UPDATE [OrdersDetails] SET [Quantity] = @Quantity, [Price] = @Price, [Discount] = @Discount, [Note] = @Note, [Status] = @Status WHERE [ID] = @ID AND [OrderID] = @OrderID " +
                                    $"AND [GoodID] = @GoodID AND [AttributeID] = @AttributeID AND [Mark] = @Mark";
                        using (var cmd = provider.CreateCommand(query, CommandType.Text))
                        {
                            // A mark row is addressed by the mark's own row ID, not by op.ID.
                            cmd.AddParameter("ID", itemMark == null ? op.ID : itemMark.OrderDetailId);
                            cmd.AddParameter("OrderID", ID);
                            cmd.AddParameter("GoodID", op.Good.ID);
                            cmd.AddParameter(nameof(op.AttributeID), op.AttributeID);
                            cmd.AddParameter("Mark", itemMark == null ? string.Empty : itemMark.Value);
                            cmd.AddParameter(nameof(op.Quantity), quantity);
                            cmd.AddParameter("Price", op.PriceOut);
                            cmd.AddParameter(nameof(op.Discount), op.Discount);
                            cmd.AddParameter(nameof(op.Note), note);
                            cmd.AddParameter(nameof(op.Status), op.Status);
                            if (cmd.ExecuteNonQuery() > 0)
                                return true;
                        }
                    }

                    // INSERT
                    // Важно: REF нужен только для модификаторов заказа
                    var refIdForDetails = 0;
                    var goodIdForInsert = op.Good.ID;
                    var attributeIdForInsert = op.AttributeID;
                    var priceForInsert = op.PriceOut;
                    var discountForInsert = op.Discount;

                    // A modifier row takes op's row ID as its reference, its own good and that
                    // good's price, with attribute 0, no discount and an empty note. It keeps op's
                    // status.
                    if (modifier != null)
                    {
                        refIdForDetails = op.ID;
                        goodIdForInsert = modifier.Good.ID;
                        attributeIdForInsert = 0;
                        quantity = modifier.Quantity;
                        priceForInsert = modifier.Good.PriceOut;
                        discountForInsert = 0m;
                        note = string.Empty;
                    }

                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        query =
                            "INSERT INTO ordersdetails (referenceid, orderid, goodid, attributeid, mark, quantity, price, discount, note, status, createddatetime) VALUES " +
                            "(:ReferenceID, :OrderID, :GoodID, :AttributeID, :Mark, :Quantity, :Price, :Discount, :Note, :Status, :CreatedDateTime) RETURNING id";
                    else
                        query =
                            "INSERT INTO [OrdersDetails] ([ReferenceID], [OrderID], [GoodID], [AttributeID], [Mark], [Quantity], [Price], [Discount], [Note], [Status], [CreatedDateTime]) VALUES " +
                            "(@ReferenceID, @OrderID, @GoodID, @AttributeID, @Mark, @Quantity, @Price, @Discount, @Note, @Status, @CreatedDateTime) SELECT SCOPE_IDENTITY()";

                    using (var cmd = provider.CreateCommand(query, CommandType.Text))
                    {
                        cmd.AddParameter("ReferenceID", refIdForDetails);
                        cmd.AddParameter("OrderID", ID);
                        cmd.AddParameter("GoodID", goodIdForInsert);
                        cmd.AddParameter(nameof(op.AttributeID), attributeIdForInsert);
                        cmd.AddParameter("Mark", itemMark == null ? string.Empty : itemMark.Value);
                        cmd.AddParameter(nameof(op.Quantity), quantity);
                        cmd.AddParameter("Price", priceForInsert);
                        cmd.AddParameter(nameof(op.Discount), discountForInsert);
                        cmd.AddParameter(nameof(op.Note), note);
                        cmd.AddParameter(nameof(op.Status), op.Status);

                        // The creation time is the moment of insert, sent as text to SQL Server
                        // and as a DateTime to PostgreSQL, as in InsertOrderBase.
                        var now = DateTime.Now;
                        cmd.AddParameter("CreatedDateTime",
                            CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                                ? (object)now
                                : now.ToString("yyyy-MM-ddTHH:mm:ss"));

                        var newId = cmd.ExecuteScalar().ToInt();

                        // Modifier inserts leave op.ID alone; plain and mark inserts give op the
                        // new row ID, and mark inserts also store it on the mark.
                        if (modifier == null)
                        {
                            if (itemMark == null)
                                op.ID = newId;
                            else
                            {
                                itemMark.OrderDetailId = newId;
                                op.ID = newId;
                            }
                        }

                        // Only a newly inserted plain position reopens a finished order; marks and
                        // modifiers do not.
                        if (newId > 0 && modifier == null && itemMark == null && refIdForDetails == 0)
                            ReopenPreparedOrder();

                        return newId > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.InsertUpdatePositionBase");
                return false;
            }
        }

        /// <summary>
        /// Deletes one detail row matched by ID, order, good and attribute; it returns false when
        /// nothing matched. Modifier rows that reference this row are not matched by this
        /// statement.
        /// </summary>
        private bool RemovePositionBase(Operation op)
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM ordersdetails WHERE id = :ID AND orderid = :OrderID AND " +
                            "goodid = :GoodID AND attributeid = :AttributeID";
                else
                    query = "DELETE FROM [OrdersDetails] WHERE [ID] = @ID AND [OrderID] = @OrderID AND " +
                            "[GoodID] = @GoodID AND [AttributeID] = @AttributeID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ID", op.ID);
                    cmd.AddParameter("OrderID", ID);
                    cmd.AddParameter("GoodID", op.Good.ID);
                    cmd.AddParameter(nameof(op.AttributeID), op.AttributeID);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Order.RemovePositionBase");
                return false;
            }
        }

        /// <summary>
        /// Deletes every detail row of this order; it returns false when the order had none.
        /// </summary>
        private bool RemovePositionsBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM ordersdetails WHERE orderid = :OrderID";
                else
                    query = "DELETE FROM [OrdersDetails] WHERE [OrderID] = @OrderID";
                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OrderID", ID);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Order.RemovePositionsBase]");
                return false;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// MemberwiseClone copies fields one by one, so the copy shares Positions, Payments,
        /// CookDetails, Partner, User, Table and Object with the source, and field-like events
        /// carry the same handlers.
        /// </summary>
        public object Clone()
        {
            return (Order) MemberwiseClone();
        }

        /// <summary>
        /// Handler type of RefreshOrder.
        /// </summary>
        public delegate void CommonEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Handler type of ChangeStatus; its OrderEventArgs carry the old and the new status.
        /// </summary>
        public delegate void OrderDataHandler(object sender, OrderEventArgs e);
    }
}
