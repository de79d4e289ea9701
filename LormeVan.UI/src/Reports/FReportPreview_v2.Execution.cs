/*
 * Builds numeric filter inputs and runs the selected report template, then shows the result in the
 * report panel. The Apply button resets per-run state and calls ExecuteReport, which fills
 * dsReport from the built query. That result goes either to a FastReport preview or designer when
 * the template names a report file, or to a reused DataGridView bound through a fresh bsReport. In
 * the grid case a chart is built by CreateChart, then configured and bound by BuildDiagram. Each
 * position change of bsReport reloads the goods image through LoadImage, and CloseTab, SaveRep and
 * ShowRep forward to an embedded designer form when one is present.
 */
using FastColoredTextBoxNS;
using FastReport;
using FastReport.Preview;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        /// <summary>
        /// Adds one numeric filter editor to the favourites table if the filter name is listed in
        /// FilterFavorit, otherwise to the regular filter table, in column 1 of the given row. It
        /// also appends a row to bsVariables holding the filter name and Index. The comparison
        /// operator is kept in the button spec's Tag and starts as "=". tbFilterValue is a field
        /// that is overwritten on every call, so it only refers to the most recently created box.
        /// </summary>
        private void CreateTextBoxNumericEquality(TemplateFilters filter, int row, int Index)
        {
            // Each menu item's Tag holds the operator string; Cms_ItemClicked copies the chosen
            // item's Text and Tag onto the button spec.
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Lang.Меньше;
            item.Tag = "<";
            cms.Items.AddRange(new ToolStripItem[] { item });
            item = new ToolStripMenuItem();
            item.Text = Lang.Больше;
            item.Tag = ">";
            cms.Items.AddRange(new ToolStripItem[] { item });
            item = new ToolStripMenuItem();
            item.Text = Lang.Равно;
            item.Tag = "=";
            item.Checked = true;
            cms.Items.AddRange(new ToolStripItem[] { item });
            item = new ToolStripMenuItem();
            item.Text = Lang.НеРавно;
            item.Tag = "<>";
            cms.Items.AddRange(new ToolStripItem[] { item });
            Krypton.Toolkit.ButtonSpecAny bsa = new Krypton.Toolkit.ButtonSpecAny();
            bsa.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            bsa.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
            bsa.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            bsa.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            cms.ItemClicked += Cms_ItemClicked;
            // The menu and the button spec point at each other, so the click handler can reach the
            // button from the sender menu alone.
            cms.Tag = bsa;
            bsa.ContextMenuStrip = cms;
            bsa.Text = Lang.Равно;
            bsa.Tag = "=";
            tbFilterValue = new Krypton.Toolkit.KryptonTextBox();
            tbFilterValue.Name = filter.Name;
            tbFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbFilterValue_KeyPress);
            tbFilterValue.Dock = DockStyle.Fill;
            // Only this last Style assignment takes effect; the Inherit value set above is
            // replaced here.
            bsa.Style = Krypton.Toolkit.PaletteButtonStyle.NavigatorStack;
            tbFilterValue.ButtonSpecs.Add(bsa);
            TableLayoutPanel tlp;
            if (FilterFavorit.Any(x => x == filter.Name)) tlp = tlpFiltersFavorit;
            else tlp = tlpFilters;

            tlp.Controls.Add(tbFilterValue, 1, row);
            // AddNew creates a row and Position moves to it, so Current is the new row for the two
            // assignments below. EndEdit then commits it to the underlying table.
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Keeps exactly one operator checked. Items are matched to the clicked item by their Text,
        /// and every other item is unchecked. The cast in the loop relies on the menu holding only
        /// ToolStripMenuItem entries, as CreateTextBoxNumericEquality builds it.
        /// </summary>
        private void Cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem mt in (sender as ContextMenuStrip).Items)
            {
                if (mt.Text != e.ClickedItem.Text)
                {
                    mt.Checked = false;
                }
                else
                {
                    mt.Checked = true;
                    Krypton.Toolkit.ButtonSpecAny bsa = ((sender as ContextMenuStrip).Tag as
                        Krypton.Toolkit.ButtonSpecAny);
                    bsa.Text = e.ClickedItem.Text;
                    // The operator string, for example "<>", moves from the menu item into the
                    // button's Tag, which is where the filter value is read from together with the
                    // box text.
                    bsa.Tag = mt.Tag;
                }
            }
        }

        /// <summary>
        /// Allows only digits, control keys such as Backspace, and at most one decimal separator. A
        /// minus sign or letters are rejected by setting Handled.
        /// </summary>
        private void tbFilterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            //такая "дополнительная" выделка нужна, т.к. фильтры чисел еще используются
            //и в фильтрации в TreeView и Grid, а там свои форматы чисел
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                // Either '.' or ',' is turned into the current culture's separator. For example,
                // with a culture whose separator is ',', typing '.' inserts ','. The key is then
                // refused if the box already contains that separator.
                e.KeyChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                e.Handled = (sender as Krypton.Toolkit.KryptonTextBox).Text.Contains(e.KeyChar);
            }
            else e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// Setting WS_EX_COMPOSITED makes Windows paint the form and all child windows bottom to
        /// top with double buffering. This cuts flicker when the report panel swaps controls or the
        /// layout columns resize.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Returns the embedded FastReport form's own answer when one is hosted in the report
        /// panel. When none is hosted (grid or plain preview mode), nothing blocks closing, so it
        /// returns true.
        /// </summary>
        public bool CloseTab()
        {
            foreach (Control con in khgReport.Panel.Controls)
            {
                if (con is FPreviewFastReport)
                {
                    return (con as FPreviewFastReport).CloseTab();
                }
            }
            return true;
        }

        /// <summary>
        /// Saves through the first FPreviewFastReport found in the report panel; the result only
        /// tells whether such a form was present.
        /// </summary>
        public bool SaveRep()
        {
            foreach (Control con in khgReport.Panel.Controls)
            {
                if (con is FPreviewFastReport)
                {
                    (con as FPreviewFastReport).SaveRep();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same lookup as SaveRep; returns false when no designer form is hosted, for instance
        /// after a grid or preview run.
        /// </summary>
        public bool ShowRep()
        {
            foreach (Control con in khgReport.Panel.Controls)
            {
                if (con is FPreviewFastReport)
                {
                    (con as FPreviewFastReport).ShowRep();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Always returns false here, whichever control is shown.
        /// </summary>
        public bool PrintRep()
        {
            return false;
        }
        /// <summary>
        /// Switches the left column between a 36-pixel strip with a side header and the full
        /// 308-pixel filter panel. SuspendLayout and ResumeLayout batch the width and header
        /// changes into one relayout.
        /// </summary>
        private void khgFilterFavorit_CollapsedChanged(object sender, EventArgs e)
        {
            tlpMain.SuspendLayout();
            if (khgFilterFavorits.Collapsed)
            {
                tlpMain.ColumnStyles[0].Width = 36f;
                khgFilterFavorits.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Right;
                btnShowFilters.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
                btnShowFilters.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
                // Double-clicking is wired only while collapsed, so a double-click on the thin
                // strip expands it again. The handler is detached on expand so it is never
                // attached twice.
                khgFilterFavorits.DoubleClick += KhgFilter_Click;
                // The regular filter group is hidden while the favourites group is collapsed,
                // because the narrowed column has no room for it.
                khgFilters.Visible = false;
            }
            else
            {
                tlpMain.ColumnStyles[0].Width = 308f;
                khgFilterFavorits.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Top;
                btnShowFilters.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Inside;
                btnShowFilters.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;

                khgFilterFavorits.DoubleClick -= KhgFilter_Click;
                khgFilters.Visible = true;
            }

            tlpMain.ResumeLayout();
        }

        private void KhgFilter_Click(object sender, EventArgs e)
        {
            // Flips the collapsed state; the width and header changes above follow from the
            // CollapsedChanged handling.
            khgFilterFavorits.Collapsed = !khgFilterFavorits.Collapsed;
        }

        /// <summary>
        /// Clears the summary columns, the totals panel and objName from the previous run before
        /// rebuilding. IsDesigner is forced to false, so Apply never opens the report designer.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            dtSumColumn = new DataTable();
            IsDesigner = false;
            pTotal.Controls.Clear();
            objName = string.Empty;
            ExecuteReport();
            // Runs after ExecuteReport so the image matches the newly bound current row.
            LoadImage();
        }

        private void bsReport_PositionChanged(object sender, EventArgs e)
        {
            LoadImage();
        }

        /// <summary>
        /// The branch is chosen by the IsDesigner field, not by the isDesigner argument. Designer
        /// mode hosts an FPreviewFastReport form as a borderless child filling the panel, and
        /// preview mode hosts a FastReport PreviewControl.
        /// </summary>
        private void CreateFastReport(Report rpt, bool isDesigner = false)
        {
            if (IsDesigner)
            {
                FPreviewFastReport fReport = new FPreviewFastReport(rpt, IsDesigner)
                {
                    TopLevel = false,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill,
                    Visible = true
                };
                khgReport.Panel.Controls.Add(fReport);
            }
            else
            {
                FastReport.Preview.PreviewControl preview = new PreviewControl();

                preview.Buttons = PreviewButtons.Print | PreviewButtons.Save | PreviewButtons.Email
                    | PreviewButtons.PageSetup | PreviewButtons.Navigator;

                // Only the Администратор and Собственник roles get the Edit button on the preview
                // toolbar.
                if (CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор || CurrentSettings_v2.ActiveUser.Role == ERoleName.Собственник)
                    preview.Buttons = preview.Buttons | PreviewButtons.Edit;

                preview.Dock = DockStyle.Fill;
                preview.AutoScroll = false;
                preview.FastScrolling = true;
                // The preview must be attached before ShowPrepared so the prepared pages render
                // inside the embedded control instead of a separate window.
                rpt.Preview = preview;
                rpt.ShowPrepared();

                khgReport.Panel.Controls.Add(preview);
            }
        }

        /// <summary>
        /// Runs the current query and rebuilds the report area. An empty query leaves the previous
        /// result on screen and returns. Exceptions from the data call are not caught here; the
        /// finally block only stops timing and resets the cursor before they propagate.
        /// </summary>
        private void ExecuteReport()
        {
            FinalQuery = BuildQuery();

            if (string.IsNullOrWhiteSpace(FinalQuery))
                return;

            // The pivot execution path is used only when the template asks for it and the
            // configured database is PostgreSQL; otherwise the plain path runs.
            bool isPostgresPivot = template.IsPostgresPivot && CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;

            ShowReportInProgress();
            var sw = Stopwatch.StartNew();

            try
            {
                if (isPostgresPivot)
                {
                    MethodsReports.ExecuteReportPivot(ref dsReport, FinalQuery, queryParameters);
                }
                else
                {
                    MethodsReports.ExecuteReport(ref dsReport, FinalQuery, queryParameters);
                }
            }
            finally
            {
                sw.Stop();
                this.UseWaitCursor = false;
            }

            var duration = sw.Elapsed;
            // A DataTable can belong to only one DataSet at a time. Adding it while it still
            // belongs to an older dataset would throw, so it is detached first and then added to
            // dsReport. This makes the filter table reach the report together with the result
            // tables.
            if (dsReport != null && dtFilters != null)
            {
                if (dtFilters.DataSet != null && !ReferenceEquals(dtFilters.DataSet, dsReport))
                {
                    dtFilters.DataSet.Tables.Remove(dtFilters);
                }
                if (dtFilters.DataSet == null)
                {
                    dsReport.Tables.Add(dtFilters);
                }
            }
            // Options, export and print are hidden here and shown again only on the grid path
            // below, so a FastReport run leaves them hidden.
            kdbOptions.Visible = false;
            kdbExport.Visible = false;
            kdbPrint.Visible = false;

            #region Очищаем контролы для отчета (DataGridView и PreviewControl)

            // Takes the previous run's grid, preview or designer host out of the report panel
            // before a new one is added.
            foreach (Control c in khgReport.Panel.Controls)
            {
                if (c is DataGridView)
                {
                    khgReport.Panel.Controls.Remove(c);
                }

                if (c is FastReport.Preview.PreviewControl)
                {
                    khgReport.Panel.Controls.Remove(c);
                }

                if (c is FPreviewFastReport)
                {
                    khgReport.Panel.Controls.Remove(c);
                }
            }
            #endregion

            if (template.IsFastReports == false)
            {
                // A template counts as a FastReport template once it names a report file, even if
                // its flag was false.
                template.IsFastReports = !string.IsNullOrWhiteSpace(template.FastReportsName);
            }
            if (template.IsFastReports == false)
            {
                template.IsFastReports = template.IsFastReports;
            }

            IsFastReports = template.IsFastReports;
            if (template.IsFastReports)
            {
                //В случае, если для отчета задали стандартный отчет в FastReports, но, для отчета указали
                string reportName = string.IsNullOrWhiteSpace(template.FastReportsName) ? ReportFile :
                    template.FastReportsName;

                // hasData actually means "there is nothing to show": it ends true when the dataset
                // has no tables, or when the tables other than ReportFilter that come before the
                // first non-empty one are empty. For example, Report with 0 rows plus ReportFilter
                // with 3 rows gives true and the info message. Report with 0 rows plus a table
                // with 5 rows breaks with false and the report is built. A dataset holding only
                // ReportFilter leaves it false.
                bool hasData = false;

                //В случае, если для отчета указан стандартный отчет FastReports, но отчет не имеет,
                //ни одну таблицу Report, в этом случае в отчете выводится информационное сообщение и 
                //признак, что в отчете есть данные становиться истиной: hasData = true и дальше выплывает
                //сообщение "нет данных для отчета".
                if (dsReport.Tables.Count == 0) hasData = true;
                if (!hasData)
                {
                    foreach (DataTable dt in dsReport.Tables)
                    {
                        if (dt.TableName == "ReportFilter") continue;
                        if(dt.Rows.Count == 0)
                        {
                            hasData = true;
                        }
                        else
                        {
                            hasData = false;
                            break;
                        }
                    }
                }

                if (hasData == true)
                {
                    ClearReportStatus();
                    AppLogs.ShowInfo(@"Нет данных для формирования отчёта. При использовании фильтров, пробуйте указать другие значения.");
                    return;
                }

                Report rpt = new Report();
                // Reporting.ShowReport loads and prepares rpt. When it returns false, the progress
                // status is cleared and nothing is hosted.
                if (!Reporting.ShowReport(reportName, dsReport, rpt, IsDesigner))
                {
                    ClearReportStatus();
                    return;
                }
                CreateFastReport(rpt, IsDesigner);
                khgInfo.Visible = false;
                tlpMain.SuspendLayout();
                // A zero width hides the right-hand column of the main layout for FastReport
                // output.
                tlpMain.ColumnStyles[2].Width = 0f;
                tlpMain.ResumeLayout();
                ShowReportDuration(duration);
            }
            else
            {
                // Spreads JSON stored in the listed Report columns into sibling columns named
                // field_key. For example, with field "Attrs", a row value {"Color":"Red"} and a
                // column "Attrs_Color", that column receives "Red". Blank values are skipped, and
                // keys without a matching column are ignored.
                if (template.DeserializeJson?.Length > 0)
                    foreach (string field in template.DeserializeJson)
                    {
                        if (dsReport.Tables.Contains("Report") &&
                            dsReport.Tables["Report"].Columns.Contains(field))
                        {
                            foreach (DataRow r in dsReport.Tables["Report"].Rows)
                            {
                                string json = r[field].ToString();
                                // A non-blank value must be a JSON object; JObject.Parse throws
                                // otherwise, and the exception leaves ExecuteReport.
                                JObject attrvalue = string.IsNullOrWhiteSpace(json) ? null : JObject.Parse(json);
                                if (attrvalue != null)
                                {
                                    foreach (DataColumn c in dsReport.Tables["Report"].Columns)
                                    {
                                        //добавляем возможные поля не зависимо от наличия данных
                                        //предполагается, что при выводе отчета данные будут обновлены
                                        if (c.ColumnName.Contains(field + "_"))
                                        {
                                            string attr_field = c.ColumnName.Replace(field + "_", "");
                                            if (attrvalue.ContainsKey(attr_field))
                                            {
                                                // Columns loaded from the query can be
                                                // length-limited or read-only, which would reject
                                                // the assignment below, so both limits are lifted
                                                // first.
                                                c.MaxLength = -1;
                                                c.ReadOnly = false;
                                                r[c] = attrvalue[attr_field];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                // The sort column, sort direction and current row index are read from the previous
                // run's grid and bsReport. They are re-applied after rebinding so that running the
                // report again keeps the user's place.
                string previousSortColumn = dgvReport?.SortedColumn?.Name;
                int previousPosition = -1;
                if (bsReport != null && bsReport.Current != null)
                {
                    previousPosition = bsReport.IndexOf(bsReport.Current);
                }
                System.Windows.Forms.SortOrder previousSortDirection = dgvReport == null ? System.Windows.Forms.SortOrder.None : dgvReport.SortOrder;

                kdbOptions.Visible = true;
                kdbExport.Visible = true;
                kdbPrint.Visible = true;

                #region Default style for alternating rows.
                dgvStyle =
                      new DataGridViewCellStyle();

                DataGridViewCellStyle boldStyle = new DataGridViewCellStyle();


                dgvStyle.BackColor = Color.Wheat;

                dgvStyle.BackColor = Color.Wheat;

                if (dgvReport == null) dgvReport = new DataGridView();

                dgvReport.BorderStyle = BorderStyle.None;

                dgvReport.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                //Стиль верхнего разделителя в шапке
                dgvReport.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                //Стиль нижнего разделителя в шапке
                dgvReport.AdvancedColumnHeadersBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                //Стиль левого разделителя в шапке
                dgvReport.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                //Стиль правого разделителя в шапке
                dgvReport.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;

                dgvReport.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;

                dgvReport.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

                dgvReport.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;

                dgvReport.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;

                boldStyle.Font = new Font("Century Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));

                dgvReport.ColumnHeadersDefaultCellStyle = boldStyle;
                dgvReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;


                dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                dgvReport.RowHeadersVisible = false;

                #endregion
                // The grid is reused from run to run, so each handler is taken off before it is added.
                dgvReport.CellMouseClick -= dgvReport_CellMouseClick;
                dgvReport.CellMouseClick += dgvReport_CellMouseClick;
                dgvReport.MouseDown -= dgvReport_MouseDown;
                dgvReport.MouseDown += dgvReport_MouseDown;
                // Mono's grid raises only ColumnHeaderMouseClick for a click on a column header, where .NET raises
                // CellMouseClick too.
                dgvReport.ColumnHeaderMouseClick -= dgvReport_CellMouseClick;
                if (Type.GetType("Mono.Runtime") != null) dgvReport.ColumnHeaderMouseClick += dgvReport_CellMouseClick;
                dgvReport.DataBindingComplete -= dgvReport_DataBindingComplete;
                dgvReport.DataBindingComplete += dgvReport_DataBindingComplete;

                // A new BindingSource is created on each run and gets its own PositionChanged
                // handler. The old source is no longer referenced by the grid.
                bsReport = new BindingSource();
                bsReport.PositionChanged += bsReport_PositionChanged;
                bsReport.DataSource = dsReport.Tables["Report"];
                dgvReport.RowTemplate.DefaultCellStyle.Format = "";
                dgvReport.DataSource = bsReport;
                dgvReport.AlternatingRowsDefaultCellStyle = dgvStyle;

                dgvReport.Dock = DockStyle.Fill;
                dgvReport.RowHeadersVisible = false;
                dgvReport.AllowUserToAddRows = false;
                dgvReport.AllowUserToDeleteRows = false;
                dgvReport.AllowUserToResizeRows = false;
                dgvReport.ReadOnly = true;
                dgvReport.Tag = CurrentTypeReport;

                khgReport.Panel.Controls.Add(dgvReport);
                BuildFormatColumns(dgvReport);
                BuildTotalPanel_v2();
                AddLabel(DockStyle.Top, false);

                // Shows the number of rows of the bound Report table.
                AddLabel(Lang.Строк, bsReport.Count, DockStyle.Top, "lblRowCount", false);

                ShowReportDuration(duration);

                BuildFormatColumns(dgvReport);
                DeserializingTable();

                // restore sort and position
                if (!string.IsNullOrEmpty(previousSortColumn))
                {
                    // The saved sort is restored only if a column with the same name still exists.
                    // A saved direction of None leaves the grid unsorted.
                    var column = dgvReport.Columns[previousSortColumn];
                    if (column != null)
                    {
                        if (previousSortDirection == System.Windows.Forms.SortOrder.Ascending)
                        {
                            dgvReport.Sort(column, ListSortDirection.Ascending);
                        }
                        else if (previousSortDirection == System.Windows.Forms.SortOrder.Descending)
                        {
                            dgvReport.Sort(column, ListSortDirection.Descending);
                        }
                    }
                }

                // The saved row is restored only if it still fits. For example, saved index 10
                // with 8 rows now is skipped. Because the grid is bound to bsReport, the grid row
                // at Position is the same record.
                if (previousPosition != -1 && previousPosition < bsReport.Count)
                {
                    bsReport.Position = previousPosition;
                    dgvReport.Rows[bsReport.Position].Selected = true;
                }

                // The chart is always rebuilt from scratch. The diagram row gets height 0 and the
                // group is hidden when the template has no diagram.
                pnlDiagram.Controls.Clear();
                chart1 = null;
                tlpMain.RowStyles[1].Height = template.TemplateDiagram == null ? 0 : 50;
                khgDiagram.Visible = template.TemplateDiagram != null;
                if (template.TemplateDiagram != null)
                {
                    khgDiagram.Collapsed = false;
                    khgDiagram.ValuesPrimary.Heading = string.IsNullOrWhiteSpace(template.TemplateDiagram.Caption) ? "Диаграмма" : template.TemplateDiagram.Caption;
                    CreateChart();
                    BuildDiagram();
                    pnlDiagram.Controls.Add(chart1);
                }
            }
        }

        /// <summary>
        /// Configures the single series and area made by CreateChart from the template's diagram
        /// settings, then binds data. Any exception is logged, not rethrown, so a bad diagram
        /// setting does not stop the grid from showing.
        /// </summary>
        private void BuildDiagram()
        {
            try
            {
                if (chart1 == null || template?.TemplateDiagram == null)
                    return;

                Diagram diagram = template.TemplateDiagram;
                SeriesChartType chartType;
                // Enum.TryParse is case-sensitive; an unknown or null chart type name falls back
                // to Column.
                if (!Enum.TryParse(diagram.ChartType, out chartType))
                    chartType = SeriesChartType.Column;

                chart1.Series[0].ChartType = chartType;
                // Only the pie-like types show a legend, since there each point gets its own
                // colour and legend entry.
                bool isRadialType = chartType == SeriesChartType.Pie || chartType == SeriesChartType.Doughnut || chartType == SeriesChartType.Pyramid || chartType == SeriesChartType.Funnel;
                chart1.Series[0].IsVisibleInLegend = isRadialType;
                chart1.Legends[0].Enabled = isRadialType;
                chart1.Series[0].XValueMember = diagram.xValue;
                chart1.Series[0].YValueMembers = diagram.yValue;
                chart1.Series[0].Label = string.Empty;
                // #VALX and #VALY are chart keywords replaced by each point's X and Y value.
                // On-point labels stay off, and the values show in the tooltip and legend instead.
                chart1.Series[0].ToolTip = string.IsNullOrWhiteSpace(diagram.LabelText) ? "#VALX: #VALY" : diagram.LabelText;
                chart1.Series[0].LegendText = string.IsNullOrWhiteSpace(diagram.LegendText) ? "#VALX: #VALY" : diagram.LegendText;

                ChartColorPalette palette;
                if (!Enum.TryParse(diagram.Palette, out palette))
                    palette = ChartColorPalette.BrightPastel;
                chart1.Series[0].Palette = palette;
                chart1.Series[0]["AreaLabelStyle"] = "Disabled";
                chart1.Series[0]["PieLabelStyle"] = "Disabled";

                // An interval of 1 labels every X category; the -75 degree angle keeps long labels
                // from overlapping.
                chart1.ChartAreas[0].AxisX.Interval = 1;
                chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Auto;
                chart1.ChartAreas[0].AxisX.LabelStyle.Angle = -75;
                chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
                chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
                chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
                chart1.ChartAreas[0].AxisY.IsMarginVisible = false;
                ApplyDiagramAxisTypes(diagram);

                // The colours are stored as ARGB integers in the template.
                chart1.BackColor = Color.FromArgb(diagram.BackColor);
                chart1.ChartAreas[0].BackColor = Color.FromArgb(diagram.ChartBackColor);
                chart1.ChartAreas[0].Area3DStyle.Enable3D = diagram.Enable3D;
                chart1.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;

                RefreshDiagramData();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// The defaults are reset first so that only an X column typed DateTime or DateTimeOffset
        /// gets date values. Such a column uses the short date pattern "d"; every other type keeps
        /// automatic labels.
        /// </summary>
        private void ApplyDiagramAxisTypes(Diagram diagram)
        {
            chart1.Series[0].XValueType = ChartValueType.Auto;
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = string.Empty;

            DataTable dt = GetReportDataTable();
            if (dt == null || string.IsNullOrWhiteSpace(diagram.xValue) || !dt.Columns.Contains(diagram.xValue))
                return;

            Type xType = dt.Columns[diagram.xValue].DataType;
            if (xType == typeof(DateTime) || xType == typeof(DateTimeOffset))
            {
                chart1.Series[0].XValueType = ChartValueType.Date;
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "d";
            }
        }

        /// <summary>
        /// Returns the table behind bsReport whether the source is a DataTable or a DataView. It
        /// returns null when bsReport is null or the source is anything else.
        /// </summary>
        private DataTable GetReportDataTable()
        {
            DataTable dt = bsReport?.DataSource as DataTable;
            if (dt != null)
                return dt;

            DataView dv = bsReport?.DataSource as DataView;
            return dv?.Table;
        }

        /// <summary>
        /// When the table is known but the X or Y column name is blank or missing, it clears the
        /// points instead of binding. Binding to a missing member would make DataBind throw. When
        /// no table can be resolved, it still tries to bind bsReport.
        /// </summary>
        private void RefreshDiagramData()
        {
            if (chart1 == null || template?.TemplateDiagram == null)
                return;

            try
            {
                Diagram diagram = template.TemplateDiagram;
                DataTable dt = GetReportDataTable();

                if (dt != null)
                {
                    if (string.IsNullOrWhiteSpace(diagram.xValue) || !dt.Columns.Contains(diagram.xValue) || string.IsNullOrWhiteSpace(diagram.yValue) || !dt.Columns.Contains(diagram.yValue))
                    {
                        chart1.Series[0].Points.Clear();
                        return;
                    }
                }

                chart1.DataSource = bsReport;
                chart1.DataBind();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }

        /// <summary>
        /// Creates the chart with exactly one area, one legend and one series linked by name.
        /// BuildDiagram and RefreshDiagramData rely on index 0 of each.
        /// </summary>
        private void CreateChart()
        {
            chart1 = new Chart();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            chart1.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(0, 0);
            chart1.Margin = new Padding(3, 2, 3, 2);
            chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            chart1.Series.Add(series1);
            chart1.Size = new Size(244, 205);
            chart1.TabIndex = 1;
            chart1.Text = "chart1";
        }

        /// <summary>
        /// Each flag is 0 or 1 and multiplies a distinct FontStyle bit (Bold 1, Italic 2, Underline
        /// 4, Strikeout 8), so the sum equals their bitwise OR. For example, bold plus underline
        /// gives 1 + 4 = 5.
        /// </summary>
        private FontStyle GetFontStyle(ColumnsProperties col)
        {
            return (FontStyle)
                (
                  Convert.ToInt32(col.IsBold) * Convert.ToInt32(FontStyle.Bold) +
                  Convert.ToInt32(col.IsItalic) * Convert.ToInt32(FontStyle.Italic) +
                  Convert.ToInt32(col.IsUnderLine) * Convert.ToInt32(FontStyle.Underline) +
                  Convert.ToInt32(col.IsStrikeOut) * Convert.ToInt32(FontStyle.Strikeout)
                 );
        }

        /// <summary>
        /// Shows the image for the current row only when the report carries goods image data.
        /// GoodID and AttributeID are read if those columns exist, and each stays 0 otherwise. A
        /// DBNull id makes Convert throw, which is caught and logged, leaving the previous image.
        /// </summary>
        private void LoadImage()
        {
            try
            {
                if (bsReport.Current == null)
                    return;

                if (!IsImageData || !IsGoodData) return;

                DataRowView drv = (DataRowView)bsReport.Current;

                int AttributeID = 0;
                Good_v3 good = new Good_v3();
                if ((bsReport.DataSource as DataTable).Columns.Contains("GoodID"))
                {
                    good.ID = Convert.ToInt32(drv["GoodID"]);
                }

                if ((bsReport.DataSource as DataTable).Columns.Contains("AttributeID"))
                {
                    AttributeID = Convert.ToInt32(drv["AttributeID"]);
                }

                pbPreview.Image = good.GetImage(AttributeID);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "FReportPreview.LoadImage", ELogStatus.Critical, false, true);
            }
        }
    }
}
