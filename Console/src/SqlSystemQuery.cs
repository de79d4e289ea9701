/*
 * Holds fixed T-SQL text for reading SQL Server metadata: server version and language, the list of
 * user databases, the user objects of the current database, and the stored source of one object.
 * Only strings are built here; nothing connects to a server.
 */
namespace Console
{
    public static class SqlSystemQuery
    {
        /// <summary>
        /// Doubles every ] and then every ' so the name stays inside both the bracketed identifier
        /// and the N'...' literal; a'b]c becomes [dbo].[a''b]]c]. The schema is always dbo. A null
        /// name gives object_id(N'[dbo].[]'), which matches nothing, so no rows come back.
        /// </summary>
        public static string GetSystemText(string value) =>
            $"select text from syscomments where id = object_id(N'[dbo].[{value?.Replace("]", "]]").Replace("'", "''")}]')";

        /// <summary>
        /// One batch yielding seven result sets in this order: user tables, their columns, then
        /// triggers, views, procedures, table-valued functions (TF and IF) and scalar functions.
        /// Tables outside dbo are named schema.table. nvarchar max_length is in bytes, so it is
        /// halved: 100 gives nvarchar (50), while nvarchar(max) stores -1, which integer division
        /// turns into 0, so it shows as plain nvarchar. Columns are sorted only by column_id and
        /// carry their table's ID for matching.
        /// </summary>
        public static string AllObjectsDB = @"
    -- ============================================
    -- ✅ 1. Пользовательские таблицы с учетом схемы
    -- ============================================
    SELECT
        object_id AS [ID],
        CASE
            WHEN ss.name = 'dbo' THEN st.name
            ELSE ss.name + '.' + st.name
        END AS [Name]
    FROM
        sys.tables st
        LEFT JOIN sys.schemas ss ON st.schema_id = ss.schema_id
    WHERE
        is_ms_shipped = 0
    ORDER BY
        st.schema_id, st.name;

    -- ============================================
    -- ✅ 2. Столбцы таблиц с типами и nullable
    -- ============================================
    SELECT
        C.name AS [Name],
        T.object_id AS [ID],
        CASE
            WHEN DataType.name = 'nvarchar' AND C.max_length / 2 <> 0 
                THEN DataType.name + ' (' + CAST(C.max_length / 2 AS NVARCHAR) + ')'
            ELSE DataType.name
        END AS [DataType],
        CASE
            WHEN C.is_nullable = 0 THEN 'not null'
            ELSE 'null'
        END AS [NULLable]
    FROM
        sys.tables T
        LEFT JOIN sys.columns C ON T.object_id = C.object_id
        LEFT JOIN sys.types DataType ON C.user_type_id = DataType.user_type_id
    WHERE
        is_ms_shipped = 0
    ORDER BY
        column_id;

    -- ============================================
    -- ✅ 3. Триггеры(не системные)
    -- ============================================
    SELECT
        Name,
        parent_obj
    FROM
        sysobjects
    WHERE
        xtype = 'TR'
        AND name NOT LIKE 'MSMerge%'
        AND name NOT LIKE 'sysmerge%'
    ORDER BY
        Name;

    -- ============================================
    -- ✅ 4. Представления(не системные)
    -- ============================================
    SELECT
        Name,
        parent_obj
    FROM
        sysobjects
    WHERE
        xtype = 'V'
        AND name NOT LIKE 'MSMerge%'
        AND name NOT LIKE 'sysmerge%'
    ORDER BY
        Name;

    -- ============================================
    -- ✅ 5. Хранимые процедуры(не системные)
    -- ============================================
    SELECT
        Name,
        parent_obj
    FROM
        sysobjects
    WHERE
        xtype = 'P'
        AND name NOT LIKE 'MSMerge%'
        AND name NOT LIKE 'sysmerge%'
    ORDER BY
        Name;

    -- ============================================
    -- ✅ 6. Табличные функции(не системные)
    -- ============================================
    SELECT
        Name,
        parent_obj
    FROM
        sysobjects
    WHERE
        xtype IN ('TF', 'IF')
        AND name NOT LIKE 'MSMerge%'
        AND name NOT LIKE 'sysmerge%'
    ORDER BY
        Name;

    -- ============================================
    -- ✅ 7. Скаляные функции(не системные)
    -- ============================================
    SELECT
        Name,
        parent_obj
    FROM
        sysobjects
    WHERE
        xtype = 'FN'
        AND name NOT LIKE 'MSMerge%'
        AND name NOT LIKE 'sysmerge%'
    ORDER BY
        Name;
    ";

        /// <summary>
        /// Single-value queries returning the server version string and the session language name.
        /// </summary>
        public static string VersionServer = "SELECT @@version;";
        public static string LanguageServer = "Select @@language";

        /// <summary>
        /// Lists online databases, leaving out the system ones and distribution, sorted by name.
        /// </summary>
        public static string AllDataBases =
            @"SELECT [database_id], [name]
            FROM [sys].[databases] 
            WHERE [name] NOT IN ('master', 'tempdb', 'model', 'msdb', 'distribution') 
                 AND [state_desc] = 'ONLINE' 
            Order by name";

        /// <summary>
        /// Yields one row when a user table named exactly ECRReceipts exists and no rows otherwise.
        /// </summary>
        public static string CheckMI =
            @" select name as [Name] from sys.tables where is_ms_shipped = 0 and name = 'ECRReceipts'";
    }
}
