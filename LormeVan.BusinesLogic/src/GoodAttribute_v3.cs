/*
 * Holds one characteristic of a good (value, unit, barcode, purchase and sale prices, expiry and
 * stock) and keeps its goodsattributes row in step with it, using PostgreSQL or SQL Server syntax
 * as CurrentSettings_v2.DatabaseType selects. GetAll loads every row into TeltaRexData.Attributes
 * and fills Quantity from store rows. The Prices getter builds one price per price group from
 * TeltaRexData.PriceGroups and TeltaRexData.Prices. Add and Update write the row first. Only if
 * Prices has been read on the same instance do they then save each group price through
 * Price_v3.ChangePrice and write both base price columns. Each database step logs its exception
 * and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dapper;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс характеристик товара
    /// </summary>
    public class GoodAttribute_v3
    {
        /// <summary>
        /// Backing field for Measure; it may hold null or blank, which the getter replaces with the
        /// literal "шт.".
        /// </summary>
        private string measure;
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Идентификатор товара
        /// </summary>
        public int GoodID { get; set; }
        /// <summary>
        /// Идентификатор товара (то же, что GoodID)
        /// </summary>
        public int GoodId => GoodID;
        /// <summary>
        /// Характеристика скрыта (удалена)
        /// </summary>
        public bool Hide => Status == EStatus.Removed;
        /// <summary>
        /// Значение атрибута
        /// </summary>
        [Display(Name = "Значение")]
        public string Value { get; set; }
        /// <summary>
        /// Единица измерения
        /// </summary>
        [Display(Name = "Единица измерения")]
        public string Measure { get => string.IsNullOrWhiteSpace(measure) ? "шт." : measure; set => measure = value; }
        /// <summary>
        /// Штрихкод
        /// </summary>
        [Display(Name = "Штрихкод")]
        public string Barcode { get; set; } = string.Empty;
        /// <summary>
        /// Приходная цена
        /// </summary>
        [Display(Name = "Приходная цена")]
        public decimal PriceIn { get; set; }
        /// <summary>
        /// Продажная цена
        /// </summary>
        [Display(Name = "Продажная цена")]
        public decimal PriceOut { get; set; }
        /// <summary>
        /// Идентификатор типа товара
        /// </summary>
        [Display(Name = "Тип")]
        public int TypeID { get; set; }
        /// <summary>
        /// Группировка
        /// </summary>
        [Display(Name = "Группировка")]
        public string Grouping { get; set; }
        /// <summary>
        /// Срок годности
        /// </summary>
        [Display(Name = "Срок годности")]
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// Изображение товара
        /// </summary>
        [Display(Name = "Изображение")]
        public byte[] ImageData { get; set; }
        /// <summary>
        /// Количество
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Полные данные об атрибуте
        /// </summary>
        public string Info => string.IsNullOrWhiteSpace(Value) ? 
            (string.IsNullOrWhiteSpace(Grouping) ? $"{ExpirationDate:dd.MM.yyyy}" : $"{Grouping} ({ExpirationDate:dd.MM.yyyy})") : 
            $"{Value}\n{Grouping} ({ExpirationDate:dd.MM.yyyy})";
        /// <summary>
        /// Количества с единицей измерения
        /// </summary>
        public string QuantityWithMeasure => $"{Quantity} {Measure}";

        /// <summary>
        /// Set only by the Prices getter. Add and Update treat null as "no prices to save", so
        /// prices are written only after Prices has been read on this instance.
        /// </summary>
        private List<Price_v3> prices;
        /// <summary>
        /// Цены
        /// </summary>
        [Display(Name = "Цены")]
        public List<Price_v3> Prices
        {
            // Builds one entry per price group that is not removed, taking values from the cached
            // price list in TeltaRexData.
            get
            {
                // The list is rebuilt on every read. Edits made to a returned list are saved only
                // if Add or Update runs before Prices is read again, because a new read replaces
                // this field.
                prices = new List<Price_v3>();

                // Removed price groups are skipped, so the result has one entry per remaining
                // group, in the order of TeltaRexData.PriceGroups.
                var priceGroups = TeltaRexData.PriceGroups.Where(pg => pg.Status != (byte)EStatus.Removed).ToArray();
                for (int i = 0; i < priceGroups.Length; i++)
                {
                    PriceGroup priceGroup = priceGroups[i];
                    // An attribute with ID 0 or GoodID 0 has no stored prices to look up, so each
                    // group gets an entry with only its name and group ID and a zero price.
                    if (ID == 0 || GoodID == 0)
                    {
                        prices.Add(new Price_v3()
                        {
                            Name = priceGroup.Name,
                            PriceGroupID = priceGroup.ID
                        });
                    }
                    else
                    {
                        // Looks up the cached price for this good, attribute and group; if the
                        // cache holds several matches, the first one wins.
                        var priceInBuffer = TeltaRexData.Prices.FirstOrDefault(p => p.GoodID == GoodID && p.AttributeID == ID && p.PriceGroupID == priceGroup.ID);
                        // No cached price: the entry carries the keys that a later ChangePrice
                        // needs, but ID and Price keep their defaults.
                        if (priceInBuffer == null)
                        {
                            prices.Add(new Price_v3()
                            {
                                GoodID = GoodID,
                                AttributeID = ID,
                                Name = priceGroup.Name,
                                PriceGroupID = priceGroup.ID
                            });
                        }
                        else
                        {
                            decimal price = priceInBuffer.Price;
                            // A zero cached price in the special purchase or sale group falls back
                            // to this attribute's own PriceIn or PriceOut. For example, a cached 0
                            // in the purchase group with PriceIn 120 gives 120, while a cached 95
                            // stays 95.
                            if (priceGroup.ID == (int)ESpecialPriceGroup.InPrice && price == decimal.Zero)
                            {
                                price = PriceIn;
                            }
                            else if (priceGroup.ID == (int)ESpecialPriceGroup.OutPrice && price == decimal.Zero)
                            {
                                price = PriceOut;
                            }

                            // The existing price row ID is kept so the entry refers to the stored
                            // price.
                            prices.Add(new Price_v3()
                            {
                                ID = priceInBuffer.ID,
                                GoodID = GoodID,
                                AttributeID = ID,
                                Name = priceGroup.Name,
                                PriceGroupID = priceGroup.ID,
                                Price = price
                            });
                        }
                    }
                }

                return prices;
            }
        }
        /// <summary>
        /// Статус записи
        /// </summary>
        public EStatus Status { get; set; }

        /// <summary>
        /// Получить остатки
        /// </summary>
        public static bool GetAll(List<GoodStore> stores = null)
        {
            // Loads every attribute into TeltaRexData.Attributes, adding up stock quantities when
            // store rows are available.
            return new GoodAttribute_v3().GetAllBase(stores);
        }

        /// <summary>
        /// Добавить характеристику
        /// </summary>
        public bool Add(string changedFrom = "Справочник")
        {
            // The insert comes first because it assigns ID, which the price writes below use as
            // the attribute key; if it fails, nothing else runs.
            if (!InsertBase()) return false;

            if (prices != null)
            {
                foreach (var price in prices)
                {
                    // Each group price is saved keyed by good, price group and this attribute's
                    // ID. ChangePrice's result is not checked, so a failed price save does not
                    // make Add return false.
                    Price_v3.ChangePrice(GoodID, price.Price, price.PriceGroupID, -1, price.Name, ID);
                }
                // The row was inserted with both price columns at 0, so these calls write the
                // current PriceIn and then PriceOut into it; their results are not checked either.
                UpdatePrice(false);
                UpdatePrice(true);
            }

            // changedFrom names the source of the change in the log text; its default is the
            // literal "Справочник".
            ApplicationLog.AddRecord($"[{changedFrom}] Создана новая характеристика [{Value}] к товару с ID: [{GoodID}]", ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Изменить характеристику
        /// </summary>
        public bool Update()
        {
            // Price writes run only after the update of the main columns succeeds.
            if (!UpdateBase()) return false;

            if (prices != null)
            {
                foreach (var price in prices)
                {
                    Price_v3.ChangePrice(GoodID, price.Price, price.PriceGroupID, -1, price.Name, ID);
                }
                // Both base price columns are rewritten from this instance's PriceIn and PriceOut,
                // so those must hold the intended values before Update is called.
                UpdatePrice(false);
                UpdatePrice(true);
            }

            return UpdateBase();
        }

        /// <summary>
        /// Обновляет цену товара в базе данных
        /// </summary>
        /// <param name="goodId">Идентификатор товара</param>
        /// <param name="price">Цена</param>
        /// <param name="isPriceOut">true - продажная цена, false - приходная цена</param>
        /// <returns>Статус операции</returns>
        public static bool UpdatePrice(int goodId, int attributeId, decimal price, bool isPriceOut = true)
        {
            // A temporary instance carries just the keys and the one price being written. The
            // other price stays 0 but is not written, because UpdatePriceBase sets a single
            // column.
            GoodAttribute_v3 goodAttribute = new GoodAttribute_v3()
            {
                ID = attributeId,
                GoodID = goodId,
            };
            if (isPriceOut)
            {
                goodAttribute.PriceOut = price;
            }
            else
            {
                goodAttribute.PriceIn = price;
            }

            return goodAttribute.UpdatePrice(isPriceOut);
        }

       /// <summary>
       /// Обновляет цену товара в базе данных
       /// </summary>
       /// <param name="isPriceOut">true - продажная цена, false - приходная цена</param>
       /// <returns>Статус операции</returns>
        public bool UpdatePrice(bool isPriceOut = true)
        {
            // isPriceOut selects the column: true writes PriceOut into price, false writes PriceIn
            // into pricein.
            return UpdatePriceBase(isPriceOut);
        }

        /// <summary>
        /// Удалить характеристику
        /// </summary>
        public bool Remove()
        {
            return RemoveBase();
        }

        #region Работа с базой данных

        /// <summary>
        /// Reads all attributes, stores them in TeltaRexData.Attributes and replaces each Quantity
        /// with the sum of matching store rows.
        /// </summary>
        private bool GetAllBase(List<GoodStore> stores)
        {
            try
            {
                // price is read as priceout so that Dapper maps it onto PriceOut by name. No
                // quantity column is selected, so Quantity starts at 0 and is set only by the
                // store join below.
                string queryString = "SELECT id, goodid, value, measure, barcode, pricein, price AS priceout, typeid, grouping, expirationdate " +
                                                 "FROM goodsattributes";

                using (var provider = new QueryProvider())
                {
                    // A commandTimeout of 0 removes the time limit on the query.
                    var attributes = provider.Connection.Query<GoodAttribute_v3>(queryString, commandTimeout: 0);

                    List<LormeVan.BusinesLogic.GoodStore> tempStores = null;
                    // Store rows passed in take precedence over the cached TeltaRexData.Store. An
                    // empty cache counts as no stores and leaves every Quantity at 0.
                    if (stores != null)
                    {
                        tempStores = stores;
                    }
                    else if (TeltaRexData.Store.Count > 0)
                    {
                        tempStores = TeltaRexData.Store;
                    }

                    if (tempStores != null)
                    {
                        // GroupJoin keeps every attribute, even one with no store rows, which gets
                        // the sum of an empty group, 0. For example, store rows of 3 and 2.5 for
                        // attribute ID 5 give it a Quantity of 5.5. The value is assigned on the
                        // loaded objects themselves.
                        attributes = attributes.GroupJoin(tempStores, d => d.ID, s => s.AttributeID,
                            (d, s) =>
                                {
                                    d.Quantity = s.Sum(x => x.Quantity);

                                    return d;
                                });
                    }

                    // ToList runs the join, so quantities are assigned here; the cache is replaced
                    // as a whole rather than merged.
                    TeltaRexData.Attributes = attributes.ToList();

                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodAttribute_v3.GetAllBase]");

                return false;
            }
        }

        /// <summary>
        /// Inserts the row and stores the generated key in ID: PostgreSQL returns it through
        /// RETURNING id, SQL Server through SELECT SCOPE_IDENTITY() in the same batch. Success
        /// means the converted key is positive.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "INSERT INTO goodsattributes (goodid, value, measure, barcode, expirationdate, grouping, pricein, price, typeid) " +
                                                     "VALUES (:GoodID, :ValueAttribute, :Measure, :Barcode, :ExpirationDate, :Grouping, :PriceIn, :Price, :TypeID) " +
                                                     "RETURNING id";
                }
                else
                {
                    queryString = "INSERT INTO [GoodsAttributes] ([GoodID], [Value], [Measure], [Barcode], [ExpirationDate], [Grouping], [PriceIn], [Price], [TypeID]) " +
                                                     "VALUES (@GoodID, @ValueAttribute, @Measure, @Barcode, @ExpirationDate, @Grouping, @PriceIn, @Price, @TypeID) " +
                                                     "SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, System.Data.CommandType.Text, 0))
                    {
                        command.AddParameter("GoodID", GoodID);
                        // Value is bound under the name ValueAttribute, which matches the
                        // placeholder in both statements.
                        command.AddParameter("ValueAttribute", Value);
                        // Measure goes through its getter, so a blank unit is stored as "шт.".
                        command.AddParameter("Measure", Measure);
                        command.AddParameter("Barcode", Barcode);
                        command.AddParameter("ExpirationDate", ExpirationDate);
                        command.AddParameter("Grouping", Grouping);
                        // Both prices are inserted as 0 whatever PriceIn and PriceOut hold; Add
                        // writes them afterwards only when Prices has been read.
                        command.AddParameter("PriceIn", 0);
                        command.AddParameter("Price", 0);
                        command.AddParameter("TypeID", TypeID);

                        ID = ConvertString.ToInt(command.ExecuteScalar());

                        return ID > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodAttribute_v3.InsertBase]");

                return false;
            }
        }

        /// <summary>
        /// Writes only the descriptive columns; prices and stock are left unchanged. The row must
        /// match both ID and GoodID, and the method returns true even when no row matched.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "UPDATE goodsattributes " +
                                                     "SET value = :ValueAttribute, measure = :Measure, barcode = :Barcode, expirationdate = :ExpirationDate, " +
                                                     "grouping = :Grouping, typeid = :TypeID " +
                                                     "WHERE id = :AttributeID AND goodid = :GoodID";
                }
                else
                {
                    queryString = "UPDATE [GoodsAttributes] " +
                                                     "SET [Value] = @ValueAttribute, [Measure] = @Measure, [Barcode] = @Barcode, [ExpirationDate] = @ExpirationDate, " +
                                                     "[Grouping] = @Grouping, [TypeID] = @TypeID " +
                                                     "WHERE [ID] = @AttributeID AND [GoodID] = @GoodID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, System.Data.CommandType.Text, 0))
                    {
                        command.AddParameter("AttributeID", ID);
                        command.AddParameter("GoodID", GoodID);
                        command.AddParameter("ValueAttribute", Value);
                        command.AddParameter("Measure", Measure);
                        command.AddParameter("Barcode", Barcode);
                        command.AddParameter("ExpirationDate", ExpirationDate);
                        command.AddParameter("Grouping", Grouping);
                        command.AddParameter("TypeID", TypeID);

                        command.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodAttribute_v3.UpdateBase]");

                return false;
            }
        }

        /// <summary>
        /// Writes a single price column in the row that matches ID and GoodID. Both price
        /// parameters are bound, but only the one named in the chosen statement is used; true means
        /// at least one row changed.
        /// </summary>
        private bool UpdatePriceBase(bool isPriceOut)
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = isPriceOut ? 
                        "UPDATE goodsattributes SET price = :Price WHERE id = :AttributeID AND goodid = :GoodID" :
                        "UPDATE goodsattributes SET pricein = :PriceIn WHERE id = :AttributeID AND goodid = :GoodID";
                }
                else
                {
                    queryString = isPriceOut ?
                        "UPDATE [GoodsAttributes] SET [Price] = @Price WHERE [ID] = @AttributeID AND [GoodID] = @GoodID" :
                        "UPDATE [GoodsAttributes] SET [PriceIn] = @PriceIn WHERE [ID] = @AttributeID AND [GoodID] = @GoodID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, System.Data.CommandType.Text, 0))
                    {
                        command.AddParameter("AttributeID", ID);
                        command.AddParameter("GoodID", GoodID);
                        command.AddParameter("PriceIn", PriceIn);
                        command.AddParameter("Price", PriceOut);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodAttribute_v3.UpdatePriceBase]");

                return false;
            }
        }

        /// <summary>
        /// Deletes the row that matches both ID and GoodID, returning false when no row matched or
        /// the delete failed. Prices and barcodes linked to the attribute are not touched here.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "DELETE FROM goodsattributes " +
                                                     "WHERE id = :ID AND goodid = :GoodID";
                }
                else
                {
                    queryString = "DELETE FROM [GoodsAttributes] " +
                                                     "WHERE [ID] = @ID AND [GoodID] = @GoodID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, System.Data.CommandType.Text, 0))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("GoodID", GoodID);
                        
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodAttribute_v3.RemoveBase]");
                
                return false;
            }
        }

        #endregion
    }
}
