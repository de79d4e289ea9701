/*
 * Hosts query results in data grids and provides the actions around them: starting the SQL Server
 * profiler, opening recent documents and adding new query tabs. AddGrid turns each result table
 * into a read-only grid in its own workspace cell, or into a line on the message page. Each grid
 * carries a context menu for copying, quick filtering, previews and file export. Filter state
 * lives in the grid's Tag, so the unfiltered table can be restored later. Across all grids of one
 * results workspace, only the grid the user last activated shows its selection; the others have
 * their selection colors masked.
 */
using ConsoleQueryEditor.Controls;
using Krypton.Navigator;
using Krypton.Ribbon;
using Krypton.Toolkit;
using Krypton.Workspace;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Console
{
    public partial class fConsole_v2 : KryptonForm
    {
        // 
        // SQL Profiler (MSSQL Server)
        // 
        private void ShowProfiler()
        {
            try
            {
                // When the database type selector is at index 2, the profiler is refused with an
                // informational message and the method returns; every other index goes on to open
                // it with the configured connection string.
                if (cbDataBaseType.SelectedIndex == 2)
                {
                    MessageBox.Show("Профайлер реализован пока только для MSSQL.", "Console", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Local function handed to the profiler form as a callback. Each call opens a
                // fresh SqlConnection, asks the server for DB_ID() of the connection's current
                // database, converts the scalar to int and disposes the command and connection on
                // return.
                int GetDbId()
                {
                    using var con = new SqlConnection(ConsoleOptions.ConnectionString);
                    using var cmd = con.CreateCommand();
                    cmd.CommandText = "SELECT DB_ID()";
                    con.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
                // The form is shown modeless, with this window as owner, so the console stays
                // usable while it is open; any exception raised while building it is shown as its
                // full text.
                var f = new ProfilerForm(ConsoleOptions.ConnectionString, GetDbId);
                f.Show(this);
                f.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void GetTextLang()
        {
        }

        //
        // Recent documents
        // 



        private void Krrd_Click(object? sender, EventArgs? e)
        {
            // The recent-document item carries the file path in its Tag; the whole file is read as
            // text and replaces the content of the editor returned by GetFctb(false).
            var item = (KryptonRibbonRecentDoc)sender!;
            GetFctb(false).Text = File.ReadAllText(item.Tag.ToString()!);
        }

        private void kgbBackUp_Click(object? sender, EventArgs? e)
        {
            // Creates a new query form hosted as a borderless child control filling its page,
            // titled with the next page number: with three pages open, the title ends in 4.
            var f = new fQuery
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Text = $"{Translate.QueryNumber} {kwMain.PageCount + 1}",
                Visible = true
            };
            f.ApplyTheme(ConsoleTheme.IsDarkEffective);
            var page = new KryptonPage(f.Text);
            page.Controls.Add(f);
            // New query pages must not land in the options cell, so the query cell is made active
            // first whenever options is the active cell.
            if (kwMain.ActiveCell == kwcOptions) kwMain.ActiveCell = kwcQuery;
            kwMain.ActiveCell.Pages.Add(page);
            kwMain.ActiveCell.SelectedPage = page;
            f.Show();
        }

        //
        // Data grid
        // 
        private void AddGrid(KryptonWorkspaceCell kvc, DataTable? dt, bool isConfig = false)
        {
            // Each result cell is expected to hold pages named kpGrid and kpMessage. The message
            // box is emptied on every call before anything is appended to it.
            var kp = kvc.Pages["kpGrid"]!;
            var kpMessage = kvc.Pages["kpMessage"]!;
            ((KryptonTextBox)kpMessage.Controls["krtbMessage"]).Clear();
            var workspace = (KryptonWorkspace)((TableLayoutPanel)kp.Controls["tlpGrid"]).Controls["kryptonWorkspace2"];
            // A null table, or one with no columns, produces no grid: the message page is selected
            // and a success line is appended, in Bulgarian when isLanguageBg is set and in Russian
            // otherwise.
            if (dt == null || dt.Columns.Count == 0)
            {
                kvc.SelectedPage = kpMessage;
                ((KryptonTextBox)kpMessage.Controls["krtbMessage"]).Text += ConsoleOptions.isLanguageBg ? "Заявката е изпълнена успешно." : "Запрос выполнен успешно.";
                return;
            }

            // A result whose first column is named MessageInfoMiDaysQueries is treated as a
            // message: the value in its first row and first column goes to the message page
            // instead of a grid.
            if (dt.Columns[0].ColumnName == "MessageInfoMiDaysQueries")
            {
                kvc.SelectedPage = kpMessage;
                ((KryptonTextBox)kpMessage.Controls["krtbMessage"]).Text += dt.Rows[0][0].ToString();
            }

            else
            {
                kvc.SelectedPage = kp;
                // Every grid result gets its own group cell added to the inner workspace, so
                // several result sets from one run sit side by side; EnumerateGrids later finds
                // the grids through these cells.
                var kwc1 = new KryptonWorkspaceCell();
                kwc1.NavigatorMode = NavigatorMode.Group;
                workspace.Root.Children.Add(kwc1);
                var page = new KryptonPage("1");

               
                var dgv = new DataGridView();
                dgv.DataSource = dt;
                dgv.Dock = DockStyle.Fill;
                dgv.DataError += dgv_DataError;
                WireGridSelectionBehavior(dgv);
                // The grid is a read-only view of the result, with no adding, deleting or
                // reordering of columns, so the bound DataTable only changes through filtering.
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToOrderColumns = false;
                dgv.CellFormatting += dgv_CellFormatting!;
                dgv.CellDoubleClick += Dgv_CellDoubleClick!;
                ConsoleTheme.ApplyDataGridView(dgv, ConsoleTheme.IsDarkEffective);

                // The menu is built per grid because every item closes over this grid instance.
                dgv.ContextMenuStrip = BuildGridContextMenu(dgv);
               
               

                if (isConfig)
                {
                    // Only configuration results get a name, so code that looks for dgvConfig
                    // finds this grid; all other result grids stay unnamed.
                    dgv.Name = "dgvConfig";
                }



                // The grid must be a direct child of its page, because TryGetGridPage looks only
                // one level up and EnumerateGrids only one level down.
                page.Controls.Add(dgv);
                kwc1.Pages.Add(page);
            }
        }



        private ContextMenuStrip BuildGridContextMenu(DataGridView dgv)
        {
            // Each lambda captures dgv, so the actions keep acting on the grid the menu belongs
            // to, even after a filter has replaced its DataSource.
            return new ContextMenuStrip
            {
                Items =
                {
                    { "Копировать ячейку", null, (_, _) => CopyGridCell(dgv) },
                    { "Копировать строку (TSV)", null, (_, _) => CopyGridRowTsv(dgv) },
                    new ToolStripSeparator(),
                    { "Быстрый фильтр…", null, (_, _) => QuickFilterGrid(dgv) },
                    { "Сбросить фильтр", null, (_, _) => ClearGridFilter(dgv) },
                    new ToolStripSeparator(),
                    { "Авторазмер колонок", null, (_, _) => AutoSizeGridColumns(dgv) },
                    new ToolStripSeparator(),
                    { "Открыть TSV (c заголовками)…", null, (_, _) => OpenGridText(dgv, GridCopyFormat.Tsv, true) },
                    { "Открыть CSV (c заголовками)…", null, (_, _) => OpenGridText(dgv, GridCopyFormat.Csv, true) },
                    { "Открыть JSON…", null, (_, _) => OpenGridText(dgv, GridCopyFormat.Json, true) },
                    new ToolStripSeparator(),
                    { "Экспорт CSV…", null, (_, _) => ExportGrid(dgv, GridCopyFormat.Csv) },
                    { "Экспорт Excel (.xlsx)…", null, (_, _) => ExportGrid(dgv, GridCopyFormat.ExcelXlsx) },
                    { "Экспорт Excel (.xls)…", null, (_, _) => ExportGrid(dgv, GridCopyFormat.ExcelXlsHtml) }
                }
            };
        }

        private static KryptonPage? TryGetGridPage(DataGridView dgv)
        {
            try
            {
                // Only the direct parent is checked, so a grid hosted deeper yields null and the
                // filter indicator is then left unchanged.
                return dgv?.Parent as KryptonPage;
            }
            catch
            {
                return null;
            }
        }

        private static GridFilterState? GetOrCreateGridFilterState(DataGridView dgv, DataTable current)
        {
            if (dgv == null) return null;
            // Once created, the state is reused from Tag, so OriginalTable keeps pointing at the
            // unfiltered table captured on the first filter, not at the filtered copy bound later.
            if (dgv.Tag is GridFilterState st) return st;

            var page = TryGetGridPage(dgv);
            st = new GridFilterState
            {
                OriginalTable = current,
                OriginalPageText = page?.Text,
                FilterText = null
            };
            dgv.Tag = st;
            return st;
        }

        private static void UpdateGridFilterIndicator(DataGridView dgv)
        {
            try
            {
                var st = dgv?.Tag as GridFilterState;
                var page = TryGetGridPage(dgv!);
                if (st == null || page == null) return;

                // Building the title from the stored original keeps the suffix from stacking: "1"
                // becomes "1 [filter]" however often a filter is reapplied, and goes back to "1"
                // when the filter is cleared.
                var baseText = st.OriginalPageText ?? page.Text;
                if (string.IsNullOrWhiteSpace(st.FilterText))
                {
                    page.Text = baseText;
                }
                else
                {
                    page.Text = baseText + " [filter]";
                }

                // keep tooltip sane
                page.ToolTipTitle = page.Text;
                // The tooltip body shows the search text only while a filter is active; otherwise
                // it is empty.
                page.ToolTipBody = string.IsNullOrWhiteSpace(st.FilterText) ? string.Empty : ("Filter: " + st.FilterText);
            }
            catch
            {
                // best-effort only
            }
        }

        private static void CopyGridCell(DataGridView? dgv)
        {
            try
            {
                if (dgv?.CurrentCell == null) return;
                var v = dgv.CurrentCell.Value;
                // A null cell value becomes an empty string. Clipboard.SetText throws on an empty
                // string, and the catch swallows that, leaving the clipboard unchanged.
                var text = v == null ? string.Empty : Convert.ToString(v) ?? string.Empty;
                Clipboard.SetText(text);
            }
            catch
            {
                // best-effort
            }
        }

        private static void CopyGridRowTsv(DataGridView? dgv)
        {
            try
            {
                if (dgv?.CurrentRow == null) return;
                // Cells are taken in column index order, with CR and LF inside values replaced by
                // spaces so the row pastes as one line: values 1 and "a\r\nb" give "1\ta  b".
                var cells = dgv.CurrentRow.Cells
                    .Cast<DataGridViewCell>()
                    .Select(c => c?.Value == null ? string.Empty : (Convert.ToString(c.Value) ?? string.Empty))
                    .Select(s => s?.Replace("\r", " ").Replace("\n", " ") ?? string.Empty);
                Clipboard.SetText(string.Join("\t", cells));
            }
            catch
            {
                // best-effort
            }
        }

        private static void AutoSizeGridColumns(DataGridView? dgv)
        {
            try
            {
                if (dgv == null) return;
                // Switching to AllCells, resizing and switching back to None sizes the columns to
                // their content once. After that, widths stay fixed and user-resizable instead of
                // being refitted on every change.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }
            catch
            {
                // best-effort
            }
        }

        private void QuickFilterGrid(DataGridView dgv)
        {
            try
            {
                if (dgv == null) return;
                // Filtering works only when the grid is bound directly to a DataTable; any other
                // source leaves the grid untouched.
                if (dgv.DataSource is not DataTable current) return;

                var input = PromptText("Быстрый фильтр", "Строка поиска (по всем колонкам, содержит):", "");
                // PromptText returns null on Cancel, which leaves the grid as it is, while an
                // empty or blank entry clears the filter.
                if (input == null) return;
                input = input.Trim();

                if (input.Length == 0)
                {
                    // Clear filter
                    ClearGridFilter(dgv);
                    return;
                }

                var st = GetOrCreateGridFilterState(dgv, current);
                // The view is built over the original table, so each new search replaces the
                // previous filter instead of narrowing rows that are already filtered.
                var view = new DataView(st?.OriginalTable ?? current);
                var safe = EscapeRowFilterLikeValue(input);
                // Very simple "contains in any column" filter. Only string-based.
                var conditions = view.Table!.Columns.Cast<DataColumn>().Select(c => $"CONVERT([{c.ColumnName}], 'System.String') LIKE '%{safe}%'");
                view.RowFilter = string.Join(" OR ", conditions);
                // DataView is suitable for binding and also supports ToTable for materialization.
                dgv.DataSource = view.ToTable();

                // FilterText must be set before the indicator update, which reads it to decide the
                // page suffix and tooltip.
                if (st != null) st.FilterText = input;
                UpdateGridFilterIndicator(dgv);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static string EscapeRowFilterLikeValue(string value)
        {
            var sb = new StringBuilder(value.Length);
            foreach (var ch in value)
            {
                // In DataView LIKE patterns, the wildcards * and % and the brackets themselves are
                // wrapped in brackets so they match literally. Single quotes are doubled to stay
                // inside the quoted literal: 50%'s becomes 50[%]''s.
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        private void ClearGridFilter(DataGridView? dgv)
        {
            try
            {
                if (dgv == null) return;
                var st = dgv.Tag as GridFilterState;
                // Without a stored original table no filter was applied, so the call does nothing.
                if (st != null && st.OriginalTable != null)
                {
                    dgv.DataSource = st.OriginalTable;
                    st.FilterText = null;
                    // The indicator is refreshed while the state is still in Tag, because it reads
                    // it. Clearing Tag afterwards makes the next filter capture the restored table
                    // as its new original.
                    UpdateGridFilterIndicator(dgv);
                    dgv.Tag = null;
                }
            }
            catch
            {
                // best-effort
            }
        }

        private static string? PromptText(string title, string label, string initial)
        {
            // Modal prompt used by the quick filter; it is disposed when the method returns, after
            // the text has been read.
            using var form = new Form()
            {
                Text = title,
                StartPosition = FormStartPosition.CenterParent,
                Size = new System.Drawing.Size(600, 160),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false
            };

            var lbl = new Label() { Left = 12, Top = 12, Width = 560, Text = label };
            var tb = new TextBox() { Left = 12, Top = 40, Width = 560, Text = initial ?? string.Empty };
            var ok = new Button() { Text = "OK", Left = 382, Width = 90, Top = 74, DialogResult = DialogResult.OK };
            var cancel = new Button() { Text = "Cancel", Left = 482, Width = 90, Top = 74, DialogResult = DialogResult.Cancel };

            form.Controls.Add(lbl);
            form.Controls.Add(tb);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // Enter and Escape map to OK and Cancel through AcceptButton and CancelButton.
            form.AcceptButton = ok;
            form.CancelButton = cancel;

            var res = form.ShowDialog();
            // Any result other than OK, including closing the window, yields null, which callers
            // treat as cancel.
            return res == DialogResult.OK ? tb.Text : null;
        }

        private void OpenGridText(DataGridView dgv, GridCopyFormat format, bool includeHeaders)
        {
            try
            {
                // Only DataTable sources are handled, and both the original and a filtered table
                // from ToTable qualify. Anything else returns silently.
                var dt = dgv.DataSource as DataTable;
                if (dt == null) return;
                // TSV and CSV go through the same delimited writer with headers, only CSV flagged
                // as such. JSON serializes each row as a column-to-value map, and an unknown
                // format previews empty text.
                var text = format switch
                {
                    GridCopyFormat.Tsv => DataTableToDelimited(dt, "\t", includeHeaders),
                    GridCopyFormat.Csv => DataTableToDelimited(dt, ",", includeHeaders, csv: true),
                    GridCopyFormat.Json => JsonConvert.SerializeObject(DataTableToRows(dt), Formatting.Indented),
                    _ => string.Empty
                };
                var title = "Export preview: " + format switch
                {
                    GridCopyFormat.Tsv => "TSV",
                    GridCopyFormat.Csv => "CSV",
                    GridCopyFormat.Json => "JSON",
                    _ => "Text"
                };
                // The preview opens modally, owned by this form; a failure anywhere above is shown
                // as the exception text.
                var dlg = new TextExportForm(title, text);
                dlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void ExportGrid(DataGridView dgv, GridCopyFormat format)
        {
            try
            {
                var dt = dgv.DataSource as DataTable;
                if (dt == null) return;

                using var sfd = new SaveFileDialog();
                // The dialog's filter and default extension follow the format. Any format other
                // than Csv and ExcelXlsx is treated as the HTML-based .xls.
                if (format == GridCopyFormat.Csv)
                {
                    sfd.Filter = "CSV|*.csv|All files|*.*";
                    sfd.DefaultExt = "csv";
                }
                else if (format == GridCopyFormat.ExcelXlsx)
                {
                    sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx|All files|*.*";
                    sfd.DefaultExt = "xlsx";
                }
                else
                {
                    sfd.Filter = "Excel 97-2003 (*.xls)|*.xls|All files|*.*";
                    sfd.DefaultExt = "xls";
                }

                // Cancelling the save dialog writes nothing.
                if (sfd.ShowDialog() != DialogResult.OK) return;

                if (format == GridCopyFormat.Csv)
                {
                    // CSV is always written with a header row, in UTF-8.
                    File.WriteAllText(sfd.FileName, DataTableToDelimited(dt, ",", true, csv: true), Encoding.UTF8);
                }
                else if (format == GridCopyFormat.ExcelXlsx)
                {
                    XlsxExporter.WriteXlsx(dt, sfd.FileName);
                }
                else
                {
                    // The .xls file holds HTML table text written as UTF-8, not a binary workbook;
                    // its meta charset tag declares the same encoding.
                    File.WriteAllText(sfd.FileName, DataTableToXlsHtml(dt), Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static string DataTableToDelimited(DataTable dt, string delimiter, bool includeHeaders, bool csv = false)
        {
            var sb = new StringBuilder();
            if (includeHeaders)
            {
                // Header names are written in column order and escaped with the same rules as
                // values.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0) sb.Append(delimiter);
                    sb.Append(EscapeDelimited(dt.Columns[i].ColumnName, delimiter, csv));
                }
                sb.AppendLine();
            }

            foreach (DataRow row in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0) sb.Append(delimiter);
                    // DBNull becomes an empty field; other values go through Convert.ToString.
                    var value = row[i] == DBNull.Value ? "" : Convert.ToString(row[i]);
                    sb.Append(EscapeDelimited(value!, delimiter, csv));
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private static string EscapeDelimited(string value, string delimiter, bool csv)
        {
            value ??= string.Empty;
            // A field is quoted when it contains the delimiter, CR, LF or a double quote, with
            // inner quotes doubled: with "," as delimiter, 5"x,y is written as "5""x,y".
            bool needsQuotes = value.Contains(delimiter) || value.Contains("\r") || value.Contains("\n") || value.Contains("\"");
            if (!csv)
            {
                // Keep it simple for TSV
                return needsQuotes ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
            }
            return needsQuotes ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        private static object[] DataTableToRows(DataTable dt)
        {
            var list = new List<Dictionary<string, object?>>();
            foreach (DataRow row in dt.Rows)
            {
                var dict = new Dictionary<string, object?>();
                foreach (DataColumn col in dt.Columns)
                {
                    // Keys are column names, so each row becomes one JSON object, and DBNull maps
                    // to null so it serializes as JSON null.
                    dict[col.ColumnName] = row[col] == DBNull.Value ? null : row[col];
                }
                list.Add(dict);
            }
            return list.ToArray();
        }

        private static string DataTableToXlsHtml(DataTable dt)
        {
            // Minimal HTML table that Excel generally opens.
            var sb = new StringBuilder();
            sb.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
            sb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            sb.AppendLine("<tr>");
            foreach (DataColumn col in dt.Columns)
            {
                // SecurityElement.Escape turns <, >, &, " and ' into XML entities, so names and
                // values holding them show as text instead of being read as markup.
                sb.Append("<th>").Append(SecurityElement.Escape(col.ColumnName)).AppendLine("</th>");
            }
            sb.AppendLine("</tr>");
            foreach (DataRow row in dt.Rows)
            {
                sb.AppendLine("<tr>");
                foreach (DataColumn col in dt.Columns)
                {
                    var v = row[col] == DBNull.Value ? "" : Convert.ToString(row[col]);
                    sb.Append("<td>").Append(SecurityElement.Escape(v!)).AppendLine("</td>");
                }
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table></body></html>");
            return sb.ToString();
        }




        private static KryptonWorkspace? FindParentWorkspace(Control? control)
        {
            // Walks up the Parent chain and returns the nearest workspace. For grids made by
            // AddGrid, that is the inner results workspace holding their cells.
            for (Control? c = control; c != null; c = c.Parent)
            {
                if (c is KryptonWorkspace ws) return ws;
            }
            return null;
        }

        private static IEnumerable<DataGridView> EnumerateGrids(KryptonWorkspace? workspace)
        {
            if (workspace?.Root == null)
            {
                yield break;
            }

            // Only cells that are direct children of the root, and controls sitting directly on
            // their pages, are visited.
            foreach (var child in workspace.Root.Children)
            {
                if (child is not KryptonWorkspaceCell kwc)
                {
                    continue;
                }

                foreach (KryptonPage page in kwc.Pages)
                {
                    foreach (Control control in page.Controls)
                    {
                        if (control is DataGridView grid)
                        {
                            yield return grid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Weakly keyed by grid, so the saved colors go away with the grid and never keep it alive;
        /// each grid has exactly one state.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGridView, GridSelectionUiState> GridSelectionUiStates = new ConditionalWeakTable<DataGridView, GridSelectionUiState>();

        private static GridSelectionUiState GetGridSelectionUiState(DataGridView dgv)
        {
            if (!GridSelectionUiStates.TryGetValue(dgv, out var state))
            {
                // The first lookup for a grid captures its current selection colors as the
                // baseline and stores it.
                state = CaptureGridSelectionUiState(dgv);
                GridSelectionUiStates.Add(dgv, state);
            }

            return state;
        }

        private static GridSelectionUiState CaptureGridSelectionUiState(DataGridView dgv)
        {
            return new GridSelectionUiState
            {
                SelectionBack = dgv.DefaultCellStyle.SelectionBackColor,
                SelectionFore = dgv.DefaultCellStyle.SelectionForeColor,
                RowHeaderSelectionBack = dgv.RowHeadersDefaultCellStyle.SelectionBackColor,
                AltSelectionBack = dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor,
                AltSelectionFore = dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor
            };
        }

        private static void MaskGridSelection(DataGridView? dgv)
        {
            if (dgv == null)
            {
                return;
            }

            var st = GetGridSelectionUiState(dgv);

            // Originals are saved only on the transition to masked, so a second call while masked
            // cannot overwrite the real colors with the masked ones.
            if (!st.SelectionMasked)
            {
                st.SelectionBack = dgv.DefaultCellStyle.SelectionBackColor;
                st.SelectionFore = dgv.DefaultCellStyle.SelectionForeColor;
                st.RowHeaderSelectionBack = dgv.RowHeadersDefaultCellStyle.SelectionBackColor;
                st.AltSelectionBack = dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor;
                st.AltSelectionFore = dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor;

                // Selection colors are set equal to the normal colors, so any selected cell looks
                // unselected; the selection itself is also cleared below.
                dgv.DefaultCellStyle.SelectionBackColor = dgv.DefaultCellStyle.BackColor;
                dgv.DefaultCellStyle.SelectionForeColor = dgv.DefaultCellStyle.ForeColor;
                dgv.RowHeadersDefaultCellStyle.SelectionBackColor = dgv.RowHeadersDefaultCellStyle.BackColor;
                dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = dgv.AlternatingRowsDefaultCellStyle.BackColor;
                dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = dgv.AlternatingRowsDefaultCellStyle.ForeColor;

                st.SelectionMasked = true;
            }

            dgv.ClearSelection();
            try
            {
                // Failure to drop the current cell is ignored, so the grid is still repainted in
                // its masked state.
                dgv.CurrentCell = null;
            }
            catch
            {
                // best-effort only
            }
            dgv.Invalidate();
        }

        private static void UnmaskGridSelection(DataGridView? dgv)
        {
            if (dgv == null)
            {
                return;
            }

            var st = GetGridSelectionUiState(dgv);
            // A grid that was never masked is left alone, so repeated activation of the same grid
            // does no work.
            if (!st.SelectionMasked)
            {
                return;
            }

            dgv.DefaultCellStyle.SelectionBackColor = st.SelectionBack;
            dgv.DefaultCellStyle.SelectionForeColor = st.SelectionFore;
            dgv.RowHeadersDefaultCellStyle.SelectionBackColor = st.RowHeaderSelectionBack;
            dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = st.AltSelectionBack;
            dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = st.AltSelectionFore;

            st.SelectionMasked = false;
            dgv.Invalidate();
        }

        private static void ActivateSingleGridSelection(DataGridView active)
        {
            var ws = FindParentWorkspace(active);
            if (ws == null)
            {
                return;
            }

            // After this loop, exactly one grid in the workspace shows its selection: the active
            // one is unmasked and every other found grid is masked.
            foreach (var grid in EnumerateGrids(ws))
            {
                if (ReferenceEquals(grid, active))
                {
                    UnmaskGridSelection(grid);
                    continue;
                }

                MaskGridSelection(grid);
            }
        }

        private void WireGridSelectionBehavior(DataGridView dgv)
        {
            // Click also reports the row count; the other four events route straight to the
            // single-selection logic, so both keyboard focus and mouse input activate a grid.
            dgv.Click += dgv_Click!;
            dgv.Enter += dgv_GridActivated;
            dgv.GotFocus += dgv_GridActivated;
            dgv.CellClick += dgv_GridActivated!;
            dgv.MouseDown += dgv_GridActivated!;
        }

        private void dgv_GridActivated(object? sender, EventArgs? e)
        {
            if (sender is DataGridView dgv)
            {
                ActivateSingleGridSelection(dgv);
            }
        }

        private static fQuery? FindOwnerFQuery(Control? control)
        {
            for (Control? c = control; c != null; c = c.Parent)
            {
                // Returns the nearest enclosing query form, or null when the grid is not hosted in
                // one.
                if (c is fQuery q) return q;
            }
            return null;
        }

        private void dgv_Click(object? sender, EventArgs? e)
        {
            try
            {
                var dgv = (DataGridView)sender!;
                ActivateSingleGridSelection(dgv);
                int rows;
                // The count comes from the bound table when there is one, directly or through a
                // BindingSource. Otherwise the grid's own row count is used.
                if (dgv.DataSource is DataTable dt)
                {
                    rows = dt.Rows.Count;
                }
                else if (dgv.DataSource is BindingSource bs && bs.DataSource is DataTable dt2)
                {
                    rows = dt2.Rows.Count;
                }
                else
                {
                    rows = dgv.Rows.Count;
                }

                // The count goes to the query form owning the grid; a grid outside any query form
                // reports nothing, and any failure is ignored.
                FindOwnerFQuery(dgv)?.SetSelectedGridRowCount(rows);
            }
            catch
            {
                // best-effort UI feature
            }
        }

    }
}
