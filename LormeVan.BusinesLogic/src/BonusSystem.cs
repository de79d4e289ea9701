/*
 * Writes one bonus row for a partner. The SQL dialect follows the configured database type, and
 * the creation time and current user are filled in here. The caller supplies only the partner, the
 * amount and the optional object, note, transaction and status.
 */
using LormeVan.BusinesLogic.TelraTix;

namespace LormeVan.BusinesLogic
{
    class BonusSystem
    {
        /// <summary>
        /// Same insert as Bonuses.InsertBonuse, but gives true when at least one row was inserted
        /// and false on error, which is logged and not rethrown.
        /// </summary>
        public bool InsertBase(int partnerId, decimal sum,
            int objectId = 0, string note = "", string transaction = "", EBonuseStatus eBonuseStatus = EBonuseStatus.Active)
        {
            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    string query = string.Empty;

                    // DatabaseType is held as an int and cast to the enum. PostgreSQL gets
                    // lowercase names with colon placeholders; every other type falls to the
                    // default branch, which uses bracketed names and @ placeholders.
                    switch ((EDatabaseType)CurrentSettings_v2.DatabaseType)
                    {
                        case EDatabaseType.PostgreSQL:
                            query = @"INSERT INTO bonuses (partnerid, sum, createddate, userid, objectid, ""transaction"", status, note)" +
                                        @" VALUES (:PartnerID, :Sum, :CreatedDate, :UserID, :ObjectID, :Transaction, :Status, :Note)";
                            break;
                        default:
                            query = @"INSERT INTO [Bonuses]([PartnerID],[Sum],[CreatedDate],[UserID],[ObjectID],[Transaction],[Status],[Note])" +
                                            " VALUES (@PartnerID, @Sum, @CreatedDate, @UserID, @ObjectID, @Transaction, @Status, @Note)";
                            break;
                    }

                    using (var cmd = qp.CreateCommand(query, System.Data.CommandType.Text))
                    {
                        // Parameter names here carry the @ prefix, unlike Bonuses.InsertBonuse.
                        cmd.AddParameter("@PartnerID", partnerId);
                        cmd.AddParameter("@Sum", sum);
                        // The timestamp is the local clock at the moment of the insert, not a
                        // value from the caller.
                        cmd.AddParameter("@CreatedDate", System.DateTime.Now);
                        // If ActiveUser is null, this line throws; the catch below then logs it
                        // and the method returns false.
                        cmd.AddParameter("@UserID", CurrentSettings_v2.ActiveUser.ID);
                        cmd.AddParameter("@ObjectID", objectId);
                        cmd.AddParameter("@Transaction", transaction);
                        // The status is stored as the enum's integer value, and Active is used
                        // when the caller gives none.
                        cmd.AddParameter("@Status", (int)eBonuseStatus);
                        cmd.AddParameter("@Note", note);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [BonusSystem.InsertBase]");

                return false;
            }
        }
    }
}
