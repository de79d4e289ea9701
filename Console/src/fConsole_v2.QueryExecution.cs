/*
 * Runs the editor's SQL and shows the results, and also handles result-grid cell behaviour, editor
 * keyboard shortcuts and find/replace across query tabs. A run starts from F5, from a query tab's
 * execute request, or from RunQuery, and goes through RunQueryAsync. That method picks the
 * selection or the whole text, may wrap it in statistics commands, may ask for confirmation when
 * _safeMode is on, and then streams results through ConsoleOptions.QueryProvider while progress
 * callbacks update the grid info line and the message page. The fields _isQueryRunning and
 * _runQueryCts link these paths: while a run is active, the same keys and the execute request
 * cancel it instead of starting another. A successful run is logged to _history, saved to a file,
 * added to the ribbon's recent documents and shown as grids.
 */
using ConsoleQueryEditor.Controls;
using FastColoredTextBoxNS;
using Krypton.Navigator;
using Krypton.Ribbon;
using Krypton.Toolkit;
using Krypton.Workspace;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Console
{
    public partial class fConsole_v2 : KryptonForm
    {
        #region Функции связанны с гридом
        //двойное нажатие на ячейку - либо бинарный либо текст в запрос

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any failure while showing the value, such as bytes that do not form an image, lands
            // in the empty catch, so a double-click never raises an error.
            try
            {
                // Index -1 means a column header or row header was double-clicked, and neither has
                // a cell value.
                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                    return;

                // Reads the grid's CurrentCell rather than using e's indices; the double-click has
                // normally made the clicked cell current.
                var cell = ((DataGridView)sender).CurrentCell?.Value;
                if (cell == null)
                    return;

                // binary cell (images)
                if (cell.GetType() == typeof(byte[]))
                {
                    var data = (byte[])cell;
                    if (data == null)
                        return;

                    // Only a first byte of 255 sends the bytes to Bitmap as an image; any other
                    // byte array is decoded as text into the editor. An empty array throws here
                    // and ends in the empty catch.
                    if (data[0].ToString() == "255")
                    {
                        // The MemoryStream is left open because GDI+ needs a bitmap's source
                        // stream for as long as the bitmap is used.
                        var bmp = new Bitmap(new MemoryStream(data));
                        var frm = new Form();
                        var pb = new PictureBox();
                        pb.Dock = DockStyle.Fill;

                        // The form takes the image size only up to 800 by 600; on a larger axis it
                        // keeps its default size, and the PictureBox in its default size mode
                        // shows the top-left part of the image.
                        if (bmp.Width <= 800) frm.Width = bmp.Width;
                        if (bmp.Height <= 600) frm.Height = bmp.Height;
                        frm.StartPosition = FormStartPosition.CenterParent;

                        pb.Image = bmp;
                        frm.Controls.Add(pb);
                        // Modal, so the handler waits here until the viewer is closed.
                        frm.ShowDialog();
                    }
                    else
                    {
                        // Replaces the whole text of the editor from GetFctb(false) with the bytes
                        // decoded by Encoding.Default, so the result depends on the platform's
                        // default encoding.
                        GetFctb(false).Text = Encoding.Default.GetString((byte[])((DataGridView)sender).CurrentCell.Value);
                    }
                }
                else
                {
                    // Text cell: if it's long, open a dedicated viewer instead of polluting the editor
                    string text = Convert.ToString(cell);
                    // Example: a 2,500-character value opens CellViewerForm and leaves the editor
                    // alone; a value of 2,000 characters or fewer replaces the editor text.
                    if (!string.IsNullOrWhiteSpace(text) && text.Length > 2000)
                    {
                        var dlg = new CellViewerForm("Значение ячейки", text);
                        dlg.ShowDialog(this);
                        return;
                    }

                    // This replaces the editor's text rather than inserting at the caret.
                    GetFctb(false).Text = text;
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Runs for every cell each time it paints, so the work here repeats often. The grid named
        /// dgvConfig gets row styling driven by column 0; every other grid gets NULL and date
        /// styling.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //форматирование результирующего грида
                object cellValue = e.Value;
                // The config grid is recognised only by its control Name; under any other name it
                // would fall into the general NULL/date branch.
                if (((DataGridView)sender).Name == "dgvConfig")
                {

                    ((DataGridView)sender).Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Row styling is decided once, while column 0 is formatted; the other columns
                    // return right away.
                    if (e.ColumnIndex != 0)
                        return;
                    // A blank first cell marks a heading row, which gets bold 10-point text in
                    // column 1 and an orange background. A non-blank first cell gets regular
                    // 8-point text on white.
                    if (string.IsNullOrWhiteSpace(((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString()))
                    {
                        ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Style.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
                        ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                    }
                    else
                    {
                        ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Style.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
                        ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }

                    // Returning here keeps config grids out of the NULL and date styling below.
                    return;
                }

                // DataSourceNullValue defaults to DBNull.Value, so this branch catches database
                // NULLs and shows them as an italic "NULL" on dark orange.
                if (((cellValue != null) && cellValue.Equals(e.CellStyle.DataSourceNullValue)))
                {
                    // A new style object replaces e.CellStyle instead of changing the shared one;
                    // only the foreground and selection colours are carried over.
                    DataGridViewCellStyle cs = new DataGridViewCellStyle();
                    cs.NullValue = "NULL";
                    cs.BackColor = System.Drawing.Color.DarkOrange;
                    cs.Font = new Font("Verdana", 8, FontStyle.Italic);
                    cs.ForeColor = e.CellStyle.ForeColor;
                    cs.SelectionForeColor = e.CellStyle.SelectionForeColor;
                    e.CellStyle = cs;
                    // Mono's grid shows a DBNull as empty text whatever the NullValue, so the text is given as the value.
                    e.Value = cs.NullValue;
                }
                else
                {
                    // Any value whose text DateTime.TryParse accepts gets the date style, so a
                    // text column holding parsable date strings is coloured too.
                    if (cellValue != null && DateTime.TryParse(cellValue.ToString(), out _))
                    {
                        DataGridViewCellStyle cs = new DataGridViewCellStyle();
                        // "G" formats DateTime values as the culture's short date plus long time;
                        // it has no effect on string values.
                        cs.Format = "G";
                        cs.BackColor = Color.White;
                        cs.Font = new Font("Verdana", 8, FontStyle.Regular);
                        // The later assignment wins, so date cells end up Wheat.
                        cs.BackColor = Color.Wheat;
                        cs.ForeColor = e.CellStyle.ForeColor;
                        cs.SelectionForeColor = e.CellStyle.SelectionForeColor;
                        e.CellStyle = cs;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Marks the error as cancelled only when the cell's underlying value is DBNull; for other
        /// errors e is left unchanged.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //запись пустых (нубовых) дат в грид
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value == System.DBNull.Value)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Выполнение запроса
        //запрос
        private void RunQuery(bool isAnaliz = false)
        {
            // Fire-and-forget: the task is discarded, so RunQueryAsync has to deal with its own
            // exceptions, which its outer catch does with a message box.
            _ = RunQueryAsync(isAnaliz);
        }

        /// <summary>
        /// The _isQueryRunning check is the only guard against overlapping runs. The flag is set
        /// later, but still before the first await, so on the UI thread no second run can start in
        /// between.
        /// </summary>
        private async Task RunQueryAsync(bool isAnaliz = false)
        {
            if (_isQueryRunning)
                return;

            try
            {
                // sw gives the duration for the info line and the history; startedAt is the
                // wall-clock start stored in the history.
                var sw = Stopwatch.StartNew();
                var startedAt = DateTime.Now;

                FastColoredTextBox fctb = GetFctb(true);
                if (fctb == null) return;

                // Selected text runs on its own when there is any; otherwise the whole editor text
                // runs.
                string query = string.IsNullOrWhiteSpace(fctb.SelectedText) ? fctb.Text : fctb.SelectedText;
                if (string.IsNullOrWhiteSpace(query))
                    return;

                // originalQuery keeps the user's own text for the confirmation check and the
                // history, while query may be wrapped below.
                string originalQuery = query;

                // These SET statements are SQL Server commands, and the wrapping is skipped when
                // database type index 2 is selected.
                if (_useStatisticsIoTime && cbDataBaseType.SelectedIndex != 2)
                {
                    // Example: "SELECT 1" becomes the NOCOUNT, IO and TIME ON lines, then SELECT
                    // 1, then IO and TIME OFF.
                    query =
                        "SET NOCOUNT ON;\r\n" +
                        "SET STATISTICS IO ON;\r\n" +
                        "SET STATISTICS TIME ON;\r\n" +
                        query +
                        "\r\nSET STATISTICS IO OFF;\r\nSET STATISTICS TIME OFF;\r\n";
                }

                // The check uses originalQuery, so the added SET lines never affect the verdict;
                // pressing OK still runs a flagged query.
                if (_safeMode)
                {
                    var chk = SafeSqlGuard.Check(originalQuery);
                    if (chk.IsDangerous)
                    {
                        var dlg = MessageBox.Show(
                            "Безопасный режим: обнаружен потенциально опасный запрос (" + chk.Reason + ").\r\n\r\nВыполнить всё равно?",
                            "Безопасный режим",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning);
                        if (dlg != DialogResult.OK)
                            return;
                    }
                }

                // When the tree or connection page is active, the run switches to the selected
                // query tab so it targets an editor.
                if (kwMain.ActivePage == kpTreeBase || kwMain.ActivePage == kpConnection) kwMain.ActivePage = kwcQuery.SelectedPage;

                // The run stops silently unless the active page hosts an fQuery as its first
                // control.
                if (kwMain.ActivePage == null || kwMain.ActivePage.Controls.Count < 1 || !(kwMain.ActivePage.Controls[0] is fQuery)) return;

                fQuery fq = (fQuery)kwMain.ActivePage.Controls[0];

                // Обработчик может была назначен ранее - оставляем подписку стабильной и без дублей
                fq.OnExecuteRequested -= Fq_OnExecuteRequested;
                fq.OnExecuteRequested += Fq_OnExecuteRequested;

                if (kwMain.ActivePage == kpTreeBase || kwMain.ActivePage == kpConnection) kwMain.ActivePage = kwcQuery.SelectedPage;


                if (!(kwMain.ActivePage.Controls[0] is Form)) return;
                if (!(kwMain.ActivePage.Controls[0] is fQuery)) return;

                fQuery f = (fQuery)kwMain.ActivePage.Controls[0];
                // Controls are found by their designer names. If kryptonWorkspace1,
                // kryptonWorkspaceCell2, kpGrid, kpMessage, krtbMessage, tlpGrid or
                // kryptonWorkspace2 are renamed in fQuery, these lookups or casts fail and end in
                // the outer catch's message box.
                KryptonWorkspace kvw1 = (KryptonWorkspace)f.Controls["kryptonWorkspace1"];
                KryptonWorkspaceCell kvc = (KryptonWorkspaceCell)kvw1.Controls["kryptonWorkspaceCell2"];
                KryptonPage pGrid = kvc.Pages["kpGrid"];

                // Message page reference
                KryptonPage pMessage = kvc.Pages["kpMessage"];
                KryptonTextBox messageBox = (KryptonTextBox)pMessage.Controls["krtbMessage"];
                // Clears the previous run's output so the message page shows only this run.
                messageBox.Clear();

                // Keep visible grid workspace
                kvc.SelectedPage = pGrid;
                TableLayoutPanel tlpGrid = (TableLayoutPanel)kvc.SelectedPage.Controls["tlpGrid"];
                KryptonWorkspace wsGrid = (KryptonWorkspace)tlpGrid.Controls["kryptonWorkspace2"];
                // Removes the previous run's grids; new ones are added with AddGrid after the data
                // arrives.
                wsGrid.Root.Children.Clear();

                // Cancellation / UI state
                _isQueryRunning = true;
                // Each run gets a new token source. Fq_OnExecuteRequested and the F5 keys cancel
                // through this field, and the finally block disposes it.
                _runQueryCts = new CancellationTokenSource();
                // The start button reads as cancel while the run is active; finally restores
                // Translate.krgbStart.
                krgbStart.TextLine1 = ConsoleOptions.isLanguageBg ? "Отказ" : "Отмена";

                // Grid info/stop buttons
                f.SetSelectedGridRowCount(null);

                // A null result means the info line is never updated; the finally block turns
                // these specs off again through the page's QueryGridUiTag.
                var gridUi = EnsureGridButtonSpecs(pGrid);
                if (gridUi != null)
                {
                    gridUi.StopSpec.Enabled = ButtonEnabled.True;
                    gridUi.RunningSpec.Visible = true;


                    f.SetGridInfoText("Выполняется…", string.Empty);
                }

                // Stream results + messages/errors
                var messageBuffer = new StringBuilder();

                DataSet dsResult;
                try
                {
                    // Progress<T> created on the UI thread posts its callbacks back to that
                    // thread, so these lambdas can touch controls directly.
                    var progress = new Progress<QueryProgress>(p =>
                    {
                        if (gridUi != null)
                        {
                            // Example: table index 0, 12345 rows, 83 seconds gives "Набор: 1 |
                            // Строк: 12,345 | Время: 00:01:23"; the N0 group separator follows the
                            // current culture.
                            f.SetGridInfoText(null, $"Набор: {p.CurrentTableIndex + 1}  |  Строк: {p.RowsReadTotal:N0}  |  Время: {p.Elapsed:hh\\:mm\\:ss}");
                        }
                    });

                    // Non-blank messages build up in messageBuffer, and the whole buffer is
                    // written out each time. Any message switches the view from the grid to the
                    // message page.
                    Progress<string> messageProgress = new Progress<string>(m =>
                    {
                        if (string.IsNullOrWhiteSpace(m))
                            return;

                        messageBuffer.AppendLine(m);
                        messageBox.Text = messageBuffer.ToString();
                        kvc.SelectedPage = pMessage;
                    });

                    // The awaited call returns once all result sets are read; the token is how
                    // cancel requests reach the provider.
                    dsResult = await ConsoleOptions.QueryProvider.ExecuteDataSetStreamingAsync(
                        query,
                        _runQueryCts.Token,
                        progress,
                        messageProgress);
                }
                catch (OperationCanceledException)
                {
                    messageBox.Text = ConsoleOptions.isLanguageBg ? "Отменено." : "Отменено.";
                    if (gridUi != null)
                    {
                        f.SetGridInfoText("Отменено", string.Empty);
                    }
                    // The preview flattens line breaks. Example: "SELECT 1\r\nFROM t" becomes
                    // "SELECT 1  FROM t", with two spaces because \r and \n each become one. A
                    // cancelled run records zero tables and rows.
                    _history.Add(new QueryExecutionRecord
                    {
                        StartedAt = startedAt,
                        Elapsed = sw.Elapsed,
                        DataSource = tbSrv.Text,
                        Database = cbDatabaseName.Text,
                        QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                        FullQuery = originalQuery,
                        Status = "Cancelled",
                        Error = null,
                        Tables = 0,
                        Rows = 0,
                    });

                    // The return skips the file save, the recent-docs update and grid building for
                    // cancelled runs.
                    kvc.SelectedPage = pMessage;

                    return;
                }
                catch (SqlException ex)
                {
                    // A cancel can surface as a SqlException rather than
                    // OperationCanceledException; checking the token records it as Cancelled
                    // instead of Error.
                    if (_runQueryCts != null && _runQueryCts.IsCancellationRequested)
                    {
                        messageBox.Text = ConsoleOptions.isLanguageBg ? "Отменено." : "Отменено.";
                        if (gridUi != null)
                        {
                            f.SetGridInfoText("Отменено", string.Empty);
                        }
                        _history.Add(new QueryExecutionRecord
                        {
                            StartedAt = startedAt,
                            Elapsed = sw.Elapsed,
                            DataSource = tbSrv.Text,
                            Database = cbDatabaseName.Text,
                            QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                            FullQuery = originalQuery,
                            Status = "Cancelled",
                            Error = null,
                            Tables = 0,
                            Rows = 0,
                        });

                        kvc.SelectedPage = pMessage;

                        return;
                    }

                    // A real error shows the driver's message and is logged with Status "Error"
                    // and that message.
                    messageBox.Text = ex.Message;
                    if (gridUi != null)
                    {
                        f.SetGridInfoText("Ошибка", null);
                    }
                    _history.Add(new QueryExecutionRecord
                    {
                        StartedAt = startedAt,
                        Elapsed = sw.Elapsed,
                        DataSource = tbSrv.Text,
                        Database = cbDatabaseName.Text,
                        QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                        FullQuery = originalQuery,
                        Status = "Error",
                        Error = ex.Message,
                        Tables = 0,
                        Rows = 0,
                    });

                    kvc.SelectedPage = pMessage;

                    return;
                }
                catch (NpgsqlException pgEx)
                {
                    // Same rule for PostgreSQL errors: when the token was cancelled, the exception
                    // counts as a cancel, not an error.
                    if (_runQueryCts != null && _runQueryCts.IsCancellationRequested)
                    {
                        messageBox.Text = ConsoleOptions.isLanguageBg ? "Отменено." : "Отменено.";
                        if (gridUi != null)
                        {
                            f.SetGridInfoText("Отменено", string.Empty);
                        }
                        _history.Add(new QueryExecutionRecord
                        {
                            StartedAt = startedAt,
                            Elapsed = sw.Elapsed,
                            DataSource = tbSrv.Text,
                            Database = cbDatabaseName.Text,
                            QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                            FullQuery = originalQuery,
                            Status = "Cancelled",
                            Error = null,
                            Tables = 0,
                            Rows = 0,
                        });

                        kvc.SelectedPage = pMessage;

                        return;
                    }

                    // The Npgsql message is shown and stored in the history just as a
                    // SqlException's is.
                    messageBox.Text = pgEx.Message;
                    if (gridUi != null)
                    {
                        f.SetGridInfoText("Ошибка", null);
                    }
                    _history.Add(new QueryExecutionRecord
                    {
                        StartedAt = startedAt,
                        Elapsed = sw.Elapsed,
                        DataSource = tbSrv.Text,
                        Database = cbDatabaseName.Text,
                        QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                        FullQuery = originalQuery,
                        Status = "Error",
                        Error = pgEx.Message,
                        Tables = 0,
                        Rows = 0,
                    });

                    kvc.SelectedPage = pMessage;

                    return;
                }

                // Sums rows over every result set for the info line and the history record.
                int rowsTotal = 0;
                foreach (DataTable t in dsResult.Tables)
                    rowsTotal += t.Rows.Count;

                if (gridUi != null)
                {
                    // sw.Elapsed here covers reading the data but not building the grids.
                    f.SetGridInfoText("Готово", $"Наборов: {dsResult.Tables.Count}  |  Строк: {rowsTotal:N0}  |  Время: {sw.Elapsed:hh\\:mm\\:ss}");
                }

                // The success record is written before the file save; if saving throws, the record
                // stays but the outer catch skips building the grids.
                _history.Add(new QueryExecutionRecord
                {
                    StartedAt = startedAt,
                    Elapsed = sw.Elapsed,
                    DataSource = tbSrv.Text,
                    Database = cbDatabaseName.Text,
                    QueryPreview = (originalQuery ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ").Trim(),
                    FullQuery = originalQuery,
                    Status = "Success",
                    Error = null,
                    Tables = dsResult.Tables.Count,
                    Rows = rowsTotal,
                });

                // Сохраняем текст запроса
                string fileName = path + "\\" + DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss_fff", System.Globalization.CultureInfo.InvariantCulture) + ".midc";
                // The file is named from the local time down to milliseconds and stored under
                // path. It holds query, including the statistics wrapping when that was added.
                File.WriteAllText(fileName, query);

                KryptonRibbonRecentDoc recentDoc = new KryptonRibbonRecentDoc();
                recentDoc.Text = Path.GetFileName(fileName);
                recentDoc.Tag = fileName;
                recentDoc.Click += Krrd_Click;
                // The newest document goes to index 0, and removing index 10 after each insert
                // keeps at most 10 entries.
                krbMain.RibbonFileAppButton.AppButtonRecentDocs.Insert(0, recentDoc);
                if (krbMain.RibbonFileAppButton.AppButtonRecentDocs.Count > 10)
                    krbMain.RibbonFileAppButton.AppButtonRecentDocs.RemoveAt(10);

                if (!isAnaliz)
                {//обычный запрос
                    for (int tblIndex = 0; tblIndex < dsResult.Tables.Count; tblIndex++)
                    {
                        // Each result table gets its own grid in the result cell.
                        AddGrid(kvc, dsResult.Tables[tblIndex], false);
                    }


                }
                else
                {//результат анализа базы
                    // With isAnaliz, the first table must have a check name in column 0 and a
                    // count convertible to int in column 1; only rows with a non-zero count are
                    // kept.
                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Columns.Add("Проверка");
                    dt.Columns.Add("Результат");

                    foreach (DataRow row in dsResult.Tables[0].Rows)
                    {
                        // Convert.ToInt32 throws on DBNull or non-numeric text, which ends in the
                        // outer catch with no grid shown.
                        if (Convert.ToInt32(row[1]) != 0)
                        {
                            var newRow = dt.NewRow();
                            newRow[0] = row[0];
                            newRow[1] = row[1];
                            dt.Rows.Add(newRow);
                        }
                    }
                    // When every check returns 0, a single row reports that the database is in
                    // perfect condition.
                    if (dt.Rows.Count == 0)
                        dt.Rows.Add(new object[] { "Анализ базы данных показал: ", "База данных в идеальном состоянии" });

                    AddGrid(kvc, dt, false);
                }


                // Stacks the result grids vertically.
                wsGrid.Root.Orientation = Orientation.Vertical;
            }
            catch (Exception ex)
            {
                // Catches failures from the control lookups, the file save and grid building, and
                // shows the full exception text.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The finally block runs for every exit, including early returns before a token
                // existed, so disposing a null source and resetting the flag must be harmless.
                _runQueryCts?.Dispose();
                _runQueryCts = null;
                _isQueryRunning = false;
                krgbStart.TextLine1 = Translate.krgbStart;

                // Update Stop button in the currently active query tab (if any)
                try
                {
                    // The user may have switched tabs during the await, so the reset uses the tab
                    // that is active now and reaches its specs through the grid page's Tag.
                    if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0)
                    {
                        var activeFq = kwMain.ActivePage.Controls[0] as fQuery;
                        if (activeFq != null)
                        {
                            var resultCell = (KryptonWorkspaceCell)((KryptonWorkspace)activeFq.Controls["kryptonWorkspace1"]).Controls["kryptonWorkspaceCell2"];
                            var activeGrid = resultCell?.Pages["kpGrid"];
                            if (activeGrid != null)
                            {
                                var ui = activeGrid.Tag as QueryGridUiTag;
                                if (ui != null)
                                {
                                    ui.StopSpec.Enabled = ButtonEnabled.False;
                                    ui.RunningSpec.Visible = false;
                                }
                            }
                        }
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A tab's execute request acts as a toggle: it cancels a running query, otherwise it
        /// starts a new one.
        /// </summary>
        private void Fq_OnExecuteRequested(object sender, EventArgs e)
        {
            if (_isQueryRunning)
            {
                _runQueryCts?.Cancel();
                return;
            }

            RunQuery();
        }
        #endregion

        #region Вспомогательные функции

        /// <summary>
        /// F5 - выполнить запрос либо отменить выполняющийся, Shift+F5 - отменить выполнение запроса
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Any exception during shortcut handling is swallowed, and the key then goes to the
            // base handler.
            try
            {
                // --- Ctrl+K C / Ctrl+K U ---------------------------------
                // VS-стиль: сначала нажимается Ctrl+K, терминал ждёт второй символ (C или U)
                if (_awaitingCtrlKChord)
                {
                    // The pending chord is cleared on the very next key, so only the key pressed
                    // right after Ctrl+K can complete it.
                    _awaitingCtrlKChord = false;

                    // The second key must come within 1,500 ms; a later key falls through to
                    // normal handling.
                    if ((DateTime.Now - _ctrlKPressedAt).TotalMilliseconds <= 1500)
                    {
                        if (keyData == (Keys.C | Keys.Control))
                        {
                            if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0 &&
                                kwMain.ActivePage.Controls[0] is fQuery fqC)
                            {
                                fqC.CommentSelection();
                            }
                            // Returns true even without a query tab, so Ctrl+C used as the chord's
                            // second key never reaches the control as a copy.
                            return true;
                        }

                        if (keyData == (Keys.U | Keys.Control))
                        {
                            if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0 &&
                                kwMain.ActivePage.Controls[0] is fQuery fqU)
                            {
                                fqU.UncommentSelection();
                            }
                            return true;
                        }
                    }
                }

                // --------------------------------------------------------
                // F5 - выполнить / отменить
                if (keyData == Keys.F5)
                {
                    // F5 is handled before the editor lookup, so it works wherever focus is.
                    if (_isQueryRunning)
                        _runQueryCts?.Cancel();
                    else
                        RunQuery();
                    return true;
                }

                // Shift+F5 only cancels, and does nothing when no token exists.
                if (keyData == (Keys.F5 | Keys.Shift))
                {
                    _runQueryCts?.Cancel();
                    return true;
                }

                // The remaining shortcuts need an editor; without one, every key goes to the base
                // handler.
                var fctb = GetFctb(true);
                if (fctb == null) return base.ProcessCmdKey(ref msg, keyData);

                // Ctrl+K (VS-style chord start): дальше ждём C или U
                if (keyData == (Keys.K | Keys.Control))
                {
                    _awaitingCtrlKChord = true;
                    _ctrlKPressedAt = DateTime.Now;
                    return true;
                }

                if (keyData == (Keys.L | Keys.Control))
                {//Ctrl+L-очищаем edit
                    fctb.Clear();
                    return true;
                }

                if (keyData == (Keys.F | Keys.Control))
                {//Ctrl+F - поиск
                    ShowFindReplace();
                    return true;
                }

                // Ctrl+H opens the same dialog as Ctrl+F; the dialog itself offers replacing.
                if (keyData == (Keys.H | Keys.Control))
                {//Ctrl+H - найти и заменить
                    ShowFindReplace();
                    return true;
                }

                // Ctrl+Shift+U is a different keyData from Ctrl+U, so it never completes the
                // Ctrl+K chord.
                if (keyData == (Keys.U | Keys.Shift | Keys.Control))
                {//Ctrl+Shift+U - преобразование ВСЕХ ключевых слов
                    if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0 && kwMain.ActivePage.Controls[0] is fQuery fq)
                        fq.UppercaseKeywords();
                    return true;
                }

                if (keyData == (Keys.G | Keys.Control))
                {//Ctrl+G - go to line
                    if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0 && kwMain.ActivePage.Controls[0] is fQuery fq)
                        fq.GoToLine();
                    return true;
                }

                if (keyData == (Keys.D | Keys.Control))
                {//Ctrl+D - duplicate line/selection
                    if (kwMain.ActivePage != null && kwMain.ActivePage.Controls.Count > 0 && kwMain.ActivePage.Controls[0] is fQuery fq)
                        fq.DuplicateLineOrSelection();
                    return true;
                }
            }
            catch
            {
            }

            // Keys not handled above keep their default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Find/Replace integration
        /// <summary>
        /// Keeps one find dialog and creates a new one only after the old one has been disposed.
        /// The handlers are attached once, at creation, so they are never doubled.
        /// </summary>
        private void ShowFindReplace()
        {
            if (_findReplaceForm == null || _findReplaceForm.IsDisposed)
            {
                _findReplaceForm = new FindReplaceForm();
                _findReplaceForm.FindNext += (s, e) => DoFindNext(_findReplaceForm);
                _findReplaceForm.ReplaceOne += (s, e) => DoReplaceOne(_findReplaceForm);
                _findReplaceForm.ReplaceAll += (s, e) => DoReplaceAll(_findReplaceForm);
            }

            // Show(this) makes the dialog modeless and owned, so it stays above the main form
            // while the editor remains usable.
            _findReplaceForm.Show(this);
            _findReplaceForm.BringToFront();
        }

        /// <summary>
        /// Lazily yields the fQuery of each kwcQuery page in page order, skipping pages that are
        /// empty or hold another control.
        /// </summary>
        private IEnumerable<fQuery> GetAllQueryTabs()
        {
            if (kwcQuery?.Pages == null)
                yield break;

            foreach (var page in kwcQuery.Pages)
            {
                if (page.Controls.Count <= 0)
                    continue;

                if (page.Controls[0] is fQuery fq)
                    yield return fq;
            }
        }

        /// <summary>
        /// Returns null when the active page hosts no fQuery; callers filter that out.
        /// </summary>
        private fQuery GetActiveQueryTab()
        {
            if (kwMain?.ActivePage?.Controls.Count > 0 && kwMain.ActivePage.Controls[0] is fQuery fq)
                return fq;
            return null;
        }

        /// <summary>
        /// Searches from the end of each tab's current selection and wraps once to the start. In
        /// all-tabs mode, the first tab in page order with a match wins and becomes the selected
        /// page.
        /// </summary>
        private void DoFindNext(FindReplaceForm f)
        {
            string needle = f.FindText;
            if (string.IsNullOrEmpty(needle))
                return;

            StringComparison cmp = f.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;


            var tabs = f.AllTabs
                ? GetAllQueryTabs().ToList()
                : new List<fQuery> { GetActiveQueryTab() }.Where(x => x != null).ToList();

            if (tabs.Count == 0)
                return;

            foreach (var tab in tabs)
            {
                var tb = tab.QueryTextBox;
                string text = tb.Text ?? string.Empty;

                // Example: in "abcabc" with "abc" selected at 0, start is 3 and the match at 3 is
                // found; on the next call start is 6, nothing is found, and the wrap finds 0.
                int start = Math.Min(text.Length, tb.SelectionStart + tb.SelectionLength);
                int idx = text.IndexOf(needle, start, cmp);
                // The start > 0 condition avoids repeating a search that already began at 0.
                if (idx < 0 && start > 0)
                    idx = text.IndexOf(needle, 0, cmp);

                if (idx >= 0)
                {
                    tb.SelectionStart = idx;
                    tb.SelectionLength = needle.Length;
                    tb.DoSelectionVisible();

                    // Selects the page hosting the tab so that a match in another tab comes into
                    // view; tab.Parent is cast to KryptonPage.
                    kwcQuery.SelectedPage = (KryptonPage)tab.Parent;
                    return;
                }
            }
        }

        /// <summary>
        /// Works only in the active tab. The selection is replaced only when it equals the find
        /// text under the current case rule, so the first press on unrelated text just selects the
        /// next match.
        /// </summary>
        private void DoReplaceOne(FindReplaceForm f)
        {
            var tab = GetActiveQueryTab();
            if (tab == null)
                return;

            var tb = tab.QueryTextBox;

            if (tb.SelectionLength > 0)
            {
                bool isSame = string.Equals(tb.SelectedText,
                    f.FindText,
                    f.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);

                if (isSame)
                {
                    tb.SelectedText = f.ReplaceText;
                }
            }

            DoFindNext(f);
        }

        /// <summary>
        /// Replaces every match in the chosen tabs by setting each editor's whole Text at once.
        /// </summary>
        private void DoReplaceAll(FindReplaceForm f)
        {
            string needle = f.FindText;
            if (string.IsNullOrEmpty(needle))
                return;

            StringComparison cmp = f.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            var tabs = f.AllTabs
                ? GetAllQueryTabs().ToList()
                : new List<fQuery> { GetActiveQueryTab() }.Where(x => x != null).ToList();

            foreach (var tab in tabs)
            {
                var tb = tab.QueryTextBox;
                string text = tb.Text ?? string.Empty;

                if (!f.MatchCase)
                {
                    // string.Replace is case-sensitive, so do manual case-insensitive iteration
                    var sb = new StringBuilder();
                    // pos moves past each replaced match, so inserted text is never scanned again.
                    // Example: replacing "a" with "aa" in "aXa" gives "aaXaa" and the loop ends.
                    int pos = 0;
                    while (true)
                    {
                        int idx = text.IndexOf(needle, pos, cmp);
                        if (idx < 0)
                        {
                            sb.Append(text.Substring(pos));
                            break;
                        }
                        sb.Append(text.Substring(pos, idx - pos));
                        sb.Append(f.ReplaceText);
                        pos = idx + needle.Length;
                    }
                    tb.Text = sb.ToString();
                }
                else
                {
                    // string.Replace with string arguments matches ordinally and case-sensitively,
                    // which is the MatchCase rule.
                    tb.Text = text.Replace(needle, f.ReplaceText);
                }
            }
        }
        #endregion
    }
}
