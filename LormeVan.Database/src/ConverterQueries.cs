using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.Database
{
    /// <summary>
    /// Запросы конвертера баз (NortaDor): очистка базы-приёмника и синхронизация счётчиков ID.
    /// </summary>
    public partial class DatabaseManager
    {
        /// <summary>
        /// Таблицы, которые конвертер MiDays → MiDays не переносит и не очищает.
        /// </summary>
        private static readonly string[] ConverterKeepTables = { "goodsmeasure", "operationstypes" };

        /// <summary>
        /// Таблицы групп переноса MiDays → MiDays (как в выборе групп конвертера).
        /// </summary>
        private static readonly string[] ConverterUsersTables = { "usersgroups", "users", "rolesusers" };
        private static readonly string[] ConverterGoodsTables = { "goodsbarcodes", "goodsstoplist", "goodsalcohol", "pricesgroups", "goodsgroups", "goodsimages", "goodsprices", "goodsproperties", "propertiestypes", "goods" };
        private static readonly string[] ConverterObjectsTables = { "objectsgroups", "objects" };
        private static readonly string[] ConverterPartnersTables = { "partnerscontacts", "partnersgroups", "partners", "partnersproperties" };
        private static readonly string[] ConverterOrganizationsTables = { "organizations", "organizationsgroups", "organizationscontacts", "organizationsproperties" };
        private static readonly string[] ConverterTablesTables = { "tables", "tablesgroups" };
        private static readonly string[] ConverterOperationsTables = { "operations", "documentsfiles", "cashtypes", "cashbook", "payments", "receipts" };
        private static readonly string[] ConverterEquipmentTables = { "equipmentgroups", "equipment" };

        /// <summary>
        /// Очистка приёмника перед переносом из Microinvest: служебные записи с ID 1, цены 1 и 2 и
        /// свойства до 99 остаются, остальное заполняет конвертер.
        /// </summary>
        private const string ConverterClearMicTables =
            "DELETE FROM operations; DELETE FROM payments; DELETE FROM receipts; DELETE FROM recipes; " +
            "DELETE FROM goodsalcohol; DELETE FROM egaisexcise; DELETE FROM goodsprices; DELETE FROM goodsproperties; " +
            "DELETE FROM goodsbarcodes; DELETE FROM goods; DELETE FROM goodsgroups WHERE id <> 1; " +
            "DELETE FROM pricesgroups WHERE id NOT IN (1, 2); DELETE FROM propertiestypes WHERE id > 99; " +
            "DELETE FROM organizations WHERE id <> 1; DELETE FROM users WHERE id <> 1; DELETE FROM usersgroups WHERE id <> 1; " +
            "DELETE FROM partners WHERE id <> 1; DELETE FROM partnersgroups WHERE id <> 1; " +
            "DELETE FROM objects WHERE id <> 1; DELETE FROM objectsgroups WHERE id <> 1;";

        /// <summary>
        /// Проверка соединения по строке подключения SQL Server (база-источник Microinvest и
        /// приёмник MSSQL).
        /// </summary>
        public bool TestConnection(string connectionString)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(Lang.НетСоединенияСБазойДанных + " " + ex.Message, ELogStatus.Critical);
                return false;
            }
        }

        /// <summary>
        /// Запрос очистки базы-приёмника MSSQL. Для MiDays → MiDays очищаются выбранные группы и
        /// все таблицы вне групп, кроме единиц измерения и типов операций.
        /// </summary>
        public string QueryClearTables(bool isMid = false, bool users = true, bool goods = true, bool objects = true, bool partners = true, bool organizations = true, bool tables = true, bool operations = true, bool equipment = true)
        {
            if (!isMid)
                return ConverterClearMicTables;

            return "DECLARE @sql NVARCHAR(MAX) = N''; " +
                   "SELECT @sql = @sql + N'DELETE FROM ' + QUOTENAME(s.name) + N'.' + QUOTENAME(t.name) + N'; ' " +
                   "FROM sys.tables t JOIN sys.schemas s ON s.schema_id = t.schema_id " +
                   "WHERE s.name = 'dbo' AND LOWER(t.name) NOT IN (" + ConverterKeepList(users, goods, objects, partners, organizations, tables, operations, equipment) + "); " +
                   "EXEC sp_executesql @sql;";
        }

        /// <summary>
        /// Запрос очистки базы-приёмника PostgreSQL, те же правила, что у QueryClearTables.
        /// </summary>
        public string QueryClearTablesPostgres(bool isMid = false, bool users = true, bool goods = true, bool objects = true, bool partners = true, bool organizations = true, bool tables = true, bool operations = true, bool equipment = true)
        {
            if (!isMid)
                return ConverterClearMicTables;

            return "DO $$ DECLARE t text; BEGIN " +
                   "FOR t IN SELECT c.relname FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
                   "WHERE c.relkind = 'r' AND n.nspname = 'public' AND lower(c.relname) NOT IN (" + ConverterKeepList(users, goods, objects, partners, organizations, tables, operations, equipment) + ") " +
                   "LOOP EXECUTE format('TRUNCATE TABLE %I', t); END LOOP; END $$;";
        }

        /// <summary>
        /// IDENTITY каждой таблицы MSSQL переводится на максимальный ID (DBCC CHECKIDENT RESEED).
        /// </summary>
        public string QueryUpdateMaxIDMSSQL()
        {
            return "DECLARE @sql NVARCHAR(MAX) = N''; " +
                   "SELECT @sql = @sql + N'DBCC CHECKIDENT (' + QUOTENAME(QUOTENAME(s.name) + N'.' + QUOTENAME(t.name), '''') + N', RESEED) WITH NO_INFOMSGS; ' " +
                   "FROM sys.identity_columns c JOIN sys.tables t ON t.object_id = c.object_id JOIN sys.schemas s ON s.schema_id = t.schema_id " +
                   "WHERE s.name = 'dbo'; " +
                   "EXEC sp_executesql @sql;";
        }

        /// <summary>
        /// Sequence каждого столбца PostgreSQL ставится на максимальный ID таблицы (пустая таблица
        /// начинает с 1).
        /// </summary>
        public string QueryUpdateMaxIDPostgres()
        {
            return "DO $$ DECLARE r record; m bigint; BEGIN " +
                   ConverterSequencesLoop +
                   "EXECUTE format('SELECT COALESCE(MAX(%I), 0) FROM %I', r.column_name, r.table_name) INTO m; " +
                   "IF m > 0 THEN PERFORM setval(r.seq, m, true); ELSE PERFORM setval(r.seq, 1, false); END IF; " +
                   "END LOOP; END $$;";
        }

        /// <summary>
        /// Заполняет временную таблицу converter_seq_check (на этом соединении) столбцами, у
        /// которых следующий номер sequence не больше максимального ID.
        /// </summary>
        public string QueryPrepareBrokenSequencesPostgres()
        {
            return "CREATE TEMP TABLE IF NOT EXISTS converter_seq_check (table_name text, column_name text, max_id bigint, next_id bigint); " +
                   "TRUNCATE converter_seq_check; " +
                   "DO $$ DECLARE r record; m bigint; v bigint; called boolean; BEGIN " +
                   ConverterSequencesLoop +
                   "EXECUTE format('SELECT COALESCE(MAX(%I), 0) FROM %I', r.column_name, r.table_name) INTO m; " +
                   "EXECUTE format('SELECT last_value, is_called FROM %s', r.seq) INTO v, called; " +
                   "IF called THEN v := v + 1; END IF; " +
                   "IF v <= m THEN INSERT INTO converter_seq_check VALUES (r.table_name, r.column_name, m, v); END IF; " +
                   "END LOOP; END $$;";
        }

        /// <summary>
        /// Таблицы MSSQL, у которых IDENT_CURRENT меньше максимального ID: TableName, MaxId,
        /// IdentCurrent.
        /// </summary>
        public string QueryFindBrokenIdentitiesMSSQL()
        {
            return "CREATE TABLE #ident (TableName SYSNAME, MaxId BIGINT, IdentCurrent BIGINT); " +
                   "DECLARE @sql NVARCHAR(MAX) = N''; " +
                   "SELECT @sql = @sql + N'INSERT INTO #ident SELECT ' + QUOTENAME(t.name, '''') + N', MAX(' + QUOTENAME(c.name) + N'), " +
                   "IDENT_CURRENT(' + QUOTENAME(QUOTENAME(s.name) + N'.' + QUOTENAME(t.name), '''') + N') FROM ' + QUOTENAME(s.name) + N'.' + QUOTENAME(t.name) + N'; ' " +
                   "FROM sys.identity_columns c JOIN sys.tables t ON t.object_id = c.object_id JOIN sys.schemas s ON s.schema_id = t.schema_id " +
                   "WHERE s.name = 'dbo'; " +
                   "EXEC sp_executesql @sql; " +
                   "SELECT TableName, MaxId, IdentCurrent FROM #ident WHERE MaxId IS NOT NULL AND IdentCurrent < MaxId ORDER BY TableName; " +
                   "DROP TABLE #ident;";
        }

        /// <summary>
        /// Начало цикла по столбцам таблиц public, у которых есть sequence (identity или serial).
        /// </summary>
        private const string ConverterSequencesLoop =
            "FOR r IN SELECT c.relname::text AS table_name, a.attname::text AS column_name, " +
            "pg_get_serial_sequence(quote_ident(c.relname), a.attname) AS seq " +
            "FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_attribute a ON a.attrelid = c.oid " +
            "WHERE c.relkind = 'r' AND n.nspname = 'public' AND a.attnum > 0 AND NOT a.attisdropped " +
            "AND pg_get_serial_sequence(quote_ident(c.relname), a.attname) IS NOT NULL LOOP ";

        /// <summary>
        /// Список таблиц в кавычках, которые не очищаются: единицы измерения, типы операций и
        /// таблицы невыбранных групп.
        /// </summary>
        private static string ConverterKeepList(bool users, bool goods, bool objects, bool partners, bool organizations, bool tables, bool operations, bool equipment)
        {
            List<string> keep = new List<string>(ConverterKeepTables);
            if (!users) keep.AddRange(ConverterUsersTables);
            if (!goods) keep.AddRange(ConverterGoodsTables);
            if (!objects) keep.AddRange(ConverterObjectsTables);
            if (!partners) keep.AddRange(ConverterPartnersTables);
            if (!organizations) keep.AddRange(ConverterOrganizationsTables);
            if (!tables) keep.AddRange(ConverterTablesTables);
            if (!operations) keep.AddRange(ConverterOperationsTables);
            if (!equipment) keep.AddRange(ConverterEquipmentTables);
            return string.Join(", ", keep.Select(name => "'" + name + "'"));
        }
    }
}
