/*
 * Represents one barcode of a good, with a unit and a ratio to the good's base unit, and raises
 * PropertyChanged from its editable setters so that bound views refresh. GetAll rebuilds the
 * shared TeltaRexData.Barcodes cache from the goodsbarcodes table. It also adds one in-memory
 * entry for each cached attribute that has its own barcode, so TeltaRexData.Attributes should be
 * loaded first. Add, Update and Remove each write goodsbarcodes rows, using PostgreSQL or SQL
 * Server syntax as configured; failures are logged and returned as false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Dapper;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс штрихкодов номенклатуры
    /// </summary>
    public class GoodBarcode : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter on each assignment, even when the new value equals the old one.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Уникальный идентификатор записи
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Идентификатор номенклатуры
        /// </summary>
        public int GoodID { get; set; }
        /// <summary>
        /// Идентификатор характеристики
        /// </summary>
        public int AttributeID { get; set; }

        private string barcode;
        /// <summary>
        /// Штрихкод
        /// </summary>
        public string Barcode { get => barcode; set { barcode = value; RaisePropertyChanged(nameof(Barcode)); } }

        /// <summary>
        /// Defaults to 1, meaning the barcode counts the base unit. Info shows Measure alone when
        /// Ratio is 1 and "Measure:Ratio" otherwise; for example "уп." with 12 gives "уп.:12".
        /// </summary>
        private decimal ratio = decimal.One;
        /// <summary>
        /// Коэффициент для количества относительно основной ЕИ
        /// </summary>
        public decimal Ratio { get => ratio; set { ratio = value; RaisePropertyChanged(nameof(Ratio)); } }

        /// <summary>
        /// The default unit is the literal "шт.". Unlike the attribute's Measure, a null or blank
        /// value set here is kept as it is.
        /// </summary>
        private string measure = "шт.";
        /// <summary>
        /// Единица измерения
        /// </summary>
        public string Measure { get => measure; set { measure = value; RaisePropertyChanged(nameof(Measure)); } }

        /// <summary>
        /// Подробное описание
        /// </summary>
        public string Info => Ratio == decimal.One ? Measure : $"{Measure}:{Ratio}";

        #region Методы поиска

        /// <summary>
        /// Получить все штрихкоды номенклатуры
        /// </summary>
        public static bool GetAll()
        {
            // If the read fails, the cache is left exactly as it was.
            if (!GetAllBase(out List<GoodBarcode> result)) return false;

            // Clearing first makes repeated calls replace the cache instead of adding duplicates.
            TeltaRexData.Barcodes.Clear();
            TeltaRexData.Barcodes.AddRange(result);
            // Attributes come from the cache filled by GoodAttribute_v3.GetAll; if that cache is
            // empty, only table barcodes are added.
            var attributesWithBarcodes = TeltaRexData.Attributes.Where(a => !string.IsNullOrWhiteSpace(a.Barcode)).ToList();
            for (int i = 0; i < attributesWithBarcodes.Count; i++)
            {
                // These entries keep ID 0 and Ratio 1 and copy the attribute's barcode and unit.
                // They exist only in memory and match no goodsbarcodes row, so Remove on them
                // deletes nothing.
                var newBarcode = new GoodBarcode()
                {
                    GoodID = attributesWithBarcodes[i].GoodID,
                    AttributeID = attributesWithBarcodes[i].ID,
                    Barcode = attributesWithBarcodes[i].Barcode,
                    Measure = attributesWithBarcodes[i].Measure,
                };
                TeltaRexData.Barcodes.Add(newBarcode);
            }

            return true;
        }

        #endregion

        #region Методы сохранения

        /// <summary>
        /// Добавить штрихкод
        /// </summary>
        public bool Add()
        {
            return InsertBase();
        }

        /// <summary>
        /// Сохранить элемент
        /// </summary>
        public bool Update(GoodBarcode original)
        {
            // Nothing changed compared with the original copy, so no database call is made and the
            // save counts as successful.
            if (original.Barcode == Barcode && original.Measure == Measure && original.Ratio == Ratio) return true;

            // The old barcode is passed because the row is found by good and barcode, not by ID.
            return UpdateBase(original.Barcode);
        }

        /// <summary>
        /// Удалить штрихкод
        /// </summary>
        public bool Remove()
        {
            return RemoveBase();
        }

        #endregion

        #region Работа с базой данных

        private static bool GetAllBase(out List<GoodBarcode> barcodes)
        {
            barcodes = new List<GoodBarcode>();

            try
            {
                // attributeid is not selected, so every barcode loaded from the table has
                // AttributeID 0.
                string queryString = "SELECT id, goodid, barcode, ratio, measure FROM goodsbarcodes";

                using (var provider = new QueryProvider())
                {
                    barcodes = provider.Connection.Query<GoodBarcode>(queryString, commandTimeout: 0).ToList();

                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodBarcode.GetAllBase]");

                return false;
            }
        }

        /// <summary>
        /// Inserts goodid, barcode, ratio and measure and stores the generated key in ID (RETURNING
        /// id on PostgreSQL, SCOPE_IDENTITY on SQL Server). AttributeID is not written.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "INSERT INTO goodsbarcodes (goodid, barcode, ratio, measure) " +
                                                     "VALUES (:GoodID, :Barcode, :Ratio, :Measure) " +
                                                     "RETURNING id";
                }
                else
                {
                    queryString = "INSERT INTO [GoodsBarcodes] ([GoodID], [Barcode], [Ratio], [Measure]) " +
                                                     "VALUES (@GoodID, @Barcode, @Ratio, @Measure) " +
                                                     "SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("GoodID", GoodID);
                        command.AddParameter("Barcode", Barcode);
                        command.AddParameter("Ratio", Ratio);
                        command.AddParameter("Measure", Measure);

                        ID = ConvertString.ToInt(command.ExecuteScalar());

                        return ID > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodBarcode.InsertBase]");

                return false;
            }
        }

        /// <summary>
        /// Rewrites every row of this good whose barcode equals oldBarcode; ID plays no part in the
        /// match. It returns true even when no row matched.
        /// </summary>
        private bool UpdateBase(string oldBarcode)
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "UPDATE goodsbarcodes " +
                                                     "SET barcode = :Barcode, ratio = :Ratio, measure = :Measure " +
                                                     "WHERE goodid = :GoodID AND barcode = :OldBarcode";
                }
                else
                {
                    queryString = "UPDATE [GoodsBarcodes] " +
                                                     "SET [Barcode] = @Barcode, [Ratio] = @Ratio, [Measure] = @Measure " +
                                                     "WHERE [GoodID] = @GoodID AND [Barcode] = @OldBarcode";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("GoodID", GoodID);
                        command.AddParameter("Barcode", Barcode);
                        command.AddParameter("Ratio", Ratio);
                        command.AddParameter("Measure", Measure);
                        command.AddParameter("OldBarcode", oldBarcode);
                        
                        command.ExecuteNonQuery();
                        
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodBarcode.UpdateBase]");

                return false;
            }
        }

        /// <summary>
        /// Deletes by ID and GoodID and returns false when no row matched.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "DELETE FROM goodsbarcodes WHERE id = :ID AND goodid = :GoodID";
                }
                else
                {
                    queryString = "DELETE FROM [GoodsBarcodes] WHERE [ID] = @ID AND [GoodID] = @GoodID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("GoodID", GoodID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodBarcode.RemoveBase]");

                return false;
            }
        }

        #endregion
    }
}
