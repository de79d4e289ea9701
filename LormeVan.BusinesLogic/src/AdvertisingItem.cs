/*
 * Represents one slide of an advertising campaign and stores it as a row of an AdvertisingItems
 * table, building SQL for PostgreSQL or SQL Server depending on CurrentSettings_v2.DatabaseType.
 * The static Get loads all slides of one advertising ID through GetBase and orders them by Sort.
 * AddUpdate, Add, Update and Remove each write one row through QueryProvider and report success as
 * a bool, and the database helpers catch and log exceptions instead of throwing. Read-only
 * properties turn the stored fields into display values: Data becomes a Bitmap when TypeData marks
 * an image, and GoodID with PriceGroupID become a product, a name and a formatted price looked up
 * in TeltaRexData and Good_v3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Элемент рекламы
    /// </summary>
    public class AdvertisingItem : INotifyPropertyChanged
    {
        #region Объявление и определение свойст класса, а также событий и методов

        /// <summary>
        /// Raised through RaisePropertyChanged, which only the Text and Status setters call, so
        /// bindings to the other properties get no change notice.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Zero means the slide is not stored yet: AddUpdate then inserts, and InsertBase replaces
        /// it with the generated key.
        /// </summary>
        public int ID { get; set; }
        public int AdvertisingID { get; set; }
        public int GoodID { get; set; }
        /// <summary>
        /// Defaults to 2 until set or loaded, and together with GoodID it selects the price that
        /// Price shows.
        /// </summary>
        public int PriceGroupID { get; set; } = 2;

        private string text = string.Empty;
        public string Text
        {
            get => text;
            set
            {
                text = value;
                RaisePropertyChanged("Text");
            }
        }

        /// <summary>
        /// Fallback font description. The getter also returns it whenever the stored value is null
        /// or blank, so FontText never reads as empty.
        /// </summary>
        private string fontText = "Century Gothic; 20,25pt; style=Bold";
        public string FontText
        {
            get => string.IsNullOrWhiteSpace(fontText) ? "Century Gothic; 20,25pt; style=Bold" : fontText;
            set { fontText = value; }
        }

        /// <summary>
        /// Image compares this byte with EAdData.Image.ToByte(); any other value makes Image return
        /// null.
        /// </summary>
        public byte TypeData { get; set; }
        /// <summary>
        /// Raw slide content loaded whole from the Data column. Null or a one-byte array counts as
        /// empty (see IsEmptyData).
        /// </summary>
        public byte[] Data { get; set; }
        public byte DisplayMode { get; set; }

        /// <summary>
        /// The default StartDate and EndDate span one whole day, from midnight to 23:59:59; loaded
        /// rows replace both with stored values.
        /// </summary>
        public DateTime StartDate { get; set; } = new DateTime(1900,1, 1, 0, 0, 0);
        public DateTime EndDate { get; set; } = new DateTime(1900,1, 1, 23, 59, 59);

        /// <summary>
        /// Get orders slides ascending by this byte; slides with equal values keep the order in
        /// which the reader returned them.
        /// </summary>
        public byte Sort { get; set; }

        /// <summary>
        /// Статус обозначает активности End слайда или нет (true - активирован, false - нет)
        /// По умолчанию слайд по состоянию активен
        /// </summary>
        private bool status = true;
        public bool Status
        {
            get => status;
            set
            {
                status = value;
                RaisePropertyChanged("Status");
            }
        }

        // Дополнительные свойства
        public Bitmap Image
        {
            get
            {
                // A one-byte Data counts as empty because InsertBase stores new byte[1] in place
                // of null, so a slide saved without content reads back with no image. Each access
                // decodes Data again and returns a separate Bitmap.
                if (IsEmptyData || TypeData != EAdData.Image.ToByte()) return null;
                // The stream stays open for the lifetime of the Bitmap, as GDI+ requires.
                MemoryStream stream = new MemoryStream(Data);
                return new Bitmap(stream);
            }
        }
        /// <summary>
        /// True = если отсутствуют данные рекламного блока, либо данные битые у рекламного блока
        /// </summary>
        public bool IsEmptyData => Data == null || Data?.Length == 1;
        /// <summary>
        /// Товар
        /// </summary>
        public Good_v3 Good
        {
            get
            {
                // GoodID 0 means the slide has no product. Otherwise Good_v3.Get runs on every
                // access; nothing is cached here.
                if (GoodID == 0) return null;
                return Good_v3.Get(GoodID, out var good) ? good : null;
            }
        }

        public string Price
        {
            get
            {
                // No product gives an empty price string rather than a zero amount.
                if (GoodID == 0) return string.Empty;
                
                // The price index is checked first. Only on a miss is TeltaRexData.Prices searched
                // linearly.
                if (TeltaRexData.PriceIndex.ContainsKey((GoodID, PriceGroupID)))
                {
                    // A stored price of 0 is shown as empty. A nonzero one uses "C2", the current
                    // culture's currency format with two decimals, e.g. 150 becomes 150 with two
                    // decimal places and the culture's currency symbol.
                    var currentPrice = TeltaRexData.PriceIndex[(GoodID, PriceGroupID)];
                    return currentPrice != 0 ? currentPrice.ToString("C2") : string.Empty;
                }
                // The row must match both PriceGroupID and GoodID; no match or a zero price gives
                // an empty string.
                var priceStruct = TeltaRexData.Prices.FirstOrDefault(p => p.PriceGroupID == PriceGroupID && p.GoodID == GoodID);
                return priceStruct != null && priceStruct.Price != 0 ? priceStruct.Price.ToString("C2") : string.Empty;
            }
        }

        /// <summary>
        /// Good is read twice here, so Good_v3.Get runs twice per access; with no product the name
        /// is empty.
        /// </summary>
        public string GoodName => Good != null ? Good.DisplayName : string.Empty;

        /// <summary>
        /// Создание нового сладйда для функции экономии памяти
        /// </summary>
        public AdvertisingItem() { }
        /// <summary>
        /// Создание нового сладйда
        /// </summary>
        public AdvertisingItem(int advertisingId)
        {
            // Only the parent campaign is set; ID stays 0, so the first AddUpdate inserts.
            AdvertisingID = advertisingId;
        }
        /// <summary>
        /// Выборка всех слайдов, присутствующих в процессе воспроизведения определённой рекламы
        /// </summary>
        public static bool Get(int advertisingId, out List<AdvertisingItem> items)
        {
            items = new List<AdvertisingItem>();
            // On false, items still holds any rows GetBase added before the error.
            if (!GetBase(advertisingId, items)) return false;
            // OrderBy is a stable sort, so equal Sort values keep their reader order.
            items = items.OrderBy(s => s.Sort).ToList();
            return true;
        }

        /// <summary>
        /// Добавление или обновление слайда слайдшоу
        /// </summary>
        public bool AddUpdate()
        {
            // Routes by ID: 0 inserts a new row, any other value updates the row with that key.
            return ID == 0 ? Add() : Update();
        }

        public bool Add()
        {
            // On success InsertBase has set ID to the new key, so a later AddUpdate on the same
            // object updates instead of inserting again.
            if (!InsertBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьДобавитьСлайдДляРекламнойКомпанииВБазу, ELogStatus.Warning, true);
                return false;
            }
            // The application log entry is written only after the row exists.
            ApplicationLog.Add(Lang.СозданСлайдДляРекламнойКомпании);
            return true;
        }

        public bool Update()
        {
            // Also false when no row has this ID, since UpdateBase requires at least one affected
            // row.
            if (!UpdateBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьОбновитьДанныеСлайдаВБазеДанных, ELogStatus.Warning, true);
                return false;
            }
            ApplicationLog.Add(Lang.РедакцияСлайдаРекламнойКомпании);
            return true;
        }

        public bool Remove()
        {
            // RemoveBase returns true whenever the delete command runs without an exception,
            // including when no row has this ID.
            if (!RemoveBase()) return false;
            // The object's fields still hold their values after the delete, so the text, product
            // name and product ID can be logged.
            ApplicationLog.Add(Lang.УдалёнСлайдСТекстомИТоваром, Text, GoodName, GoodID);
            return true;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Синхронизация с базой данных

        /// <summary>
        /// Выборка всех слайдов, присутствующих в процессе воспроизведения определённой рекламы
        /// </summary>
        private static bool GetBase(int advertisingId, List<AdvertisingItem> items)
        {
            try
            {
                string query;
                // PostgreSQL gets lowercase names and ':' parameters, SQL Server bracketed dbo
                // names and '@' parameters. AddParameter receives the bare name in both cases.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT id, advertisingid, goodid, pricegroupid, text, fonttext, typedata, data, displaymode, startdate, enddate, sort, status " +
                            "FROM advertisingitems " +
                            "WHERE advertisingid = :AdvertisingID";
                else
                    query = "SELECT [ID], [AdvertisingID], [GoodID], [PriceGroupID], [Text], [FontText], [TypeData], [Data], [DisplayMode], [StartDate], [EndDate]," +
                            "  [Sort], [Status] " +
                            "FROM [dbo].[AdvertisingItems] " +
                            "WHERE [AdvertisingID] = @AdvertisingID";
                
                // Using declarations dispose the provider and command when the try block exits, on
                // success or on an exception.
                using var provider = new QueryProvider();

                using var selectCommand = provider.CreateCommand(query);
                selectCommand.AddParameter("AdvertisingID", advertisingId);
                var reader = selectCommand.ExecuteReader();
                // An advertising ID with no slides returns true with an empty list, so the caller
                // can tell an empty campaign from a failure.
                if (!reader.Read()) return true;

                // Column ordinals are looked up once, after the first Read, and reused for every
                // row.
                var idOrdinal = reader.GetOrdinal("ID");
                var advertisingidOrdinal = reader.GetOrdinal("AdvertisingID");
                var goodidOrdinal = reader.GetOrdinal("GoodID");
                var pricegroupidOrdinal = reader.GetOrdinal("PriceGroupID");
                var textOrdinal = reader.GetOrdinal("Text");
                var fonttextOrdinal = reader.GetOrdinal("FontText");
                var typedataOrdinal = reader.GetOrdinal("TypeData");
                var dataOrdinal = reader.GetOrdinal("Data");
                var displaymodeOrdinal = reader.GetOrdinal("DisplayMode");
                var startdateOrdinal = reader.GetOrdinal("StartDate");
                var enddateOrdinal = reader.GetOrdinal("EndDate");
                var sortOrdinal = reader.GetOrdinal("Sort");
                var statusOrdinal = reader.GetOrdinal("Status");

                do
                {
                    // The initializer runs the Text and Status setters, but nothing can be
                    // subscribed to the new object yet. A blank FontText from the database still
                    // reads back as the default font.
                    var item = new AdvertisingItem
                    {
                        ID = reader.GetInt32(idOrdinal),
                        AdvertisingID = reader.GetInt32(advertisingidOrdinal),
                        GoodID = reader.GetInt32(goodidOrdinal),
                        PriceGroupID = reader.GetInt32(pricegroupidOrdinal),
                        Text = reader.GetString(textOrdinal),
                        FontText = reader.GetString(fonttextOrdinal),
                        TypeData = reader.GetByte(typedataOrdinal),
                        DisplayMode = reader.GetByte(displaymodeOrdinal),
                        StartDate = reader.GetDateTime(startdateOrdinal),
                        EndDate = reader.GetDateTime(enddateOrdinal),
                        Sort = reader.GetByte(sortOrdinal),
                        Status = reader.GetBoolean(statusOrdinal)
                    };


                    // The Data column is copied through a stream into a byte array, so item.Data
                    // keeps all bytes after the reader moves to the next row.
                    using var dataStream = reader.GetStreamSafe(dataOrdinal);
                    using MemoryStream ms = new MemoryStream();
                    dataStream.CopyTo(ms);
                    item.Data = ms.ToArray();
                    items.Add(item);
                } while (reader.Read());
                return true;
            }
            catch (Exception error)
            {
                // The method name goes into the log. Slides already added stay in items, and the
                // caller sees false.
                AppLogs.MessageLog(error, "Method [AdvertisingItem.GetBase]");
                return false;
            }
        }

        /// <summary>
        /// Добавляет новую запись в таблицу AdvertisingItems и возвращает ID добавленной записи
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string query;
                // The two dialects return the new key differently: PostgreSQL with RETURNING id,
                // SQL Server with SELECT SCOPE_IDENTITY() after the insert.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "INSERT INTO advertisingitems (advertisingid, goodid, pricegroupid, text, fonttext, typedata, data, displaymode, startdate, enddate, sort, status) " +
                            "VALUES (:AdvertisingID, :GoodID, :PriceGroupID, :Text, :FontText, :TypeData, :Data, :DisplayMode, :StartDate, :EndDate, :Sort, :Status) RETURNING id";
                else
                    query = "INSERT INTO [dbo].[AdvertisingItems] ([AdvertisingID], [GoodID], [PriceGroupID], [Text], [FontText], [TypeData], [Data], [DisplayMode], [StartDate], [EndDate], [Sort], [Status]) " +
                            "VALUES (@AdvertisingID, @GoodID, @PriceGroupID, @Text, @FontText, @TypeData, @Data, @DisplayMode, @StartDate, @EndDate, @Sort, @Status) " +
                            "SELECT SCOPE_IDENTITY()";

                using var provider = new QueryProvider();

                using var insertCommand = provider.CreateCommand(query);
                insertCommand.AddParameter("AdvertisingID", AdvertisingID);
                insertCommand.AddParameter("GoodID", GoodID);
                insertCommand.AddParameter("PriceGroupID", PriceGroupID);
                insertCommand.AddParameter("Text", Text);
                insertCommand.AddParameter("FontText", FontText);
                insertCommand.AddParameter("TypeData", TypeData);
                // Null content is stored as a one-byte array, which IsEmptyData later treats as
                // empty.
                insertCommand.AddParameter("Data", Data == null ? new byte[1] : Data);
                insertCommand.AddParameter("DisplayMode", DisplayMode);
                insertCommand.AddParameter("StartDate", StartDate);
                insertCommand.AddParameter("EndDate", EndDate);
                insertCommand.AddParameter("Sort", Sort);
                insertCommand.AddParameter("Status", Status);
                // The scalar key is converted with ToInt, and only a positive key counts as
                // success.
                ID = insertCommand.ExecuteScalar().ToInt();
                return ID > 0;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [AdvertisingItem.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Обновляет запись запись в таблице AdvertisingItems
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query;
                // AdvertisingID is not in the SET list, so Update never moves a slide to another
                // campaign; only its content fields change.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE advertisingitems SET goodid = :GoodID, pricegroupid = :PriceGroupID, text = :Text, fonttext = :FontText, typedata = :TypeData, data = :Data, displaymode = :DisplayMode, startdate = :StartDate, enddate = :EndDate, sort = :Sort, status = :Status " +
                            "WHERE id = :ID";
                else
                    query = "UPDATE [dbo].[AdvertisingItems] SET [GoodID] = @GoodID, [PriceGroupID] = @PriceGroupID, [Text] = @Text, [FontText] = @FontText, [TypeData] = @TypeData, [Data] = @Data, [DisplayMode] = @DisplayMode, [StartDate] = @StartDate, [EndDate] = @EndDate, [Sort] = @Sort, [Status] = @Status " +
                            "WHERE [ID] = @ID";

                using var provider = new QueryProvider();

                using var updateCommand = provider.CreateCommand(query);
                updateCommand.AddParameter("ID", ID);
                updateCommand.AddParameter("GoodID", GoodID);
                updateCommand.AddParameter("PriceGroupID", PriceGroupID);
                updateCommand.AddParameter("Text", Text);
                updateCommand.AddParameter("FontText", FontText);
                updateCommand.AddParameter("TypeData", TypeData);
                // Unlike InsertBase, Data is passed as it is, with no one-byte substitute for
                // null.
                updateCommand.AddParameter("Data", Data);
                updateCommand.AddParameter("DisplayMode", DisplayMode);
                updateCommand.AddParameter("StartDate", StartDate);
                updateCommand.AddParameter("EndDate", EndDate);
                updateCommand.AddParameter("Sort", Sort);
                updateCommand.AddParameter("Status", Status);
                // True only when a row with this ID was matched.
                return updateCommand.ExecuteNonQuery() > 0;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [AdvertisingItem.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Удаляет запись из таблицы AdvertisingItems
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM advertisingitems " +
                            "WHERE id = :ID";
                else
                    query = "DELETE FROM [dbo].[AdvertisingItems] " +
                            "WHERE [ID] = @ID";

                using var provider = new QueryProvider();
                using var command = provider.CreateCommand(query);
                command.AddParameter("ID", ID);
                // The affected-row count is ignored here, so any delete that does not throw counts
                // as success.
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [AdvertisingItem.RemoveBase]");
                return false;
            }
        }

        #endregion
    }
}
