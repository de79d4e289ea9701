/*
 * Records certificate movements in a Certificates table as signed entries, where Sign multiplies
 * Value, and reads back a code's balance per good. Get sums value times sign for a code, keeps
 * goods with a positive balance, and copies the first returned row into the certificate. IsSale
 * reports whether any entry exists for a good and code pair. Add inserts one entry and takes the
 * generated ID. Query text for both PostgreSQL and SQL Server is kept, picked by
 * CurrentSettings_v2.DatabaseType.
 */
using LormeVan.Resources;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class Certificate
    {
        public int ID { get; set; }

        public int GoodID { get; set; }

        public string Code { get; set; }

        public decimal Value { get; set; }

        /// <summary>
        /// The parameterless constructor leaves -1, while the full constructor defaults to 1. In
        /// GetBase, entries 1000×1 and 400×-1 net to a balance of 600.
        /// </summary>
        public short Sign { get; set; } = -1;

        public DateTime CreatedDateTime { get; set; } = DateTime.Now;

        public string Note { get; set; } = string.Empty;

        public Certificate() { }

        /// <summary>
        /// Создание сертификата продажи
        /// </summary>
        public Certificate(int goodId, string code, decimal value, short sign = 1)
        {
            GoodID = goodId;
            Code = code;
            Value = value;
            Sign = sign;
        }

        /// <summary>
        /// Получить данные сертификатов по коду
        /// </summary>
        public static bool Get(out Certificate cer, string code)
        {
            // cer is never null and always carries the code, even when false is returned. A blank
            // code skips the query.
            cer = new Certificate() { Code = code };

            if (string.IsNullOrWhiteSpace(code))
                return false;

            return GetBase(cer);
        }

        /// <summary>
        /// Проверка на ранее продажу сертификата
        /// </summary>
        public static bool IsSale(int goodId, string code) => IsSaleBase(goodId, code);

        #region Добавить и Удалить

        public bool Add() => InsertBase();

        #endregion Добавить и Удалить 

        #region Запросы SQL

        /// <summary>
        /// Only the first returned row is read; the query has no ORDER BY. A code whose entries net
        /// to zero or less returns no rows and so false.
        /// </summary>
        private static bool GetBase(Certificate cert)
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "SELECT goodid, SUM(value * sign) AS value FROM certificates WHERE code = :Code GROUP BY goodid HAVING SUM(value * sign) > 0";
                }
                else
                {
                    sql = "SELECT [GoodID], SUM([Value]*[Sign]) AS [Value] FROM [Certificates] WHERE [Code] = @Code GROUP BY [GoodID] HAVING SUM([Value]*[Sign]) > 0";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("Code", cert.Code);

                        IDataReader rdr = cmd.ExecuteReader();

                        if (!rdr.Read())
                            return false;

                        int iGoodID = rdr.GetOrdinal("GoodID");
                        int iValue = rdr.GetOrdinal("Value");

                        cert.GoodID = rdr.GetInt32(iGoodID);
                        cert.Value = rdr.GetDecimal(iValue);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Certificate.GetBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Any matching row, whatever its sign, counts as a sale.
        /// </summary>
        private static bool IsSaleBase(int goodId, string code)
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "SELECT DISTINCT id FROM certificates WHERE goodid = :GoodID AND code = :Code";
                }
                else
                {
                    sql = "SELECT DISTINCT ID FROM [Certificates] WHERE [GoodID] = @GoodID AND [Code] = @Code";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("Code", code);
                        cmd.AddParameter("GoodID", goodId);

                        return cmd.ExecuteReader().Read();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Certificate.IsSaleBase]", ELogStatus.Information, false, true);
                // On an exception the check logs and answers true, so a failed lookup is treated
                // as an earlier sale.
                return true;
            }
        }
        
        /// <summary>
        /// CreatedDateTime and Note come from the instance defaults unless changed. The key returns
        /// through RETURNING id or SCOPE_IDENTITY(), and an ID of 0 or less counts as failure.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "INSERT INTO certificates (goodid, code, value, sign, createddatetime, note) " +
                        "VALUES (:GoodID, :Code, :Value, :Sign, :CreatedDateTime, :Note) RETURNING id";
                }
                else
                {
                    sql = "INSERT INTO [Certificates] ([GoodID], [Code], [Value], [Sign], [CreatedDateTime], [Note]) " +
                        "VALUES (@GoodID, @Code, @Value, @Sign, @CreatedDateTime, @Note) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("GoodID", this.GoodID);
                        cmd.AddParameter("Code", this.Code);
                        cmd.AddParameter("Value", this.Value);
                        cmd.AddParameter("Sign", this.Sign);
                        cmd.AddParameter("CreatedDateTime", this.CreatedDateTime);
                        cmd.AddParameter("Note", this.Note);

                        this.ID = ConvertString.ToInt(cmd.ExecuteScalar());

                        return this.ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Certificate.InsertBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        #endregion Запросы SQL
    }
}
