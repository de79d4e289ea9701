/*
 * Holds the PostgreSQL catalog queries as plain SQL strings that PgSystemQueryProvider returns.
 * Object names are built the same way everywhere: the bare name in schema public and schema.name
 * elsewhere, so GetSystemText finds a definition by the name that the lists give. AllObjectsDB
 * returns seven sets tied together by ids. A table's oid, cast to int8, is its ID; the column set
 * carries it as ID and the trigger set as parent_obj, while views, procedures and functions use 0.
 * Columns skip system and dropped attributes and are ordered by position only, so rows of
 * different tables interleave and have to be grouped by ID.
 */
namespace Console
{
    /// <summary>
    /// Системные запросы PostgreSQL: те же наборы и имена столбцов, что и в SqlSystemQuery.
    /// </summary>
    public static class PgSystemQuery
    {
        /// <summary>
        /// Имя ищется как в дереве: без схемы для public, иначе schema.name. Кавычки удваиваются,
        /// чтобы имя осталось внутри строкового литерала.
        /// </summary>
        public static string GetSystemText(string value)
        {
            // Null is treated as an empty name. Example: O'Brien is embedded as 'O''Brien', so the
            // quote stays inside the literal.
            string name = (value ?? string.Empty).Replace("'", "''");
            // Three branches joined by UNION ALL return the definitions of views and materialized
            // views, of functions and procedures, and of non-internal triggers. Triggers are
            // matched by bare name on any table, and overloaded functions that share a name each
            // give a row.
            return $@"
    SELECT pg_get_viewdef(c.oid, true)
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('v', 'm') AND (CASE WHEN n.nspname = 'public' THEN c.relname ELSE n.nspname || '.' || c.relname END) = '{name}'
    UNION ALL
    SELECT pg_get_functiondef(p.oid)
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
    WHERE p.prokind IN ('f', 'p') AND (CASE WHEN n.nspname = 'public' THEN p.proname ELSE n.nspname || '.' || p.proname END) = '{name}'
    UNION ALL
    SELECT pg_get_triggerdef(t.oid, true)
    FROM pg_trigger t
    WHERE NOT t.tgisinternal AND t.tgname = '{name}'";
        }

        /// <summary>
        /// Семь наборов в том же порядке, что и для MSSQL: таблицы, столбцы, триггеры, представления,
        /// процедуры, табличные функции, скалярные функции.
        /// </summary>
        public static string AllObjectsDB = @"
    -- 1. Пользовательские таблицы с учетом схемы
    SELECT c.oid::int8 AS ""ID"",
        CASE WHEN n.nspname = 'public' THEN c.relname ELSE n.nspname || '.' || c.relname END AS ""Name""
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('r', 'p') AND n.nspname NOT IN ('pg_catalog', 'information_schema') AND n.nspname NOT LIKE 'pg_toast%'
    ORDER BY n.nspname, c.relname;

    -- 2. Столбцы таблиц с типами и nullable
    SELECT a.attname AS ""Name"",
        a.attrelid::int8 AS ""ID"",
        format_type(a.atttypid, a.atttypmod) AS ""DataType"",
        CASE WHEN a.attnotnull THEN 'not null' ELSE 'null' END AS ""NULLable""
    FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('r', 'p') AND a.attnum > 0 AND NOT a.attisdropped
        AND n.nspname NOT IN ('pg_catalog', 'information_schema') AND n.nspname NOT LIKE 'pg_toast%'
    ORDER BY a.attnum;

    -- 3. Триггеры (не системные)
    SELECT t.tgname AS ""Name"", t.tgrelid::int8 AS ""parent_obj""
    FROM pg_trigger t
    WHERE NOT t.tgisinternal
    ORDER BY t.tgname;

    -- 4. Представления (не системные)
    SELECT CASE WHEN n.nspname = 'public' THEN c.relname ELSE n.nspname || '.' || c.relname END AS ""Name"", 0::int8 AS ""parent_obj""
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('v', 'm') AND n.nspname NOT IN ('pg_catalog', 'information_schema')
    ORDER BY 1;

    -- 5. Хранимые процедуры (не системные)
    SELECT CASE WHEN n.nspname = 'public' THEN p.proname ELSE n.nspname || '.' || p.proname END AS ""Name"", 0::int8 AS ""parent_obj""
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
    WHERE p.prokind = 'p' AND n.nspname NOT IN ('pg_catalog', 'information_schema')
    ORDER BY 1;

    -- 6. Табличные функции (не системные)
    SELECT CASE WHEN n.nspname = 'public' THEN p.proname ELSE n.nspname || '.' || p.proname END AS ""Name"", 0::int8 AS ""parent_obj""
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
    WHERE p.prokind = 'f' AND p.proretset AND n.nspname NOT IN ('pg_catalog', 'information_schema')
    ORDER BY 1;

    -- 7. Скалярные функции (не системные)
    SELECT CASE WHEN n.nspname = 'public' THEN p.proname ELSE n.nspname || '.' || p.proname END AS ""Name"", 0::int8 AS ""parent_obj""
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
    WHERE p.prokind = 'f' AND NOT p.proretset AND p.prorettype <> 'trigger'::regtype AND n.nspname NOT IN ('pg_catalog', 'information_schema')
    ORDER BY 1;
    ";

        /// <summary>
        /// Returns the full version string of the server as one row.
        /// </summary>
        public static string VersionServer = "SELECT version();";
        /// <summary>
        /// Returns the current lc_messages setting, which decides the language of the server's
        /// messages.
        /// </summary>
        public static string LanguageServer = "SHOW lc_messages";

        /// <summary>
        /// Шаблоны и базы, к которым запрещено подключение, в список не попадают.
        /// </summary>
        public static string AllDataBases =
            @"SELECT oid::int8 AS database_id, datname AS name
            FROM pg_database
            WHERE NOT datistemplate AND datallowconn
            ORDER BY datname";

        /// <summary>
        /// Строка возвращается только если в текущей базе есть пользовательская таблица ECRReceipts.
        /// </summary>
        public static string CheckMI =
            @"SELECT table_name AS ""Name"" FROM information_schema.tables
            WHERE table_schema NOT IN ('pg_catalog', 'information_schema') AND lower(table_name) = 'ecrreceipts'";
    }
}
