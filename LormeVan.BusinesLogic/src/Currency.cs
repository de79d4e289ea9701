/*
 * Models a currency with its rate against the base currency and keeps the shared
 * TeltaRexData.Currencies list in step with a currencies table. GetCurrencies reloads the whole
 * list from the database. AddCurrency and RemoveCurrency change the list only after their insert
 * or delete succeeds, while UpdateCurrency writes only the row. FindCurrency serves lookups from
 * that list with fallbacks, so it depends on the list having been loaded first. ID, DisplayName
 * and RaisePropertyChanged are not declared here and come from the base class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    public class Currency : Dictionarу, INotifyPropertyChanged
    {
        #region Свойства и методы определены

        private decimal _value;
        /// <summary>
        /// Курс валюты по отношению к базовой
        /// </summary>
        public decimal Value
        {
            // A stored rate of 0, whether unset or loaded as 0, reads as 1. InsertBase and
            // UpdateBase pass this getter's value, so a 0 rate is saved as 1.
            get => _value != 0 ? _value : 1;
            set
            {
                _value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }
        
        /// <summary>
        /// Plain property with no change notice; it defaults to empty and is saved as it is.
        /// </summary>
        public string Code { get; set; } = string.Empty;
        
        private string codeISO;
        /// <summary>
        /// Трехбуквенный код валюты по принятому в мире ISO формату.
        /// </summary>
        public string CodeISO
        {
            // Null or whitespace reads as an empty string, so callers never get null.
            get => string.IsNullOrWhiteSpace(codeISO) ? string.Empty : codeISO;
            set
            {
                codeISO = value;
                RaisePropertyChanged(nameof(CodeISO));
            }
        }

        /// <summary>
        /// Инициализация списка валют с их эквивалентом к базовой валюте
        /// </summary>
        public static bool GetCurrencies()
        {
            // A throwaway instance is created only to call the instance method GetBase, which
            // fills the shared list rather than this object.
            return new Currency().GetBase();
        }

        /// <summary>
        /// Поиск валюты по ID
        /// </summary>
        public static Currency FindCurrency(int currencyId)
        {
            // ID 0 is treated as 1. For example, FindCurrency(0) looks for ID 1, and
            // FindCurrency(7) with no currency 7 falls through to the first entry of the list.
            currencyId = currencyId == 0 ? 1 : currencyId;
            var currency = TeltaRexData.Currencies.FirstOrDefault(c => c.ID == currencyId);
            if (currency!= null) return currency;

            // The first entry follows list order, which after GetBase is the order in which the
            // query returned the rows.
            currency = TeltaRexData.Currencies.FirstOrDefault();
            if (currency != null) return currency;

            // Only when the list is empty is the warning logged and a fallback built.
            AppLogs.Warning(string.Format("Не найдена валюта с ID [{0}]. Выбрана валюта по умолчанию.", currencyId), currencyId);
            // This fallback is not added to TeltaRexData.Currencies. Each call returns a new
            // instance with rate 1.
            return new Currency
            {
                ID = 1,
                CodeISO = "DEFAULT",
                Value = 1M
            };
        }

        /// <summary>
        /// Добавление новой валюты в массив валют.
        /// Внимание: для реальной отчётности все валюты лучще добавлять только через Export
        /// </summary>
        public Currency AddCurrency()
        {
            // The insert runs first, so ID already holds the new key when the object joins the
            // shared list; on failure the list is untouched and null is returned.
            if (!InsertBase()) return null;
            TeltaRexData.Currencies.Add(this);
            return this;
        }

        /// <summary>
        /// Обновление конкретной валюты
        /// </summary>
        public Currency UpdateCurrency()
        {
            // Only the row is written; the shared list changes only if this same instance is
            // already in it.
            if (!UpdateBase()) return null;
            return this;
        }

        /// <summary>
        /// Удаление валюты из базы и массива валют
        /// Внимание: для реальной отчётности все валюты лучще удалять только через Export
        /// </summary>
        public bool RemoveCurrency()
        {
            // The instance leaves the shared list only after the delete removed a row.
            if (!RemoveBase()) return false;
            TeltaRexData.Currencies.Remove(this);
            return true;
        }

        #endregion

        #region Синхронизация с базой данных

        /// <summary>
        /// Выборка все валют из таблицы Currencies и инициализация массива единиц Currency
        /// </summary>
        private bool GetBase()
        {
            try
            {
                // One query serves both database types, using unquoted lowercase names.
                var query = "SELECT id, code, codeiso, displayname, value FROM currencies";

                using var provider = new QueryProvider();
                using var selectCommand = provider.CreateCommand(query);
                using var reader = selectCommand.ExecuteReader();
                // No rows empties the list and returns false, unlike the slide loader, which
                // treats an empty result as success.
                if (!reader.Read())
                {
                    TeltaRexData.Currencies.Clear();
                    return false;
                }

                var idOrdinal = reader.GetOrdinal("id");
                var codeOrdinal = reader.GetOrdinal("code");
                var codeisoOrdinal = reader.GetOrdinal("codeiso");
                var displaynameOrdinal = reader.GetOrdinal("displayname");
                var valueOrdinal = reader.GetOrdinal("value");

                // The list is cleared only after the first row is read, so an error before that
                // keeps the old currencies. An error inside the loop leaves a partial list.
                TeltaRexData.Currencies.Clear();
                do
                {
                    TeltaRexData.Currencies.Add(new Currency
                    {
                        ID = reader.GetInt32(idOrdinal),
                        Code = reader[codeOrdinal]?.ToString() ?? string.Empty,
                        CodeISO = reader[codeisoOrdinal]?.ToString() ?? string.Empty,
                        DisplayName = reader[displaynameOrdinal]?.ToString() ?? string.Empty,
                        Value = Convert.ToDecimal(reader[valueOrdinal])
                    });
                } while (reader.Read());
                return true;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [Currency.GetBase]");
                return false;
            }
        }

        /// <summary>
        /// Добавляет новую запись в таблицу Currencies и возвращает ID добавленной записи
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string query;

                // The statement depends on the database type: PostgreSQL returns the key with
                // RETURNING id, SQL Server with SELECT SCOPE_IDENTITY().
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "INSERT INTO currencies (code, codeiso, displayname, value) VALUES (:Code, :CodeISO, :DisplayName, :Value) RETURNING id";
                else
                    query = "INSERT INTO [Currencies] ([Code], [CodeISO], [DisplayName], [Value]) " +
                            "VALUES (@Code, @CodeISO, @DisplayName, @Value) SELECT SCOPE_IDENTITY()";

                using var provider = new QueryProvider();
                using var insertCommand = provider.CreateCommand(query);
                insertCommand.AddParameter("Code", Code);
                insertCommand.AddParameter("CodeISO", CodeISO);
                insertCommand.AddParameter("DisplayName", DisplayName);
                insertCommand.AddParameter("Value", Value);
                // Only a positive converted key counts as a successful insert.
                ID = insertCommand.ExecuteScalar().ToInt();
                return ID > 0;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [Currency.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Обновляет запись запись в таблице Currencies
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE currencies SET code = :Code, codeiso = :CodeISO, displayname = :DisplayName, value = :Value " +
                            "WHERE id = :ID";
                else
                    query = "UPDATE [Currencies] SET [Code] = @Code, [CodeISO] = @CodeISO, [DisplayName] = @DisplayName, [Value] = @Value " +
                            "WHERE [ID] = @ID";

                using var provider = new QueryProvider();
                using var updateCommand = provider.CreateCommand(query);
                updateCommand.AddParameter("ID", ID);
                updateCommand.AddParameter("Code", Code);
                updateCommand.AddParameter("CodeISO", CodeISO);
                updateCommand.AddParameter("DisplayName", DisplayName);
                updateCommand.AddParameter("Value", Value);
                // True only when a row with this ID was matched.
                return updateCommand.ExecuteNonQuery() > 0;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [Currency.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Удаляет запись из таблицы Currencies
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM currencies " +
                            "WHERE id = :ID";
                else
                    query = "DELETE FROM [Currencies] " +
                            "WHERE [ID] = @ID";

                using var provider = new QueryProvider();
                using var deleteCommand = provider.CreateCommand(query);
                deleteCommand.AddParameter("ID", ID);
                // True only when a row was actually deleted, so RemoveCurrency keeps the instance
                // in the list otherwise.
                return deleteCommand.ExecuteNonQuery() > 0;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, "Method [Currency.RemoveBase]");
                return false;
            }
        }

        #endregion
    }
}
