/*
 * Builds a report preview window from a JSON report template, restoring saved per-report settings
 * and letting the user pick between template variants. The constructor and ReloadReport run the
 * same sequence: read the saved settings file, read the template, set the headings and diagram,
 * build the filters, then fill the variant menu. Filter rows sit in two table panels, «Фильтры»
 * and «Доп. фильтры»; dragging a row's label moves the whole row between them. After each move the
 * tables are compacted, FilterFavorit is rebuilt from the «Доп.» panel, and the filters are saved.
 * A set of status helpers shows «Выполняется…» during a run and the elapsed time afterwards in the
 * secondary header of khgReport.
 */
namespace LormeVan.UI.Reports
{
    using Krypton.Toolkit;
    using LormeVan.BusinesLogic;
    using LormeVan.Resources;
    using LormeVan.UI.Components;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    public partial class FReportPreview_v2 : ThemeForm
    {
        /// <summary>
        /// Holds the saved settings for this form and report. It keeps its default instance unless
        /// the settings file exists, in which case the constructor and ReloadReport replace it with
        /// the deserialized file.
        /// </summary>
        SerializationData serData = new SerializationData();
        /// <summary>
        /// Points at the settings file, whose path is the serialization folder, then the form's
        /// Name, then the report file name. The same report opened from another form therefore gets
        /// its own file.
        /// </summary>
        private FileInfo fileInf;
        private readonly string ReportFile;
        private BindingSource bsReport = new BindingSource();
        private Chart chart1;
        DataGridViewCellStyle dgvStyle;
        private bool isChangeColumn = true;
        public string[] TotalColumn { get; set; }
        public string[] HideColumn { get; set; }
        public string FinalQuery { get; set; }
        public bool IsFastReports { get; set; }
        public bool IsDiagram { get; set; }
        public Diagram Diagram { get; set; }
        public TemplateReport templateReport;
        public Template template;
        /// <summary>
        /// Has the columns Name, Index (int) and Value. bsVariables shows it sorted by Name, and
        /// ReloadReport replaces it with a new empty table.
        /// </summary>
        DataTable dtVariables = new DataTable();
        private BindingSource bsVariables = new BindingSource();
        public bool IsNoSortReports { get; set; }
        public bool IsNoFilters { get; set; }
        public string FastReportsName { get; set; }
        public bool IsDesigner { get; set; }
        public bool isReportDesigner = false;
        private int CurrentTypeReport { get; set; }
        private int CurrentIndex { get; set; }
        private string objName = string.Empty;
        private string reportType = string.Empty;
        private DataTable dtFilters;
        private Dictionary<string, object> queryParameters = new Dictionary<string, object>();
        private bool isLandScape = true;
        Label lblFilterName;
        NumericUpDown nudFilterValue;
        DateTimePicker dtpFilterValue;
        KryptonTextBox tbFilterValue;
        ComboBox cbFilterValue;
        CheckBox chbFilterName;
        Form mainForm;
        public DataSet dsReport;
        private DataTable dtSumColumn = new DataTable();
        private bool IsImageData = false;
        private bool IsGoodData = false;
        /// <summary>
        /// Holds the names of the filters that sit in the «Доп. фильтры» panel. After each
        /// drag-and-drop, SyncFilterFavoritFromPanels rebuilds it from the panel's controls.
        /// </summary>
        private List<string> FilterFavorit = new List<string>();
        /// <summary>
        /// Shows the dragged label's text near the cursor while a drag is in progress.
        /// </summary>
        private readonly ToolTip dragToolTip = new ToolTip();
        private DataGridView dgvReport;
        private bool isFirstLoad = true;

        private const int DTM_GETMONTHCAL = 4104;
        private const int MCM_SETCURRENTVIEW = 4102;

        /// <summary>
        /// Sends a Win32 message to the given window handle. The two constants above are message
        /// identifiers for this call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private ToolTip ttMain;
        private ToolTip ttComboText;
        private ContextMenuStrip cmsTypeReport;
        private KryptonHeaderGroup khgReport;
        private KryptonHeaderGroup khgInfo;
        private KryptonContextMenu kcmColumnProp;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuColorColumns kcmBackColor;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuColorColumns kcmFontColor;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiOpenGood;
        private ToolStripMenuItem tsmiOpenPartner;
        private ToolStripMenuItem tsmiOpenObjects;
        private ToolStripMenuItem tsmiOpenOrganizations;
        private ToolStripMenuItem tsmiOpenUser;
        private ToolStripSeparator tsmiLine1;
        private ToolStripMenuItem tsmiOpenOperation;
        private ToolStripMenuItem tsmiCreateDocCopy;
        private ButtonSpecHeaderGroup btnInfoShow;
        private ContextMenuStrip cmsOptionsGrid;
        private ToolStripMenuItem tsmiOptionsGrid;
        private ToolStripMenuItem tsmiAlternativeRowColor;
        private Panel pFilter;
        private TableLayoutPanel tlpRight;
        private PictureBox pbPreview;
        private KryptonHeaderGroup khgSelectFilter;
        private ButtonSpecHeaderGroup btnFilterShow;
        private Panel pInfoFilters;
        private TableLayoutPanel tlpInfoFilters;
        private Panel pnlSelectFilter;
        private PictureBox pictureBox1;
        private ContextMenuStrip cmsPrint;
        private ToolStripMenuItem tsmiLabelPricePrint;
        private ToolStripMenuItem tsmiLabelPrint;
        private ToolStripMenuItem tsmiShowPreview;
        private ToolStripMenuItem tsmiUseGridColumnWidth;
        private ContextMenuStrip cmsExport;
        private ToolStripMenuItem tsmiTablePrint;
        private ToolStripMenuItem tsmiExportXML;
        private ToolStripMenuItem tsmiExportCSV;
        private ToolStripMenuItem tsmiExportExcel;
        private SaveFileDialog sfdExport;
        private KryptonHeaderGroup khgDiagram;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private Panel pTotal;
        private Panel pnlDiagram;
        private ToolStripMenuItem tsmiCreateOperations;
        private ToolStripMenuItem tsmiOpenAttribute;
        private KryptonTextBox ktbSelectedText;
        private TableLayoutPanel tlpForm;
        private TableLayoutPanel tlpTop;
        private Panel pSearch;
        private KryptonTextBox ktbSearch;
        private ButtonSpecAny bsaClear;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbApply;
        private FlowLayoutPanel flpSpecial;
        private KryptonDropButton kdbOptions;
        private KryptonDropButton kdbPrint;
        private KryptonDropButton kdbReportTypes;
        private KryptonDropButton kdbExport;
        private ButtonSpecAny bsaYandex;
        private KryptonPanel pnlOptions;
        private Button btnClear;
        private Button btnReloadReport;
        private Button btnEditTemplate;
        private KryptonSplitContainer kscFilters;
        private KryptonHeaderGroup khgFilterFavorits;
        private ButtonSpecHeaderGroup btnShowFilters;
        private TableLayoutPanel tlpFiltersFavorit;
        private KryptonHeaderGroup khgFilters;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private TableLayoutPanel tlpFilters;

        /// <summary>
        /// Форма для отображения отчета
        /// </summary>
        /// <param name="ReportFile">Имя файла отчета</param>
        /// <param name="mainForm"></param>
        /// <param name="reportType"> Если нет имен то вкладка будет одна вида NameValue </param>
        public FReportPreview_v2(string ReportFile, Form mainForm, string reportType = "")
        {
            this.reportType = reportType;
            this.ReportFile = ReportFile;
            this.mainForm = mainForm;

            InitializeComponent();
            // The settings file is optional. When it is missing, serData keeps the empty instance
            // created with the field.
            fileInf = new FileInfo(Paths.GetPathSerialization + this.Name + Path.GetFileName(ReportFile));
            if (fileInf.Exists)
            {
                var json = File.ReadAllText(Paths.GetPathSerialization + this.Name + Path.GetFileName(ReportFile));
                serData = JsonConvert.DeserializeObject<SerializationData>(json);
            }
            GetTranslate();
            khgFilterFavorits.PaletteMode = Preload.Krypton_Pallete;

            KeyPreview = true;
            // Only the template is read from the resolved path. The settings path above is built
            // from the unresolved ReportFile name.
            var ReportFileResolved = Paths.ResolveReportFile(ReportFile);
            dtVariables.Columns.Add("Name");
            dtVariables.Columns.Add("Index", typeof(int));
            dtVariables.Columns.Add("Value");
            bsVariables.DataSource = dtVariables;
            // The Index column is typed int, while Name and Value default to string. The binding
            // source sorts by Name.
            bsVariables.Sort = "Name";
            var json2 = File.ReadAllText(ReportFileResolved);
            templateReport = JsonConvert.DeserializeObject<TemplateReport>(json2);
            Text = Lang.Отчёт + ": " + templateReport.NameValue;
            khgReport.ValuesPrimary.Heading = templateReport.NameValue;
            // The secondary heading and the diagram are taken from the first variant here; the
            // variant chosen through reportType is picked only further down.
            khgReport.ValuesSecondary.Heading = templateReport.Template[0].QueryNameValue;
            Diagram = templateReport.Template[0].TemplateDiagram;
            // Logs the FilterFavorit count before and after BuildFilters, marked with the prefixes
            // 1_ and 2_.
            AppLogs.MessageLog($"1_{FilterFavorit.Count}");
            BuildFilters();
            AppLogs.MessageLog($"2_{FilterFavorit.Count}");
            // Given a reportType name, the variant menu is never shown and the form is fixed to
            // the variant with that QueryNameValue. Otherwise the menu appears only when there are
            // at least two variants.
            if (!string.IsNullOrWhiteSpace(reportType))
                CurrentTypeReport = templateReport.Template.IndexOf(templateReport.Template.FirstOrDefault(x => x.QueryNameValue == reportType));
            else if (templateReport.Template.Count > 1)
            {
                kdbReportTypes.Visible = true;
                foreach (var item in templateReport.Template.ToArray())
                {
                    var ts = new ToolStripMenuItem();
                    ts.Text = item.QueryNameValue;
                    // The Tag holds the variant's position in the template list, so a menu item
                    // can be mapped back to its variant without comparing names.
                    ts.Tag = templateReport.Template.IndexOf(item);
                    cmsTypeReport.Items.Add(ts);
                }
                (cmsTypeReport.Items[0] as ToolStripMenuItem).Checked = true;
            }
            // Collapses row 1 of the main layout. ReloadReport does the same again after a
            // rebuild.
            tlpMain.RowStyles[1].Height = 0;
            this.mainForm = mainForm;

            tlpFilters.AllowDrop = true;
            tlpFiltersFavorit.AllowDrop = true;
            tlpFilters.DragEnter += Tlp_DragEnter;
            tlpFiltersFavorit.DragEnter += Tlp_DragEnter;
            tlpFilters.DragDrop += Tlp_DragDrop;
            tlpFiltersFavorit.DragDrop += Tlp_DragDrop;

            // Both filter tables grow vertically inside their header-group panels, and those
            // panels scroll once AutoScroll is turned on below.
            ConfigureFilterTableForScroll(tlpFiltersFavorit);
            ConfigureFilterTableForScroll(tlpFilters);
            khgFilterFavorits.Panel.AutoScroll = true;
            khgFilters.Panel.AutoScroll = true;
            SetupFilterPanelsToolTips();

            // The splitter is placed in Shown because row heights are only final once the form is
            // laid out. Example: rows of 300 and 100 give gridH 400, so the splitter sits at 400
            // when khgFilters is collapsed and at 200 otherwise.
            this.Shown += (s, e) =>
            {
                int gridH = tlpMain.GetRowHeights()[0] + tlpMain.GetRowHeights()[1];
                kscFilters.SplitterDistance = khgFilters.Collapsed ? gridH : gridH / 2;
            };
        }

        private const string FilterPanelsToolTipText =
            "Перетащите фильтр за название между панелями «Фильтры» и «Доп. фильтры».\n" +
            "Фильтры в «Доп.» тоже участвуют в отчёте, если в них заданы значения.";

        private void SetupFilterPanelsToolTips()
        {
            // Raises the tooltip display time to at least 12 seconds so the two-line hint can be
            // read, and keeps any longer value already set.
            ttMain.AutoPopDelay = Math.Max(ttMain.AutoPopDelay, 12000);
            ttMain.SetToolTip(khgFilterFavorits, FilterPanelsToolTipText);
            ttMain.SetToolTip(khgFilters, FilterPanelsToolTipText);
            // The text is also set on the inner panels, because the filter rows fill those panels
            // and would otherwise cover the header group and hide its tooltip.
            if (khgFilterFavorits.Panel != null)
                ttMain.SetToolTip(khgFilterFavorits.Panel, FilterPanelsToolTipText);
            if (khgFilters.Panel != null)
                ttMain.SetToolTip(khgFilters.Panel, FilterPanelsToolTipText);
        }

        private const string ReportStatusInProgress = "Выполняется…";

        /// <summary>
        /// Picks the unit by size. Below one second it rounds milliseconds up with a floor of 1, so
        /// 0 and 0.2 ms both give "1 мс" and 400 ms gives "400 мс". Below a minute 12.34 s gives
        /// "12.3 с". From one minute on it uses whole minutes plus the seconds component: 125 s
        /// gives "2 мин 5 с", 120.4 s gives "2 мин", and 3 700 s gives "61 мин 40 с".
        /// </summary>
        private static string FormatReportDuration(TimeSpan elapsed)
        {
            if (elapsed.TotalSeconds < 1)
                return $"{Math.Max(1, (int)Math.Ceiling(elapsed.TotalMilliseconds))} мс";
            if (elapsed.TotalMinutes < 1)
                return $"{elapsed.TotalSeconds:0.#} с";
            int minutes = (int)elapsed.TotalMinutes;
            int seconds = elapsed.Seconds;
            if (seconds == 0)
                return $"{minutes} мин";
            return $"{minutes} мин {seconds} с";
        }

        private void SetReportStatusText(string text)
        {
            // A null text is stored as an empty string, which clears the description.
            khgReport.ValuesSecondary.Description = text ?? string.Empty;
            // The description is styled on every call: small dim-gray text aligned far, with at
            // least 12 px of right padding. Any exception while styling is swallowed, so the text
            // is still set and the header is still refreshed.
            try
            {
                var content = khgReport.StateCommon.HeaderSecondary.Content;
                var longText = content.LongText;
                longText.Font = new Font("Verdana", 7.25f, FontStyle.Regular,
                    GraphicsUnit.Point, ((byte)(204)));
                longText.Color1 = Color.DimGray;
                longText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
                var p = content.Padding;
                content.Padding = new Padding(p.Left, p.Top, Math.Max(p.Right, 12), p.Bottom);
            }
            catch { }
            khgReport.Refresh();
        }

        /// <summary>
        /// Update and Application.DoEvents let the status text and the wait cursor paint before the
        /// caller goes on with work on the UI thread.
        /// </summary>
        private void ShowReportInProgress()
        {
            SetReportStatusText(ReportStatusInProgress);
            UseWaitCursor = true;
            Update();
            Application.DoEvents();
        }

        private void ShowReportDuration(TimeSpan elapsed)
        {
            UseWaitCursor = false;
            SetReportStatusText("Выполнено · " + FormatReportDuration(elapsed));
        }

        private void ClearReportStatus()
        {
            UseWaitCursor = false;
            SetReportStatusText(string.Empty);
        }

        /// <summary>
        /// Ширина выверяется по родителю (панель фильтров), иначе в общем TLP ширина колонки
        /// задаётся меткой с длинным именем фильтра и каждая строка расширяется до этого текста.
        /// </summary>
        private static void ConfigureFilterTableForScroll(TableLayoutPanel tlp)
        {
            tlp.AutoSize = true;
            tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlp.Dock = DockStyle.Top;
        }

        #region Drag And Drop
        private Control draggedLabel;         // Перетаскиваемая метка
        private TableLayoutPanel sourceTlp;   // Исходная TableLayoutPanel
        private int sourceRow;                // Исходная строка перетаскиваемой метки

        // Начало перетаскивания
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left press starts the drag. The label's row is recorded so the drop handler
                // can move every control in that row, not only the label.
                draggedLabel = sender as Label;
                sourceTlp = draggedLabel.Parent as TableLayoutPanel;
                sourceRow = sourceTlp.GetRow(draggedLabel); // Сохраняем текущую строку метки
                dragToolTip.Show(draggedLabel.Text, this, PointToClient(System.Windows.Forms.Cursor.Position), 2000);
                // DoDragDrop blocks until the drop finishes or is cancelled, and only then is the
                // tooltip hidden.
                draggedLabel.DoDragDrop(draggedLabel, DragDropEffects.Move);
                dragToolTip.Hide(this);
            }
        }

        // Обработка Enter перетаскивания метки
        private void Tlp_DragEnter(object sender, DragEventArgs e)
        {
            // Both panels accept any drag as a move. Tlp_DragDrop checks what is being dragged.
            e.Effect = DragDropEffects.Move;
        }

        // Обработка Drop перетаскивания метки
        private void Tlp_DragDrop(object sender, DragEventArgs e)
        {
            // Получаем TableLayoutPanel, на которую сбрасываем метку
            TableLayoutPanel targetTlp = sender as TableLayoutPanel;

            // Acts only when a Label is dropped on a table panel after a drag from one of these
            // labels has recorded sourceTlp.
            if (e.Data.GetData(typeof(Label)) is Label && targetTlp != null && sourceTlp != null)
            {
                // Collects the label and its input controls, which share sourceRow, in column
                // order.
                var labelsToMove = sourceTlp.Controls.Cast<Control>()
                    .Where(c => sourceTlp.GetRow(c) == sourceRow)
                    .Select(c => (control: c, column: sourceTlp.GetColumn(c)))
                    .OrderBy(x => x.column)
                    .ToList();

                foreach (var pair in labelsToMove)
                    sourceTlp.Controls.Remove(pair.control);

                // The row is appended after the target's last row. Dropping onto the same panel
                // therefore moves that row to the end.
                int targetRow = targetTlp.RowCount;

                foreach (var pair in labelsToMove)
                    targetTlp.Controls.Add(pair.control, pair.column < 0 ? 0 : pair.column, targetRow);

                // Both tables are compacted. This removes the gap left in the source and makes the
                // new row in the target a regular 30 px row.
                RebuildTable(sourceTlp);
                RebuildTable(targetTlp);

                // FilterFavorit is rebuilt before saving, so the stored settings match the panels
                // as they now stand.
                SyncFilterFavoritFromPanels();
                SerializingFilter();
            }
        }

        private void RebuildTable(TableLayoutPanel tlp)
        {
            // Groups the controls by their current row, ordered by row and then by column. Rows
            // that are empty because their controls left do not appear. Example: rows 0, 2 and 5
            // become rows 0, 1 and 2.
            List<List<(Control control, int row, int column)>> rows = tlp.Controls.Cast<Control>()
                .Select(c => (control: c, row: tlp.GetRow(c), column: tlp.GetColumn(c)))
                .GroupBy(x => x.row)
                .OrderBy(g => g.Key)
                .Select(g => g.OrderBy(x => x.column).ToList())
                .ToList();

            // The controls are removed and added back in place, so layout is suspended to avoid
            // repeated re-layout while doing so.
            tlp.SuspendLayout();
            tlp.Controls.Clear();
            tlp.RowStyles.Clear();

            int newRow = 0;
            foreach (var rowItems in rows)
            {
                // Every rebuilt row gets a fixed height of 30 px, whatever style it had before.
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
                foreach (var item in rowItems)
                    tlp.Controls.Add(item.control, item.column < 0 ? 0 : item.column, newRow);
                newRow++;
            }

            // An empty table keeps one row, so RowCount never drops to zero.
            tlp.RowCount = Math.Max(1, newRow);
            // Autosize and docking are set again after the rebuild, so the table keeps scrolling
            // correctly.
            ConfigureFilterTableForScroll(tlp);
            tlp.ResumeLayout();
        }

        /// <summary>
        /// Обновляет список избранных фильтров по фактическому содержимому панели «Доп. фильтры».
        /// Фильтры, перетащенные в «Фильтры», сюда не попадают, поэтому исключаются
        /// из SQL и из строки отчёта даже при заполненных полях ввода.
        /// </summary>
        private void SyncFilterFavoritFromPanels()
        {
            var newFavorit = new List<string>();
            // The filter name comes from the control name: "lblX" and "chbX" give "X", and an
            // input control gives its own name. Duplicates are skipped, so a label with its input
            // adds one entry. Labels without the lbl prefix and controls with no name add nothing.
            foreach (Control c in tlpFiltersFavorit.Controls)
            {
                string filterName = null;
                if (c is Label && c.Name.StartsWith("lbl") && c.Name.Length > 3)
                    filterName = c.Name.Substring(3);
                else if (c is CheckBox && c.Name.StartsWith("chb") && c.Name.Length > 3)
                    filterName = c.Name.Substring(3);
                else if (!(c is Label) && !string.IsNullOrEmpty(c.Name)
                    && !c.Name.StartsWith("lbl") && !c.Name.StartsWith("chb"))
                    filterName = c.Name;

                if (!string.IsNullOrEmpty(filterName) && !newFavorit.Contains(filterName))
                    newFavorit.Add(filterName);
            }

            FilterFavorit = newFavorit;
        }
        #endregion

        private void ApplyReportModeUi()
        {
            // Fast-report mode shows the template edit button and hides the search box, the info
            // panel and the 240 px right column. Row 2 is set to 37 px, and column 3 and the
            // filter selection group are hidden in both modes.
            btnEditTemplate.Visible = IsFastReports;
            tlpMain.SuspendLayout();
            tlpMain.RowStyles[2].Height = 37;
            tlpMain.ColumnStyles[2].Width = IsFastReports ? 0f : 240f;
            tlpMain.ResumeLayout();
            ktbSearch.Visible = !IsFastReports;
            khgInfo.Visible = !IsFastReports;
            khgSelectFilter.Visible = false;
            tlpMain.ColumnStyles[3].Width = 0;
        }
        private void ReloadReport()
        {
            try
            {
                // Saves the current filter values first, so that the settings file read just below
                // includes them.
                SerializingFilter();
                fileInf = new FileInfo(Paths.GetPathSerialization + this.Name + Path.GetFileName(ReportFile));
                if (fileInf.Exists)
                {
                    var json = File.ReadAllText(Paths.GetPathSerialization + this.Name + Path.GetFileName(ReportFile));
                    serData = JsonConvert.DeserializeObject<SerializationData>(json);
                }
                GetTranslate();

                KeyPreview = true;
                var ReportFileResolved = Paths.ResolveReportFile(ReportFile);
                // A new variables table replaces the old one, and the binding source is pointed at
                // it.
                dtVariables = new DataTable();
                dtVariables.Columns.Add("Name");
                dtVariables.Columns.Add("Index", typeof(int));
                dtVariables.Columns.Add("Value");
                bsVariables.DataSource = dtVariables;
                bsVariables.Sort = "Name";
                var json2 = File.ReadAllText(ReportFileResolved);
                templateReport = JsonConvert.DeserializeObject<TemplateReport>(json2);
                // A variant removed from the file since it was loaded falls back to the first one.
                if (CurrentTypeReport >= templateReport.Template.Count)
                    CurrentTypeReport = 0;
                Text = Lang.Отчёт + ": " + templateReport.NameValue;
                khgReport.ValuesPrimary.Heading = templateReport.NameValue;
                khgReport.ValuesSecondary.Heading = templateReport.Template[CurrentTypeReport].QueryNameValue;
                Diagram = templateReport.Template[CurrentTypeReport].TemplateDiagram;
                BuildFilters();
                // As in the constructor, a reportType name fixes the variant. Otherwise the menu
                // is cleared before it is refilled, so repeated reloads do not add duplicate
                // items.
                if (!string.IsNullOrWhiteSpace(reportType))
                    CurrentTypeReport = templateReport.Template.IndexOf(templateReport.Template.FirstOrDefault(x => x.QueryNameValue == reportType));
                else if (templateReport.Template.Count > 1)
                {
                    cmsTypeReport.Items.Clear();
                    kdbReportTypes.Visible = true;
                    foreach (var item in templateReport.Template.ToArray())
                    {
                        var ts = new ToolStripMenuItem();
                        ts.Text = item.QueryNameValue;
                        ts.Tag = templateReport.Template.IndexOf(item);
                        cmsTypeReport.Items.Add(ts);
                    }
                    (cmsTypeReport.Items[CurrentTypeReport] as ToolStripMenuItem).Checked = true;
                }

                tlpMain.RowStyles[1].Height = 0;
                // LoadForm runs as the last step, after the template, filters and variant are set.
                LoadForm();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog("Перезагрузка отчёта прошла неуспешно.", activeMessage: true);
                AppLogs.MessageLog(ex, "");
            }
        }
    }
}
