/*
 * Copies one database into another, where modelOut is always the side read from and modelIn the
 * side written to, and each may be PostgreSQL or SQL Server independently. ConfirmStartConversion
 * and CheckDB only return decisions and change no data. StartConvert_v2Mid does the work: it
 * empties the chosen groups in the target, lists the source tables parents first, and copies each
 * allowed table with NULLs replaced by defaults. It then optionally rebuilds stock as opening
 * operations, advances id counters, verifies and reports. The steps share the group checkboxes,
 * both models and the progress fields convertProgressStep and convertProgressTotal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Ookii.Dialogs.WinForms;
using LormeVan.BusinesLogic;
using LormeVan.Database;

namespace NortaDor
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Asks the user to confirm the run; the time-estimate line, if found in the preview, is
        /// shown in the main text and the full preview plus selected groups go in the expandable
        /// area. Closing the dialog counts as No.
        /// </summary>
        private bool ConfirmStartConversion(string preview, string selectedSummary = null)
        {
            // Takes the first non-empty trimmed line that mentions a time estimate or says the run
            // may take some time, ignoring case; when no line matches, timeText is null and only
            // the clearing warning is shown.
            string timeText = preview.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Trim())
                .FirstOrDefault(l => l.IndexOf("Оценка времени", StringComparison.OrdinalIgnoreCase) >= 0
                    || l.IndexOf("может занять", StringComparison.OrdinalIgnoreCase) >= 0);

            // The clearing warning is always the content, because the copy starts by emptying the
            // target; the estimate line, when found, follows on its own line.
            string instruction = "Данные в базе-приёмнике будут очищены перед конвертацией.";
            if (!string.IsNullOrEmpty(timeText))
                instruction += "\n" + timeText;

            // The expanded area always holds the full preview, including the time line already
            // shown above, and the selected groups follow after a blank line only when a non-blank
            // summary is passed.
            string expandedInfo = preview.TrimEnd();
            if (!string.IsNullOrWhiteSpace(selectedSummary))
                expandedInfo += "\n\nВыбранные данные:\n" + selectedSummary.TrimEnd();

            DialogResult result = DialogResult.No;
            // AllowDialogCancellation lets Escape and the close box dismiss the dialog, and
            // ExpandFooterArea places the collapsed details in the footer instead of right under
            // the content.
            TaskDialog taskDialog = new TaskDialog
            {
                MainIcon = TaskDialogIcon.Information,
                ButtonStyle = TaskDialogButtonStyle.CommandLinks,
                WindowTitle = "Внимание",
                MainInstruction = "Начать процесс конвертирования базы данных?",
                Content = instruction,
                AllowDialogCancellation = true,
                ExpandedByDefault = false,
                ExpandedControlText = "Объём и выбранные данные",
                ExpandFooterArea = true,
                ExpandedInformation = expandedInfo,
            };
            // With the CommandLinks style each button is drawn as a command link; the empty notes
            // leave only the captions visible.
            TaskDialogButton btnYes = new TaskDialogButton("Начать")
            {
                CommandLinkNote = "",
            };
            TaskDialogButton btnCancel = new TaskDialogButton("Отмена")
            {
                CommandLinkNote = "",
            };
            // The result is only set by a button click, so dismissing the dialog leaves it at No.
            taskDialog.ButtonClicked += (sender, e) =>
            {
                // Buttons are compared by reference, so only this exact btnYes instance counts as
                // consent and the cancel button explicitly sets No.
                if (e.Item == btnYes)
                    result = DialogResult.Yes;
                else
                    result = DialogResult.No;
            };
            taskDialog.Buttons.Add(btnYes);
            // Command links appear in the order they are added, so Start is shown above Cancel.
            taskDialog.Buttons.Add(btnCancel);
            // Blocks until the dialog closes, owned by this form; the ButtonClicked handler runs
            // during this call, so result is final once it returns.
            taskDialog.ShowDialog(this);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Runs both check queries on the source; any row in either table makes the result false.
        /// Both tables are returned in dsCheck, not-ignorable errors first.
        /// </summary>
        private bool CheckDB(out DataSet dsCheck)
        {
            dsCheck = new DataSet();
            bool isCheckStatus = true;
            SetMessageProgress("Запуск процедуры проверки соответствия данных");
            // Both check queries run against the source connection through QueryAll; the table
            // names set here are how a caller finds each result in dsCheck.
            DataTable dtCheckIgnore = QueryAll(TextQuery.CheckDBIgnore, modelOut.ConnectionString);
            dtCheckIgnore.TableName = "dtCheckIgnore";

            DataTable dtCheckNotIgnore = QueryAll(TextQuery.CheckDBNotIgnore, modelOut.ConnectionString);
            dtCheckNotIgnore.TableName = "dtCheckNotIgnore";
            dsCheck.Tables.Add(dtCheckNotIgnore);
            dsCheck.Tables.Add(dtCheckIgnore);

            // Each result row must have Name, Current, ID and Description columns. Every row is
            // logged as its own Information entry under a header, and a single row is enough to
            // clear isCheckStatus.
            if (dtCheckIgnore.Rows.Count > 0)
            {
                isCheckStatus = false;
                AppLogs.MessageLog("-----", ELogStatus.Information, false);
                AppLogs.MessageLog("Ошибки, которые в некоторых случаях можно игнорировать:", ELogStatus.Information, false);
                AppLogs.MessageLog("Для анализа ситуации откройте соответствующий документ (операцию или оплату) и проверьте введенное значение", ELogStatus.Information, false);
                AppLogs.MessageLog("-----", ELogStatus.Information, false);
                foreach (DataRow row in dtCheckIgnore.Rows)
                {
                    AppLogs.MessageLog($"{row["Name"]}. \nТекущее значение: {row["Current"]} \n{row["ID"]} {row["Description"]}", ELogStatus.Information, false);
                }
            }

            // This group is logged after the ignorable one, so in the log the not-ignorable errors
            // come last even though they come first in dsCheck.
            if (dtCheckNotIgnore.Rows.Count > 0)
            {
                isCheckStatus = false;
                AppLogs.MessageLog("-----", ELogStatus.Information, false);
                AppLogs.MessageLog("Ошибки, которые нельзя игнорировать:", ELogStatus.Information, false);
                AppLogs.MessageLog("Для исправления ситуации откройте соответствующую номенклатуру (товар, партнёр, объект или организации) и проверьте введенное значение", ELogStatus.Information, false);
                AppLogs.MessageLog("-----", ELogStatus.Information, false);
                foreach (DataRow row in dtCheckNotIgnore.Rows)
                {
                    AppLogs.MessageLog($"{row["Name"]}. \nТекущее значение: {row["Current"]} \n{row["ID"]} {row["Description"]}", ELogStatus.Information, false);
                }
            }
            // True only when both queries returned no rows; dsCheck carries both tables in either
            // case, so a caller can show them regardless of the result.
            return isCheckStatus;
        }

        /// <summary>
        /// Performs the whole copy. isAllIn copies every listed table except two fixed ones,
        /// without looking at the group checkboxes. isStore rebuilds stock as operations when
        /// operations themselves are not copied. Every database command here runs with an unlimited
        /// timeout, and any failure other than cancellation is logged and passed to the caller.
        /// </summary>
        private void StartConvert_v2Mid(bool isAllIn, bool isStore)
        {
            try
            {
                // Checked before the target is cleared, so a cancellation requested by this point
                // leaves the target untouched.
                ThrowIfConvertCancelled();
                BeginConvertProgress(0);

                ProgressStep("Очистка данных в таблице-приемнике");
                // The target is emptied first for the selected groups, with no timeout, because
                // large tables can take long to clear.
                if (modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The clear runs on the target with its own connection. Both branches pass the
                    // Users, Goods, Objects, Partners, Organizations, Tables, Operations and
                    // Equipment checkboxes in the same order, so the same groups are emptied
                    // whichever engine the target uses.
                    using (NpgsqlConnection npgsql = new NpgsqlConnection(modelIn.ConnectionString))
                    {
                        npgsql.Open();
                        using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand(
                            this.databaseManager.QueryClearTablesPostgres(true, this.chbUsers.Checked, this.chbGoods.Checked, this.chbObjects.Checked, this.chbPartners.Checked, this.chbOrganizations.Checked, this.chbTables.Checked, this.chbOperations.Checked, this.chbEquipment.Checked), npgsql))
                        {
                            npgsqlCommand.CommandTimeout = 0;
                            npgsqlCommand.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    using (SqlConnection sqlConnectionOut = new SqlConnection(modelIn.ConnectionString))
                    {
                        sqlConnectionOut.Open();
                        new SqlCommand(
                            this.databaseManager.QueryClearTables(true, chbUsers.Checked, chbGoods.Checked, chbObjects.Checked, chbPartners.Checked, chbOrganizations.Checked, chbTables.Checked, chbOperations.Checked, chbEquipment.Checked), sqlConnectionOut)
                        { CommandTimeout = 0 }
                        .ExecuteNonQuery();
                    }
                }

                // The table list and its object ids come from the source, so the source schema
                // decides which tables are copied and in what order.
                string queryTablesList = string.Empty;
                DataTable table = new DataTable();
                // Roots are public base tables that hold no foreign key. Each foreign key then
                // adds the referencing table one level below the table it references, and DISTINCT
                // ON with depth DESC keeps each table's deepest level. For example, if orders
                // references partners and ordersdetails references orders and goods, partners and
                // goods get 0, orders 1 and ordersdetails 2. The final ORDER BY depth then inserts
                // them in that order.
                if (modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // PostgreSQL версия: поддержка зависимостей и CTE
                    queryTablesList = @"WITH RECURSIVE table_deps AS (
  SELECT 
    c.oid as object_id,
    c.relname AS name,
    0 AS depth
  FROM pg_class c
  JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE c.relkind = 'r'
    AND n.nspname = 'public'
    AND NOT EXISTS (
      SELECT 1
      FROM pg_constraint con
      WHERE con.contype = 'f'
        AND con.conrelid = c.oid
    )

  UNION ALL

  SELECT 
    child.oid,
    child.relname,
    td.depth + 1
  FROM pg_constraint con
  JOIN pg_class parent ON parent.oid = con.confrelid
  JOIN pg_class child ON child.oid = con.conrelid
  JOIN pg_namespace n ON child.relnamespace = n.oid
  JOIN table_deps td ON td.object_id = parent.oid
  WHERE con.contype = 'f'
    AND n.nspname = 'public'
)
SELECT object_id, name, depth FROM (
SELECT DISTINCT ON (object_id)
  object_id,
  name,
  depth
FROM table_deps
ORDER BY object_id, depth DESC
) deps
ORDER BY depth;";

                    table = QueryAllPostgres(queryTablesList, modelOut.ConnectionString);
                }
                else
                {
                    // Same dependency walk for SQL Server, limited to dbo roots; MAX(depth) per
                    // table with ORDER BY depth ensures parents are inserted before the tables
                    // that reference them. A foreign-key cycle would make the recursion run until
                    // the recursion limit error.
                    queryTablesList =
"WITH TableDeps AS (\r\n    SELECT \r\n        t.object_id,\r\n        t.name  AS name,\r\n        0 AS depth\r\n    FROM sys.tables t\r\n    WHERE NOT EXISTS (\r\n        SELECT 1 \r\n        FROM sys.foreign_keys fk\r\n        WHERE fk.parent_object_id = t.object_id\r\n    ) AND schema_id = SCHEMA_ID('dbo') \r\n    UNION ALL\r\n\r\n    SELECT \r\n        child.object_id,\r\n        child.name ,\r\n        td.depth + 1\r\n    FROM sys.foreign_keys fk\r\n    JOIN sys.tables parent ON parent.object_id = fk.referenced_object_id\r\n    JOIN sys.tables child ON child.object_id = fk.parent_object_id\r\n    JOIN TableDeps td ON td.object_id = parent.object_id)\r\nSELECT \r\n    object_id,\r\n    name,\r\n    MAX(depth) AS depth\r\nFROM TableDeps\r\nGROUP BY object_id, name\r\nORDER BY depth;";

                    table = QueryAll(queryTablesList, modelOut.ConnectionString);
                }
                // One extra progress step is reserved only under the same condition that runs the
                // stock transfer below. With 40 listed tables, three steps already taken and stock
                // enabled, the total is 3 + 40 + 1 + 5 = 49.
                int storeInSteps = isStore && !chbOperations.Checked ? 1 : 0;
                // The total counts every table row even though some are skipped below, plus one
                // step for stock transfer when it will run and the fixed closing steps; it is
                // recomputed after the loop so the bar can still reach the end.
                convertProgressTotal = convertProgressStep + table.Rows.Count + storeInSteps + 1 + 2 + 1 + 1;

                foreach (DataRow dr in table.Rows)
                {
                    // Checked at the start of every table, so a cancellation stops the copy before
                    // the next table is read.
                    ThrowIfConvertCancelled();

                    // These two tables are never copied, even when isAllIn is true, so the target
                    // keeps its own contents for them.
                    if (string.Equals(dr["name"].ToString(), "GoodsMeasure", StringComparison.OrdinalIgnoreCase) || string.Equals(dr["name"].ToString(), "OperationsTypes", StringComparison.OrdinalIgnoreCase))
                    { continue; }

                    // When isAllIn is false, each table is copied only if its group checkbox is
                    // ticked; names not listed in the switch fall through and are always copied.
                    if (!isAllIn)
                    {
                        // Names are lowered with the invariant culture, so matching ignores
                        // whatever case the source catalogue returns the names in.
                        switch (dr["name"].ToString().ToLowerInvariant())
                        {
                            // PaymentsTypes is always copied regardless of checkboxes.
                            case "paymentstypes":
                                break;
                            // These tables are never copied in selective mode.
                            case "currencies":
                            case "edodocs":
                            case "goodsmeasure":
                            case "operationstypes":
                            case "alcodeclobjects":
                            case "alcodeclpartners":
                            case "applicationlog":
                            case "documentstypes":
                            case "goodsquantitycontrol":
                            case "documents":
                            case "edofiles":
                                continue;
                            // Order headers and their details share one checkbox, so they are
                            // copied or skipped together.
                            case "ordersdetails":
                            case "orders":
                                if (!this.chbOrders.Checked)
                                    continue;
                                break;
                            case "bonuses":
                                if (!this.chbBonuses.Checked)
                                    continue;
                                break;
                            case "certificates":
                                if (!this.chbCertificates.Checked)
                                    continue;
                                break;
                            case "prepayments":
                                if (!this.chbPrepayments.Checked)
                                    continue;
                                break;
                            // The Operations checkbox also takes part in the target clear, and it
                            // decides the stock transfer below, which runs only when this group is
                            // not copied.
                            case "operations":
                            case "documentsfiles":
                            case "cashtypes":
                            case "cashbook":
                            case "payments":
                            case "receipts":
                                if (!this.chbOperations.Checked)
                                    continue;
                                break;
                            // All EGAIS tables, including the alcohol part of operations, follow
                            // this single checkbox.
                            case "egaiseditdoc":
                            case "egaissendutm":
                            case "egaistickets":
                            case "egaisexcise":
                            case "egaisutmdoc":
                            case "egaishistorydoc":
                            case "egaisoperations":
                            case "operationsalcohol":
                                if (!this.chbEGAIS.Checked)
                                    continue;
                                break;
                            case "advertisings":
                            case "advertisingitems":
                                if (!chbAdvertistings.Checked)
                                    continue;
                                break;
                            case "scheduler":
                                if (!chbSheduler.Checked)
                                    continue;
                                break;
                            case "pricesrules":
                                if (!chbSystemLoyality.Checked)
                                    continue;
                                break;
                            case "notifications":
                                if (!chbNotifications.Checked)
                                    continue;
                                break;
                            case "configuration":
                                if (!chbConfig.Checked)
                                    continue;
                                break;
                            // Attributes have their own checkbox apart from Goods, so goods can be
                            // copied while their attributes are skipped.
                            case "goodsattributes":
                                if (!this.chbAttributes.Checked)
                                    continue;
                                break;
                            // Price groups, goods groups and property types follow the Goods
                            // checkbox together with the goods tables themselves.
                            case "goodsbarcodes":
                            case "goodsstoplist":
                            case "goodsalcohol":
                            case "pricesgroups":
                            case "goodsgroups":
                            case "goodsimages":
                            case "goodsprices":
                            case "goodsproperties":
                            case "propertiestypes":
                            case "goods":
                                if (!this.chbGoods.Checked)
                                    continue;
                                break;
                            case "equipmentgroups":
                            case "equipment":
                                if (!this.chbEquipment.Checked)
                                    continue;
                                break;
                            case "goodsanalogs":
                                if (!chbAnalogs.Checked)
                                    continue;
                                break;
                            case "goodsmodifiers":
                                if (!chbModifiers.Checked)
                                    continue;
                                break;
                            case "menugoods":
                            case "menu":
                                if (!chbMenu.Checked)
                                    continue;
                                break;
                            case "partnerscontacts":
                            case "partnersgroups":
                            case "partners":
                            case "partnersproperties":
                                if (!chbPartners.Checked)
                                    continue;
                                break;
                            case "recipes":
                            case "recipesinfo":
                                if (!chbRecipes.Checked)
                                    continue;
                                break;
                            case "rates":
                                if (!chbRates.Checked)
                                    continue;
                                break;
                            case "usersgroups":
                            case "users":
                                if (!chbUsers.Checked)
                                    continue;
                                break;
                            // RolesUsers follows the same Users checkbox as UsersGroups and Users.
                            case "rolesusers":
                                if (!chbUsers.Checked)
                                    continue;
                                break;
                            case "setcomponents":
                            case "sets":
                                if (!chbSets.Checked)
                                    continue;
                                break;
                            case "tables":
                            case "tablesgroups":
                                if (!chbTables.Checked)
                                    continue;
                                break;
                            case "subscriptions":
                            case "subscriptionhistory":
                                if (!chbSubscriptions.Checked)
                                    continue;
                                break;
                            case "objectsgroups":
                            case "objects":
                                if (!chbObjects.Checked)
                                    continue;
                                break;
                            case "organizations":
                            case "organizationsgroups":
                            case "organizationscontacts":
                            case "organizationsproperties":
                                if (!this.chbOrganizations.Checked)
                                    continue;
                                break;
                        }
                    }

                    // Per-table buffers are recreated on each pass so nothing from the previous
                    // table carries over.
                    string stringColumnProduct = string.Empty;
                    string stringQueryProduct = string.Empty;
                    DataTable queryDataTable = new DataTable();
                    DataSet inData = new DataSet();

                    string tableName = string.Empty;
                    // This branch follows the source type, while the insert further down follows
                    // the target type, so the read and write sides can be different engines.
                    if (modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        // Builds a SELECT list per table replacing NULLs with type defaults: 0 for
                        // numeric types, false for boolean, a single zero byte for bytea, 00:00 for
                        // time, 1900-01-01 for date/timestamp types and an empty string otherwise,
                        // so target columns declared NOT NULL accept the rows. Color, Font,
                        // FontColor and ImageData are copied as is, and rowguid is left out.
                        stringColumnProduct = @"WITH 
	COLS AS (
		SELECT
			A.ATTNAME AS COLUMN_NAME,
			FORMAT_TYPE(A.ATTTYPID, A.ATTTYPMOD) AS DATA_TYPE
		FROM
			PG_ATTRIBUTE A
			JOIN PG_CLASS C ON A.ATTRELID = C.OID
			JOIN PG_NAMESPACE N ON C.RELNAMESPACE = N.OID
		WHERE" +
                $"\t\t\tC.OID =  {dr["object_id"]} " +
                @"			AND N.NSPNAME = 'public' 
			AND A.ATTNUM > 0
			AND NOT A.ATTISDROPPED
			AND A.ATTNAME <> 'rowguid'
	)SELECT
	'SELECT ' || STRING_AGG(
		CASE
			WHEN COLUMN_NAME IN ('Color', 'Font', 'FontColor', 'ImageData') THEN QUOTE_IDENT(COLUMN_NAME)
			WHEN DATA_TYPE ILIKE '%int%'
			OR DATA_TYPE ILIKE '%numeric%'
			OR DATA_TYPE ILIKE '%double%'
			OR DATA_TYPE ILIKE '%real%' THEN 'COALESCE(' || QUOTE_IDENT(COLUMN_NAME) || ', 0) AS ' || QUOTE_IDENT(COLUMN_NAME)
			WHEN DATA_TYPE = 'boolean' THEN 'COALESCE(' || QUOTE_IDENT(COLUMN_NAME) || ', false) AS ' || QUOTE_IDENT(COLUMN_NAME)
			WHEN DATA_TYPE ILIKE '%bytea%' THEN 'COALESCE(' || QUOTE_IDENT(COLUMN_NAME) || ', E''\\x00'') AS ' || QUOTE_IDENT(COLUMN_NAME)
			WHEN DATA_TYPE LIKE 'time %' THEN 'COALESCE(' || QUOTE_IDENT(COLUMN_NAME) || ', ''00:00'') AS ' || QUOTE_IDENT(COLUMN_NAME)
			WHEN DATA_TYPE ILIKE '%date%'
			OR DATA_TYPE ILIKE '%time%'
			OR DATA_TYPE ILIKE '%timestamp%' THEN 'COALESCE(' || COLUMN_NAME || ', ''1900-01-01'') AS ' || COLUMN_NAME || ''
			ELSE 'COALESCE(' || QUOTE_IDENT(COLUMN_NAME) || ', '''') AS ' || QUOTE_IDENT(COLUMN_NAME)
		END,
		', '
	) AS QUERY_STRING FROM 
	COLS;";

                        // The generator runs on the source and returns one string in a single row,
                        // with the table's object id pasted into its text. For columns id integer
                        // and note text it yields SELECT COALESCE(id, 0) AS id, COALESCE(note, '')
                        // AS note, since QUOTE_IDENT adds quotes only where a name needs them,
                        // such as mixed-case names.
                        using (NpgsqlConnection conn = new NpgsqlConnection(modelOut.ConnectionString))
                        {
                            conn.Open();
                            using (NpgsqlCommand cmd = new NpgsqlCommand(stringColumnProduct, conn))
                            {
                                cmd.CommandTimeout = 0;
                                stringQueryProduct = cmd.ExecuteScalar()?.ToString();
                            }
                        }

                        // The generated list is completed with the source table name; if the
                        // column query returned null the text starts without a SELECT and the fill
                        // fails.
                        stringQueryProduct += $" FROM {dr["name"]}";

                        // The adapter opens and closes the connection itself, and the rows land in
                        // a fresh DataSet under the name Tables, so Tables[0] is always this
                        // table's data.
                        inData = new DataSet();

                        using (var conn = new NpgsqlConnection(modelOut.ConnectionString))
                        using (var da = new NpgsqlDataAdapter(stringQueryProduct, conn))
                        {
                            da.SelectCommand.CommandTimeout = 0; // Бесконечное ожидание

                            // Заполнение DataSet
                            da.Fill(inData, "Tables");
                        }

                        queryDataTable = inData.Tables[0];
                        // The source table name is reused unchanged as the target table name, so
                        // both databases must name the table the same way.
                        tableName = dr["name"].ToString();
                    }
                    else
                    {
                        // SQL Server variant of the same NULL replacement; every item ends with ",
                        // " and the trailing comma is cut by taking LEN minus one, since LEN
                        // ignores the trailing space. Types outside the listed names, including
                        // dates, get an empty-string default.
                        stringColumnProduct =
@"DECLARE @TextProduct NVARCHAR(MAX) = '' 
SELECT @TextProduct = @TextProduct 
 +  CASE 
  WHEN c.Name IN ('Color', 'Font', 'FontColor', 'ImageData') THEN Quotename(c.Name) 
  WHEN t.name IN ('decimal', 'float', 'int', 'tinyint') THEN 'ISNULL(' + Quotename(c.Name) + ', 0) AS ' + Quotename(c.Name) 
  WHEN t.name = 'varbinary' then 'ISNULL(' + Quotename(c.Name) + ','+'0x0'+') as '+ Quotename(c.Name) 
  ELSE 'ISNULL(' + Quotename(c.Name) + ', '''') AS ' + Quotename(c.Name) 
 END + ', ' 
 FROM sys.columns c 
 LEFT JOIN sys.types t ON c.system_type_id = t.system_type_id AND c.user_type_id = t.user_type_id " +
        $" WHERE object_id = {dr["object_id"]} AND c.name <> 'rowguid' " +
        @" SET @TextProduct = LEFT(@TextProduct, LEN(@TextProduct) - 1) 
 SELECT 'SELECT ' + @TextProduct";
                        // For columns ID int and Name nvarchar the builder produces ISNULL([ID],
                        // 0) AS [ID], ISNULL([Name], '') AS [Name] followed by a comma and a
                        // space. LEN stops before the space, so dropping one character removes the
                        // comma. The scalar then becomes SELECT ISNULL([ID], 0) AS [ID],
                        // ISNULL([Name], '') AS [Name].
                        using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(modelOut.ConnectionString))
                        {
                            conn.Open();
                            stringQueryProduct = new System.Data.SqlClient.SqlCommand(stringColumnProduct, conn) { CommandTimeout = 0 }.ExecuteScalar().ToString();
                        }

                        stringQueryProduct += $" FROM {dr["name"]}";

                        inData = new DataSet();
                        // Given a connection string, the adapter opens and closes its own
                        // connection for the fill.
                        using (var da = new SqlDataAdapter(stringQueryProduct, modelOut.ConnectionString))
                        {
                            da.SelectCommand.CommandTimeout = 0;
                            da.Fill(inData, "Tables");
                        }
                        queryDataTable = inData.Tables[0];
                        tableName = dr["name"].ToString();
                    }

                    // Only tables that pass the filters advance the progress, which is why the
                    // total is reset after the loop.
                    ProgressStep($"Перенос таблицы «{tableName}»");
                    // The whole table is held in memory and written in one call; the target type
                    // picks the PostgreSQL or SQL Server bulk routine.
                    if (modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        AppLogs.MessageLog(tableName, ELogStatus.Information, false);
                        // The last argument is false here and true for stock operations, which are
                        // inserted without their identity values.
                        BulkInsertPostgres(queryDataTable, tableName, modelIn.ConnectionString, false);
                    }
                    else
                    {
                        AppLogs.MessageLog(tableName, ELogStatus.Information, false);
                        BulkIns(queryDataTable, tableName, modelIn.ConnectionString);
                    }
                }

                // Stock is turned into opening operations only when operations themselves are not
                // copied, otherwise the copied operations already produce the stock.
                if (isStore && !chbOperations.Checked)
                {
                    ProgressStep("Перенос остатков склада в операции");

                    // The two engine types are resolved separately, since stock is read from the
                    // source and the operations are written to the target.
                    bool outIsPostgres = modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL;
                    bool inIsPostgres = modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL;

                    // On PostgreSQL store is refreshed before reading, otherwise it may show stale
                    // or empty stock.
                    if (outIsPostgres)
                        RefreshPostgresStoreView(modelOut.ConnectionString, "источнике");

                    // Yields one entry per object that has any store row, except object 0; each
                    // object is then read and written on its own.
                    DataTable dtStoreOut = outIsPostgres
                        ? QueryAllPostgres("select distinct objectid as ObjectID from store where objectid <> 0",
                            modelOut.ConnectionString)
                        : QueryAll("select distinct objectid as ObjectID from store where objectid <> 0",
                            modelOut.ConnectionString);

                    AppLogs.MessageLog(
                        $"Остатки: объектов с остатками на источнике — {dtStoreOut.Rows.Count}",
                        ELogStatus.Information, false);

                    // With no objects the loop below does nothing, and both counters are logged as
                    // zero.
                    if (dtStoreOut.Rows.Count == 0)
                        AppLogs.MessageLog(
                            "Остатки: store на источнике пуст (нет операций со Status=1 или matview не обновлён).",
                            ELogStatus.Warning, false);

                    // Positions and generated operation rows are counted separately for the
                    // summary log.
                    int storeGoodsInserted = 0;
                    int storeOperationRows = 0;
                    // One timestamp is taken for the whole transfer, so every generated row
                    // carries the same created, edited and document dates.
                    DateTime nowStore = DateTime.Now;
                    foreach (DataRow row in dtStoreOut.Rows)
                    {
                        DataTable dtOperationStore = new DataTable();
                        // A fresh table from CreateDToperations holds one object's rows, so each
                        // object is written with its own bulk insert.
                        CreateDToperations(out dtOperationStore);
                        int objectId = Convert.ToInt32(row["ObjectID"]);

                        // Only positions with positive quantity after rounding to three decimals
                        // are taken. PriceIn comes from price group 1 and PriceOut from the
                        // object's own price group, both defaulting to 0 when missing.
                        string storeQuery = "select s.goodid, s.attributeid, cast(quantity as decimal(18,3)) as quantity, ob.PriceGroupID, DocPrefix, " +
                                            "coalesce(gp.price, 0) as PriceOut, coalesce(gp1.price, 0) as PriceIn, coalesce(vg.vatvalue,0) vatvalue  " +
                                            "from store s " +
                                            "left join objects ob on ob.id = s.objectid " +
                                            "left join goodsprices gp on gp.PriceGroupID = ob.PriceGroupID and s.GoodID = gp.GoodID " +
                                            "left join goodsprices gp1 on gp1.PriceGroupID = 1 and s.GoodID = gp1.GoodID " +
                                            "left join vatsgroups vg on vg.id = (select vatgroupid from goods where id = s.goodid)  " +
                                            $"where objectid = {objectId} and cast(quantity as decimal(18,3))>0";

                        DataTable dtObjectStock = outIsPostgres
                            ? QueryAllPostgres(storeQuery, modelOut.ConnectionString)
                            : QueryAll(storeQuery, modelOut.ConnectionString);

                        foreach (DataRow item in dtObjectStock.Rows)
                        {
                            storeGoodsInserted++;
                            // The query coalesces prices and VAT and filters quantity to positive
                            // values, so none of these conversions meets DBNull.
                            decimal priceIn = Convert.ToDecimal(item["PriceIn"]);
                            decimal priceOut = Convert.ToDecimal(item["PriceOut"]);
                            decimal vatValue = Convert.ToDecimal(item["Vatvalue"]);
                            // The CalcPriceWithoutVat results are stored as VatIn and VatOut on
                            // both rows of the position.
                            decimal priceInVat = CalcPriceWithoutVat(priceIn, vatValue);
                            decimal priceOutVat = CalcPriceWithoutVat(priceOut, vatValue);
                            decimal quantity = Convert.ToDecimal(item["Quantity"]);

                            // Each stock position produces two rows of OperType 4: a zero-quantity
                            // row with Sign -1 and a row with Sign 1 carrying the quantity, so
                            // Rows.Count is twice the position count.
                            DataRow newrow = dtOperationStore.NewRow();
                            newrow["OperType"] = 4;
                            newrow["ParentDoc"] = string.Empty;
                            newrow["DocPrefix"] = item["DocPrefix"];
                            // Every generated row has DocNumber 1 and takes the document prefix of
                            // its object; partner, reference and employee are 0.
                            newrow["DocNumber"] = 1;
                            newrow["PartnerID"] = 0;
                            newrow["ObjectID"] = objectId;
                            newrow["GoodID"] = item["GoodID"];
                            newrow["AttributeID"] = item["AttributeID"];
                            newrow["Quantity"] = 0;
                            newrow["Sign"] = -1;
                            newrow["ReferenceID"] = 0;
                            newrow["PriceIn"] = priceIn;
                            newrow["PriceInNotEdit"] = 0;
                            newrow["PriceOut"] = priceOut;
                            newrow["Total"] = 0;
                            newrow["PriceFirstSupplier"] = 0;
                            newrow["PriceOutNotEdit"] = 0;
                            newrow["Discount"] = 0;
                            newrow["VatIn"] = priceInVat;
                            newrow["VatOut"] = priceOutVat;
                            newrow["RoundSum"] = 0;
                            newrow["CurrencyID"] = 1;
                            newrow["CurrencyValue"] = 1;
                            newrow["CreatedUserID"] = 1;
                            newrow["CreatedDateTime"] = nowStore;
                            newrow["EditedUserID"] = 1;
                            newrow["EditedDateTime"] = nowStore;
                            newrow["EmployeeID"] = 0;
                            newrow["DocInNote"] = string.Empty;
                            newrow["DocInDate"] = nowStore;
                            newrow["Note"] = "TeltaRex. Перенесение остатков";
                            newrow["MachineName"] = System.Environment.MachineName;
                            newrow["OrganizationID"] = 1;
                            newrow["Status"] = 1;
                            newrow["GUID"] = string.Empty;
                            newrow["IsShipped"] = true;
                            dtOperationStore.Rows.Add(newrow);

                            newrow = dtOperationStore.NewRow();
                            newrow["OperType"] = 4;
                            newrow["ParentDoc"] = string.Empty;
                            newrow["DocPrefix"] = item["DocPrefix"];
                            newrow["DocNumber"] = 1;
                            newrow["PartnerID"] = 0;
                            newrow["ObjectID"] = objectId;
                            newrow["GoodID"] = item["GoodID"];
                            newrow["AttributeID"] = item["AttributeID"];
                            // Unlike the first row, this one carries the rounded source quantity
                            // and a Total; both rows share prices, VAT, dates and note.
                            newrow["Quantity"] = quantity;
                            newrow["ReferenceID"] = 0;
                            newrow["Sign"] = 1;
                            newrow["PriceIn"] = priceIn;
                            newrow["PriceOut"] = priceOut;
                            newrow["PriceOutNotEdit"] = 0;
                            newrow["Discount"] = 0;
                            newrow["VatIn"] = priceInVat;
                            newrow["VatOut"] = priceOutVat;
                            newrow["PriceInNotEdit"] = 0;
                            // Total uses the incoming price, e.g. quantity 2.5 at PriceIn 40 gives
                            // 100.
                            newrow["Total"] = priceIn * quantity;
                            newrow["PriceFirstSupplier"] = 0;
                            newrow["RoundSum"] = 0;
                            newrow["CurrencyID"] = 1;
                            newrow["CurrencyValue"] = 1;
                            newrow["CreatedUserID"] = 1;
                            newrow["CreatedDateTime"] = nowStore;
                            newrow["EditedUserID"] = 1;
                            newrow["EditedDateTime"] = nowStore;
                            newrow["EmployeeID"] = 0;
                            newrow["DocInNote"] = string.Empty;
                            newrow["DocInDate"] = nowStore;
                            newrow["Note"] = "TeltaRex. Перенесение остатков";
                            newrow["OrganizationID"] = 1;
                            newrow["MachineName"] = System.Environment.MachineName;
                            newrow["Status"] = 1;
                            newrow["GUID"] = string.Empty;
                            newrow["IsShipped"] = true;
                            dtOperationStore.Rows.Add(newrow);
                        }

                        // Objects with no positive stock produce no insert.
                        if (dtOperationStore.Rows.Count != 0)
                        {
                            // Counts inserted rows, not positions, so an object with 30 positions
                            // adds 60.
                            storeOperationRows += dtOperationStore.Rows.Count;
                            if (inIsPostgres)
                                BulkInsertPostgres(dtOperationStore, "Operations", modelIn.ConnectionString, true);
                            else
                                BulkInsNoID(dtOperationStore, "Operations", modelIn.ConnectionString);
                        }
                    }

                    AppLogs.MessageLog(
                        $"Остатки: позиций — {storeGoodsInserted}, строк Operations — {storeOperationRows}",
                        ELogStatus.Information, false);

                    // The target store is refreshed only when operations were actually inserted.
                    if (inIsPostgres && storeOperationRows > 0)
                        RefreshPostgresStoreView(modelIn.ConnectionString, "приёмнике");
                }

                // Resets the total to the steps already taken plus the remaining fixed ones,
                // because skipped tables were counted in the earlier estimate and would otherwise
                // leave the bar short of full.
                convertProgressTotal = convertProgressStep + 1 + 2 + 1 + 1;

                // After explicit ids were copied, sequences or IDENTITY counters are moved past
                // the maximum ids so new rows do not collide.
                if (modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    ProgressStep("Синхронизация sequence (PostgreSQL)");
                    using (var npgsql = new NpgsqlConnection(modelIn.ConnectionString))
                    {
                        npgsql.Open();
                        // The statement comes from databaseManager and runs on the target with no
                        // timeout. It must run after every bulk insert, so that the maximum ids it
                        // works from include all copied rows.
                        using (var npgsqlCommand = new NpgsqlCommand(this.databaseManager.QueryUpdateMaxIDPostgres(), npgsql))
                        {
                            npgsqlCommand.CommandTimeout = 0;
                            npgsqlCommand.ExecuteNonQuery();
                        }
                    }
                    // Runs only after the sequences are updated, as the last database step for a
                    // PostgreSQL target.
                    PostgresFinalUpdate();
                }
                else
                {
                    // The same step for a SQL Server target, followed by SqlFinalUpdate.
                    ProgressStep("Синхронизация IDENTITY (MSSQL)");
                    using (SqlConnection sqlConnectionOut = new SqlConnection(modelIn.ConnectionString))
                    {
                        sqlConnectionOut.Open();
                        using (SqlCommand sqlCommandOut = new SqlCommand(this.databaseManager.QueryUpdateMaxIDMSSQL(), sqlConnectionOut))
                        {
                            sqlCommandOut.CommandTimeout = 0;
                            sqlCommandOut.ExecuteNonQuery();
                        }
                    }
                    SqlFinalUpdate();
                }

                // Cancellation is checked once more before verification, since the steps above do
                // not check it.
                ThrowIfConvertCancelled();
                // Verification and the report are reached only when every earlier step succeeded,
                // since any exception leaves the try block first.
                VerifyIdentitiesAfterConvert();

                FinalizeConvertReport();
                // The version is read from the target. The current settings then take the target
                // connection and this assembly's version, so the stored connection now points at
                // the converted database.
                string versionbase = suppVersion(modelIn.ConnectionString, modelIn.DatabaseType);
                CurrentSettings_v2.ConnectionString = modelIn.ConnectionString;
                CurrentSettings_v2.SoftwareVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                // The record names the database version just read and the program version stored
                // above.
                ApplicationLog.AddRecord(
                    "Выполнена конвертация базы данных [TeltaRex -> TeltaRex]. " +
                    "Версия базы данных " + versionbase + ". " +
                    "Версия программы [" + CurrentSettings_v2.SoftwareVersion + "]",
                    ELogStatus.Information,
                    "TeltaRex Commerce");

                ShowConvertSuccessUi("TeltaRex Converter");
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown without logging, so it reaches the caller as
                // OperationCanceledException instead of being recorded like a failure.
                throw;
            }
            catch (Exception ex)
            {
                // Other failures are logged with their full text at Information level, then
                // rethrown by the bare throw, which keeps the original stack trace.
                AppLogs.MessageLog(ex.ToString(), ELogStatus.Information, false);
                throw;
            }
        }

        private void ShowConvertSuccessUi(string caption)
        {
            ShowConvertSuccessUiModern(caption);
        }
    }
}
