/*
 * Handles loyalty bonuses: picks an external bonus service from the configured setting, sends
 * bonus changes to it after a sale, and records each change as a row in the local bonuses table.
 * ChangeBonuses covers amounts paid with bonuses and AddBalance covers accruals. Each Request
 * method returns at once unless the setting names its own service, so at most one service acts per
 * call. Rows carry a status, and some failed sends are stored as NotSended so GetBonusesNotSend
 * can list them later. Every SQL method picks PostgreSQL or bracketed SQL text from the
 * database-type setting, and logs and swallows exceptions instead of throwing.
 */
using System;
using System.Data;
using System.Linq;
using LormeVan.BusinesLogic.API;
using LormeVan.BusinesLogic.API.RxLoyality;

namespace LormeVan.BusinesLogic
{
    public class Bonuses
    {
        /// <summary>
        /// Получить платежную систему по бонусам
        /// </summary>
        public static IBonusService Get(OperationData opData = null)
        {
            // The stored setting is cast straight to the enum; any value not listed here, TelraTix
            // included, makes this return null.
            switch ((EBonusesService)CurrentSettings_v2.BonusesService)
            {
                case EBonusesService.SamoSale:
                    return new SamoSale_api(opData);
                case EBonusesService.UDS:
                    return new UDSGame_api(opData);
                case EBonusesService.RxLoyalty:
                    return new RxLoyalty(opData);
                case EBonusesService.Maxbonus:
                    return new Maxbonus(opData);
            }

            return null;
        }

        /// <summary>
        /// Изменеине бонусов при оплате бонусами
        /// </summary>
        public static void ChangeBonuses(OperationData opData)
        {
            // When bonuses are off globally, nothing is sent or recorded, whatever service is
            // configured. The three calls below can run in any order, since each returns unless it
            // matches the setting. Maxbonus is not handled here but in AddBalance.
            if (!CurrentSettings_v2.UseBonuses) return;

            // UDS
            RequestUDS(opData);

            // SamoSale
            RequestSamoSale(opData);

            // Rx Loyalty
            RequestRxLoyalty(opData);
        }

        /// <summary>
        /// Sends the amount paid with bonuses in this operation to SamoSale and, on success,
        /// records it locally.
        /// </summary>
        private static void RequestSamoSale(OperationData opData)
        {
            if (CurrentSettings_v2.BonusesService != (int)EBonusesService.SamoSale) return;
            // A partner is skipped only when it is the default client and also has no unique code.
            // A named partner without a code still goes through.
            if (opData.Partner.IsDefaultClient && string.IsNullOrWhiteSpace(opData.Partner.UniqueCode)) return;

            EBonuseStatus eBonuseStatus = EBonuseStatus.Active;

            // Only the first payment of the bonus pay type counts, and with none the amount is 0.
            // For example, a bonus payment of 150 gives currency 150.
            var paySum       = opData.Payments.FirstOrDefault(p => p.PayType == (int)ECodeTypePay.Bonus);
            decimal currency = Equals(paySum, null) ? 0 : paySum.SumDefault;

            SamoSale_api samoSale_api = new SamoSale_api(opData);

            // The service is called even for 0. A failure returns before anything is stored, so
            // this service never leaves a NotSended row.
            if (!samoSale_api.ChangeBonuses(currency))
            {
                ApplicationLog.AddWarning("{0}. Неуспешное изменение бонусов на счете партнера [{1}]", EBonusesService.SamoSale, opData.Partner.UniqueCode);
                eBonuseStatus = EBonuseStatus.NotSended;
                return;
            }

            // A successful zero change leaves no local row.
            if (currency == 0) return;

            InsertBonuse(opData.Partner.ID, currency, opData.Object.ID,
                $"{EBonusesService.SamoSale}. Клиент: [{opData.Partner.UniqueCode}]. Автоматическое изменение бонусов [Фронт].", string.Empty, eBonuseStatus);
        }

        /// <summary>
        /// Sends the bonus part of the operation to UDS together with the document total and
        /// records it locally on success.
        /// </summary>
        private static void RequestUDS(OperationData opData)
        {
            if (CurrentSettings_v2.BonusesService != (int)EBonusesService.UDS) return;
            // Unlike the other services, a unique code is required even for a non-default partner,
            // since it is the code passed to the service.
            if (string.IsNullOrWhiteSpace(opData.Partner.UniqueCode)) return;

            EBonuseStatus eBonuseStatus = EBonuseStatus.Active;

            var paySum       = opData.Payments.FirstOrDefault(p => p.PayType == (int)ECodeTypePay.Bonus);
            decimal currency = Equals(paySum, null) ? 0 : paySum.SumDefault;

            UDSGame_api uDSGame_api = new UDSGame_api(opData);

            // A null result counts as failure, and, as with SamoSale, nothing is stored in that
            // case.
            if (uDSGame_api.GetOperation(opData.Partner.UniqueCode, opData.TotalSum, currency) == null)
            {
                ApplicationLog.AddRecord("UDS. Неуспешное изменение бонусов на счете партнера [" + opData.Partner.UniqueCode + "]", ELogStatus.Warning, "TeltaRex Commerce");
                eBonuseStatus = EBonuseStatus.NotSended;
                return;
            }

            if (currency == 0) return;

            InsertBonuse(opData.Partner.ID, currency, opData.Object.ID,
                "UDS. Код оплаты: [" + opData.Partner.UniqueCode + "]. Автоматическое изменение бонусов [Фронт].", string.Empty, eBonuseStatus);
        }

        /// <summary>
        /// Получение Maxbonus
        /// </summary>
        private static void RequestMaxbonus(OperationData opData, decimal currentSum)
        {
            // Unlike the other services, the amount comes from the caller rather than from the
            // payments, and this method is reached only through AddBalance.
            if (CurrentSettings_v2.BonusesService != (int)EBonusesService.Maxbonus) return;
            if (opData.Partner.IsDefaultClient && string.IsNullOrWhiteSpace(opData.Partner.UniqueCode)) return;
            // A zero amount skips both the service call and the local row.
            if (currentSum == 0) return;

            EBonuseStatus eBonuseStatus = EBonuseStatus.Active;

            Maxbonus maxbonus = new Maxbonus(opData);

            // A failed call still falls through to InsertBonuse with NotSended status, so the row
            // appears in GetBonusesNotSend.
            if (!maxbonus.ChangeBonuses())
            {
                ApplicationLog.AddWarning(string.Format("Неуспешное изменение бонусов {0:0.00} на счете партнера [{1}]", currentSum,
                        opData.Partner.UniqueCode));

                eBonuseStatus = EBonuseStatus.NotSended;
            }

            InsertBonuse(opData.Partner.ID, currentSum, opData.Object.ID,
                      "Клиент: [" + opData.Partner.UniqueCode + "]. Автоматическое изменение бонусов [Фронт]", string.Empty, eBonuseStatus);
        }

        private static void RequestRxLoyalty(OperationData opData)
        {
            if (CurrentSettings_v2.BonusesService != (int)EBonusesService.RxLoyalty) return;
            if (opData.Partner.IsDefaultClient && string.IsNullOrWhiteSpace(opData.Partner.UniqueCode)) return;

            var paySum = opData.Payments.FirstOrDefault(p => p.PayType == (int)ECodeTypePay.Bonus);


            decimal currency = paySum == null ? 0 : paySum.SumDefault;

            EBonuseStatus eBonuseStatus = EBonuseStatus.Active;

            // The guard above ensures the setting is RxLoyalty, so Get returns an RxLoyalty
            // instance here rather than null.
            IBonusService bonusService = Get(opData);

            // A failure sets NotSended but does not return. The zero check below then decides: a
            // failed zero change leaves no row, while a failed nonzero change is stored as
            // NotSended.
            if (!bonusService.ChangeBonuses(currency))
            {
                ApplicationLog.AddWarning(string.Format("Неуспешное изменение бонусов {0:0.00} на счете партнера [{1}]", currency,
                    opData.Partner.UniqueCode));

                eBonuseStatus = EBonuseStatus.NotSended;
            }

            if (currency == 0) return;

            InsertBonuse(opData.Partner.ID, currency, opData.Object.ID,
                "Клиент: [" + opData.Partner.UniqueCode + "]. Автоматическое изменение бонусов [Фронт]", string.Empty, eBonuseStatus);
        }


        /// <summary>
        /// Records an accrual of currentSum for the partner. RequestMaxbonus runs first and acts
        /// only when Maxbonus is configured. The switch then does nothing further for the four
        /// other external services, calls the TelraTix API for TelraTix, and for any other setting
        /// only writes a local Active row.
        /// </summary>
        public static void AddBalance(OperationData opData, decimal currentSum, decimal Total)
        {
            if (!CurrentSettings_v2.UseBonuses) return;

            EBonuseStatus eBonuseStatus = EBonuseStatus.Active;

            RequestMaxbonus(opData, currentSum);

            switch ((EBonusesService)CurrentSettings_v2.BonusesService)
            {
                case EBonusesService.UDS:
                case EBonusesService.Maxbonus:
                case EBonusesService.SamoSale:
                case EBonusesService.RxLoyalty:
                    break;
                case EBonusesService.TelraTix:

                    if (currentSum == 0) return;

                    // The card number must be present and longer than 8 characters, so a number of
                    // exactly 8 is refused and logged as information.
                    if (string.IsNullOrWhiteSpace(opData.Partner.CardNumber) || opData.Partner.CardNumber.Length <= 8)
                    {
                        AppLogs.MessageLog("Отсутствует номер карты партнёра или номер имеет некорректную длину. Обновление баланса бонусов невозможно.",
                            ELogStatus.Information, false);

                        return;
                    }

                    bool isDeferredAdd;

                    // Deferred sending follows the setting only for non-negative sums. A negative
                    // sum is never deferred.
                    if (currentSum >= 0)
                    {
                        // Добавлен функционал задержки передачи на чеках (пока для МегаХенда)
                        isDeferredAdd = CurrentSettings_v2.TelraTixDelayedSending;
                    }
                    else
                    {
                        isDeferredAdd = false;
                    }

                    // Добавил проверку для Румынии, что бы не слать в мегахенд 0 
                    if (currentSum >= 0 && CurrentSettings_v2.Country == (int)ECountryTypes.Romania && opData.TotalSum < 1)
                    {
                        // For Romania, a non-negative change on a document whose total is below 1
                        // is logged and dropped. For example, a total of 0.50 stores nothing.
                        // Negative sums are still sent.
                        ApplicationLog.Add(Resources.Lang.БонусыНеБудутНачисленыСуммаДокументаМеньше, opData.TotalSum, 1);

                        return;
                    }

                    // Failure does not stop the insert. The row is kept as NotSended, with the
                    // card number and unique code joined by '|' in its transaction field.
                    if (!TelraTix.TelraTix_api.AddBalance(opData.Partner.CardNumber, opData.Partner.UniqueCode, currentSum, opData.Object.DisplayName, false, "", isDeferredAdd))
                    {
                        ApplicationLog.AddRecord(string.Format("Неуспешное изменение бонусов {0:0.00} на счете партнера [{1}] для МегаХенд", currentSum,
                                opData.Partner.CardNumber), ELogStatus.Warning, "TeltaRex Commerce");

                        eBonuseStatus = EBonuseStatus.NotSended;
                    }

                    InsertBonuse(opData.Partner.ID, currentSum, opData.Object.ID,
                        "Автоматическое изменение бонусов [Модуль Магазин]", opData.Partner.CardNumber + "|" + opData.Partner.UniqueCode, eBonuseStatus);

                    break;
                default:
                    // Any setting outside the listed services stores the change only locally, with
                    // no transaction text, and skips zero amounts.
                    if (currentSum == 0) return;

                    InsertBonuse(opData.Partner.ID, currentSum, opData.Object.ID,
                        "Автоматическое изменение бонусов [Модуль Магазин]", string.Empty, eBonuseStatus);

                    break;
            }
        }

        /// <summary>
        /// Writes one bonus row stamped with the local current time and the active user's ID, and
        /// returns the affected row count, which is 1 on success. Any exception is logged and 0 is
        /// returned, so callers detect a failed write by checking for 0.
        /// </summary>
        public static int InsertBonuse(int partnerID, decimal Sum, int objectID = 0, string Note = "", string Transaction = "", EBonuseStatus eBonuseStatus = EBonuseStatus.Active)
        {
            int result = 0;

            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            // PostgreSQL gets colon-prefixed parameters and a quoted "transaction"
                            // column, while every other database type gets bracketed names and @
                            // parameters. Both forms use the same parameter names.
                            query = @"INSERT INTO bonuses (partnerid, sum, createddate, userid, objectid, ""transaction"", status, note)" +
                                        @" VALUES (:PartnerID, :Sum, :CreatedDate, :UserID, :ObjectID, :Transaction, :Status, :Note)";
                            break;
                        default:
                            query = @"INSERT INTO [Bonuses]([PartnerID],[Sum],[CreatedDate],[UserID],[ObjectID],[Transaction],[Status],[Note])" +
                                            " VALUES (@PartnerID, @Sum, @CreatedDate, @UserID, @ObjectID, @Transaction, @Status, @Note)";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, CommandType.Text))
                    {
                        cmd.AddParameter("PartnerID", partnerID);
                        cmd.AddParameter("Sum", Sum);
                        cmd.AddParameter("CreatedDate", DateTime.Now);
                        cmd.AddParameter("UserID", CurrentSettings_v2.ActiveUser.ID);
                        cmd.AddParameter("ObjectID", objectID);
                        cmd.AddParameter("Transaction", Transaction);
                        // Status is stored as the enum's integer value, the same integers that
                        // UpdateBonuseStatus writes and GetBonusesNotSend filters on.
                        cmd.AddParameter("Status", (int)eBonuseStatus);
                        cmd.AddParameter("Note", Note);
                        result = cmd.ExecuteNonQuery();

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Bonuses.InsertBonuse]");

                return result;
            }
        }

        /// <summary>
        /// Sets the status of one row by ID. Returns true only when a row matched, and false when
        /// none did or when an error was logged.
        /// </summary>
        public static bool UpdateBonuseStatus(int ID, EBonuseStatus eBonuseStatus = EBonuseStatus.Active)
        {
            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            query = @"UPDATE bonuses SET status = :Status WHERE id = :ID";
                            break;
                        default:
                            query = @"UPDATE [Bonuses] SET [Status] = @Status WHERE [ID] = @ID";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, CommandType.Text))
                    {
                        cmd.AddParameter("ID", ID);
                        cmd.AddParameter("Status", (int)eBonuseStatus);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Bonuses.UpdateBonuseStatus]");

                return false;
            }
        }

        /// <summary>
        /// Deletes every bonus row of the partner, whatever its status. Errors are logged and
        /// swallowed, so the caller cannot tell whether anything was removed.
        /// </summary>
        public static void RemoveBonuses(int partnerId)
        {
            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            query = "DELETE FROM bonuses WHERE partnerid = :PartnerID";
                            break;
                        default:
                            query = "DELETE FROM [Bonuses] WHERE [PartnerID] = @PartnerID";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, CommandType.Text))
                    {
                        cmd.AddParameter("PartnerID", partnerId);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Bonuses.RemoveBonuses]");
            }
        }

        /// <summary>
        /// Получение суммы бонусов партнера
        /// </summary>
        public static bool GetBonuseSum(int PartnerID, out decimal resultSum, int objectID = 0)
        {
            // Set before the try so that it is 0 whenever false is returned.
            resultSum = 0;

            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            // Sums rows of every status, NotSended included, and COALESCE or
                            // ISNULL turns a partner with no rows into 0. For example, rows of 100
                            // and -30 give 70.
                            query = "SELECT COALESCE(SUM(sum), 0) AS sum FROM bonuses WHERE partnerid = :PartnerID";
                            break;
                        default:
                            query = "SELECT ISNULL(SUM([Sum]), 0) AS [Sum] FROM [Bonuses] WHERE [PartnerID] = @PartnerID";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, System.Data.CommandType.Text))
                    {
                        cmd.AddParameter("PartnerID", PartnerID);
                        resultSum = ConvertString.ToDecimal(cmd.ExecuteScalar());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Bonuses.GetBonuseSum]");

                return false;
            }
        }

        /// <summary>
        /// Lists rows still marked NotSended together with the display name of their object.
        /// Returns null on error, which differs from an empty table when nothing is pending.
        /// </summary>
        public static DataTable GetBonusesNotSend()
        {
            try
            {
                DataTable docTable = new DataTable("BonusesNotSend");

                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            // The join on objects drops any row whose object ID has no match
                            // there, such as rows stored with the default object ID 0 when no
                            // object has that ID. A null transaction comes back as an empty
                            // string.
                            query = @"SELECT b.id, b.partnerid, b.sum, b.createddate, b.userid, b.objectid, ob.displayname," +
                                        @" b.status, b.note, COALESCE(b.""transaction"", '') AS ""transaction"" FROM bonuses b, objects ob" +
                                        " WHERE b.objectid = ob.id AND b.status = :Status";
                            break;
                        default:
                            query = @"SELECT B.[ID], B.[PartnerID], B.[Sum], B.[CreatedDate], B.[UserID], B.[ObjectID], Ob.[DisplayName]," +
                                        @" B.[Status], B.[Note], ISNULL(B.[Transaction], '') AS [Transaction] FROM [Bonuses] B, [Objects] Ob" +
                                        " WHERE B.[ObjectID] = Ob.[ID] AND B.[Status] = @Status";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, CommandType.Text))
                    {
                        cmd.AddParameter("Status", (int)EBonuseStatus.NotSended);
                        cmd.Fill(out docTable);

                        return docTable;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Bonuses.GetBonusesNotSend]");

                return null;
            }
        }
    }
}
