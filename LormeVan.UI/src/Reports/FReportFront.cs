/*
 * Shows a panel of front-office reports built from JSON templates in a report folder, runs the
 * chosen template's SQL with the current filter values put in, and previews the result with
 * FastReport. The constructor turns the templates into buttons and restores the saved filters. A
 * report button rebuilds the variables table through BuildFilters, then calls ExecuteReport, which
 * gets its SQL from BuildQuery. The filter values (dates, times, good group, user, object,
 * partner) live in fields, are edited through FReportFrontFilter in btnOK_Click and are saved by
 * Serializing. The width, print and designer buttons work on the last report built in fsrep, and
 * do nothing until a report has been run.
 */
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Text;
using FastReport.Preview;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Components;
using LormeVan.UI.Properties;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LormeVan.UI.Reports
{
    public class FReportFront : Form
    {
        #region ReportsFront

        /// <summary>
        /// Created anew by ExecuteReport on every run. It stays null until a report has been shown,
        /// and the width, print and designer handlers check for that first.
        /// </summary>
        private Report fsrep;
        // Without a saved filter the report starts on FormReportFront's defaults: today, the whole day.
        private DateTime dtStart = DateTime.Now, dtEnd = DateTime.Now;
        /// <summary>
        /// Times are kept as "HH:mm" strings. BuildQuery appends ":00" to add the seconds.
        /// </summary>
        private string dtStartTime = "00:00", dtEndTime = "23:59";
        /// <summary>
        /// Passed into the query as-is after trimming spaces. An empty value removes the good-group
        /// token from the query.
        /// </summary>
        public string goodGroupID;
        /// <summary>
        /// Used only when isUser is true. Otherwise the user filter is dropped from the query.
        /// </summary>
        public int usersID;
        public bool isUser;
        public int objectsID;
        public int partnerID;
        /// <summary>
        /// Holds one row per filter of the current query. Name gives the display order and Index
        /// points back into template.Filters. It is rebuilt on every report click.
        /// </summary>
        private DataTable dtVariables;
        private BindingSource bsVariables;
        /// <summary>
        /// template is the query entry in use. It stays null until a report button is clicked,
        /// which btnOK_Click and btnInfo_Click check before using it.
        /// </summary>
        public TemplateReport templateReport;
        public Template template;
        /// <summary>
        /// Built again by every BuildQuery call. It has a single row and is attached to dsReport
        /// under the name "ReportFilter".
        /// </summary>
        private DataTable dtFilters;
        /// <summary>
        /// Passed by ref to MethodsReports.ExecuteReport, which fills it with the query result.
        /// </summary>
        public DataSet dsReport;
        private TeltaRexBindingList<TemplateFilters> filters;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpTop;
        private ToolTip ttComboText;
        private Panel pBottom;
        private Button btnCancel;
        private Label lblCaption;
        private Panel pDate;
        private ButtonNotFocus btnToday;
        private ButtonNotFocus btnNextDay;
        private ButtonNotFocus btnPrevDay;
        private PreviewControl pvcControl;
        private Panel pnlOptions;
        private ButtonNotFocus btnDown;
        private ButtonNotFocus btnUp;
        private ButtonNotFocus btnPrint57;
        private ButtonNotFocus btnPrint80;
        private FlowLayoutPanel flpReports;
        private ButtonNotFocus btnPrint;
        private Button btnOK;
        private ButtonNotFocus btnInfo;
        private ButtonNotFocus btnShowDesign;

        /// <summary>
        /// Full path of the chosen .json template. The .frx layout path is derived from it.
        /// </summary>
        private string ReportFile { get; set; }
        private string ReportPath { get; set; }
        public string FinalQuery { get; set; }
        public bool IsFastReports { get; set; }
        private int paperWidth { get; set; }
        public string FastReportsName { get; set; }
        public bool IsDesigner { get; set; }
        public bool IsNoSortReports { get; set; }
        public bool IsNoFilters { get; set; }

        /// <summary>
        /// Отчёты фронта из папки отчёта
        /// </summary>
        /// <param name="reportPath">Папка отчёта в FrontReports</param>
        /// <param name="partnerID">Контрагент для фильтра (0 — все)</param>
        public FReportFront(string reportPath, int partnerID)
        {
            // The designer controls must exist first, because LoadFrontReports adds its buttons
            // into flpReports.
            InitializeComponent();
            // The table and binding source are created empty. BtnReport_Click defines their
            // columns before first use.
            dtVariables = new DataTable();
            bsVariables = new BindingSource();
            ReportPath = reportPath;
            this.partnerID = partnerID;
            // This also restores the saved filters, so the field defaults above are replaced when
            // a saved state exists.
            LoadFrontReports();
        }

        /// <summary>
        /// Builds one button per .json template whose Type is 1, then restores the saved filters.
        /// </summary>
        private void LoadFrontReports()
        {
            try
            {
                // Only the existence of the FrontReports folder under the application directory is
                // checked. The templates themselves are read from ReportPath.
                var front = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + @"FrontReports\");
                // With no such folder the form shows no buttons and the saved filters are not
                // restored.
                if (!front.Exists) return;

                // Only top-level files of ReportPath are listed. Buttons appear in the order the
                // files are returned.
                var reports = Directory.GetFiles(ReportPath);
                // Layout is suspended while buttons are added, so the panel is arranged once at
                // ResumeLayout.
                flpReports.SuspendLayout();
                foreach (var r in reports)
                {
                    var fi = new FileInfo(r);
                    // The comparison is case-sensitive, so a file ending in ".JSON" is skipped.
                    if (fi.Extension != @".json")
                        continue;

                    // A file that fails to parse throws into the catch below. That stops the
                    // remaining files and the Deserializing call.
                    var temRep = JsonConvert.DeserializeObject<TemplateReport>(File.ReadAllText(r));
                    if (temRep != null)
                    {
                        // Only templates with Type 1 get a button. All others are skipped without
                        // notice.
                        if (temRep.Type == 1)
                        {
                            AddReport(fi.FullName, temRep.NameValue);
                        }
                    }
                }
                flpReports.ResumeLayout();
                // Runs after the buttons are added, so the saved dates are in place before any
                // report is run.
                Deserializing();
            }
            catch (Exception e)
            {
                // Any failure while loading is only logged, and the form stays open with whatever
                // buttons were added.
                e.MessageLog("Метод [FPanelAdv.LoadFrontReports]");
            }
        }

        private void AddReport(string reportPath, string reportName)
        {
            var index = 1;
            // The button shows the template's display name, and its Tag carries the full .json
            // path, which BtnReport_Click reads back.
            var btn = new ButtonNotFocus
            {
                BackColor = Color.LightGray,
                Cursor = Cursors.Hand,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Name = $@"btnReport{index}",
                Size = new Size(96, 96),
                Text = reportName,
                Tag = reportPath
            };
            btn.FlatAppearance.BorderColor = Color.White;
            btn.FlatStyle = FlatStyle.Flat;
            // Every report button shares one handler, which tells the reports apart by Tag.
            btn.Click += this.BtnReport_Click;
            flpReports.Controls.Add(btn);
        }

        /// <summary>
        /// Saves the filter state under the form name. Each date is also stored as an offset from
        /// today (previous day, today or next day) when it matches one, so that reopening the form
        /// tomorrow moves a "today" filter forward.
        /// </summary>
        private void Serializing()
        {
            try
            {
                // The absolute dates and times are always stored. The offsets set below only add a
                // hint relative to today.
                var dt = new SerializationData
                {
                    FormReportFront = new FormReportFront
                    {
                        dtEnd = dtEnd,
                        dtStart = dtStart,
                        dtEndTime = dtEndTime,
                        dtStartTime = dtStartTime,
                        goodGroupID = goodGroupID
                    }
                };
                // Today has no time part, and the checks compare only .Date, so time of day never
                // matters. For example, a start date on the day before today is saved as
                // Yesterday.
                var dtTo = DateTime.Today;
                var dtPrev = dtTo.AddDays(-1);
                var dtNext = dtTo.AddDays(1);

                if (dtStart.Date == dtTo)
                {
                    dt.FormReportFront.DayStart = EDayOffset.Today;
                }
                else if (dtStart.Date == dtPrev)
                {
                    dt.FormReportFront.DayStart = EDayOffset.Yesterday;
                }
                else if (dtStart.Date == dtNext)
                {
                    dt.FormReportFront.DayStart = EDayOffset.Tomorrow;
                }
                else
                {
                    // Null marks a fixed date. Deserializing then keeps the stored absolute value.
                    dt.FormReportFront.DayStart = null;
                }

                if (dtEnd.Date == dtTo)
                {
                    dt.FormReportFront.DayEnd = EDayOffset.Today;
                }
                else if (dtEnd.Date == dtPrev)
                {
                    dt.FormReportFront.DayEnd = EDayOffset.Yesterday;
                }
                else if (dtEnd.Date == dtNext)
                {
                    dt.FormReportFront.DayEnd = EDayOffset.Tomorrow;
                }
                else
                {
                    dt.FormReportFront.DayEnd = null;
                }

                // Saved under the form's Name, the same key Deserializing reads back.
                Serializing_v2.Save(this.Name, dt, false);
            }
            catch (Exception e)
            {
                e.MessageLog($@"Ошибка сериализации формы [{this.Name}]");
            }
        }

        private void Deserializing()
        {
            try
            {
                // When nothing has been saved yet, the fields keep their initial defaults.
                if (Serializing_v2.Load(this.Name, out SerializationData dt))
                {
                    // Absolute values are restored first, so a saved offset below can override
                    // them.
                    dtEnd = dt.FormReportFront.dtEnd;
                    dtStart = dt.FormReportFront.dtStart;
                    dtEndTime = dt.FormReportFront.dtEndTime;
                    dtStartTime = dt.FormReportFront.dtStartTime;
                    goodGroupID = dt.FormReportFront.goodGroupID;

                    // A null end offset returns before the start offset is read, so both dates
                    // keep their stored absolute values.
                    if (dt.FormReportFront.DayEnd == null) return;
                    // An offset other than the three listed cases leaves the absolute end date in
                    // place.
                    switch ((int) dt.FormReportFront.DayEnd)
                    {
                        case (int)EDayOffset.Yesterday:
                            // The restored date takes the current time of day. BuildQuery later
                            // drops the time, because it formats only the date part.
                            dtEnd = DateTime.Now.AddDays(-1);
                            break;
                        case (int)EDayOffset.Today:
                            dtEnd = DateTime.Now;
                            break;
                        case (int)EDayOffset.Tomorrow:
                            dtEnd = DateTime.Now.AddDays(1);
                            break;
                    }

                    // When only the start offset is null, dtStart stays absolute while dtEnd may
                    // already have been moved.
                    if (dt.FormReportFront.DayStart == null) return;
                    switch ((int)dt.FormReportFront.DayStart)
                    {
                        case (int)EDayOffset.Yesterday:
                            dtStart = DateTime.Now.AddDays(-1);
                            break;
                        case (int)EDayOffset.Today:
                            dtStart = DateTime.Now;
                            break;
                        case (int)EDayOffset.Tomorrow:
                            dtStart = DateTime.Now.AddDays(1);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                e.MessageLog($@"Ошибка десериализации формы [{this.Name}]");
            }
        }

        /// <summary>
        /// Loads the template named by the button's Tag and runs its first query at 80 mm. The
        /// variables table is rebuilt on every click, so stale filters from the previous report do
        /// not carry over.
        /// </summary>
        private void BtnReport_Click(object sender, EventArgs e)
        {
            // Rows are cleared before columns, and the columns are defined again on every click.
            dtVariables.Clear();
            dtVariables.Columns.Clear();
            dtVariables.Columns.Add(@"Name");
            dtVariables.Columns.Add(@"Index", typeof(int));
            dtVariables.Columns.Add(@"Value");
            bsVariables.DataSource = dtVariables;
            // Name order is the one used for display. BuildQuery switches the sort to Index.
            bsVariables.Sort = @"Name";

            var btn = (Button)sender;
            // Tag holds the full .json path set in AddReport.
            ReportFile = btn.Tag.ToString();
            var file = File.ReadAllText(ReportFile);
            // The file is read again on every click, so edits to a template on disk show up
            // without reopening the form.
            templateReport = JsonConvert.DeserializeObject<TemplateReport>(file);
            // A null result leaves the variables table already emptied and the previous fsrep
            // unchanged.
            if (templateReport == null) return;
            // The template must hold at least one query entry. Only the first is used here.
            template = templateReport.Template[0];
            lblCaption.Text = @"Отчёт: " + templateReport.NameValue;

            // An empty connection string means settings were not loaded yet, so they are loaded
            // here before the query runs.
            if (string.IsNullOrEmpty(CurrentSettings_v2.ConnectionString))
            {
                // Loaded in order: the config file is checked, the connection string is prepared
                // when a database model exists, and then the configuration is read.
                AppSettings.IsConfigExists();
                DatabaseManager.CurrentModel?.PreparingConnectionString();
                Configuration_v2.GetAll();
            }

            // Called with the default index 0, so it works on the same entry chosen above.
            BuildFilters();
            // Each new report is first shown at 80 mm. The 57 and 80 buttons change only the
            // preview afterwards.
            ExecuteReport(80);
        }

        /// <summary>
        /// Runs the query, binds the result and filter tables, and shows the preview. It stops
        /// silently when BuildQuery returns an empty string.
        /// </summary>
        private void ExecuteReport(int paperWidth)
        {
            // BuildQuery also rebuilds dtFilters, so it must run before that table is added to
            // dsReport below.
            FinalQuery = BuildQuery();
            if (string.IsNullOrWhiteSpace(FinalQuery))
                return;

            // dsReport is passed by ref, so the method may replace the data set itself.
            MethodsReports.ExecuteReport(ref dsReport, FinalQuery);
            // The ReportFilter table is added after the query result, so the layout sees the
            // filter values alongside the data.
            dsReport.Tables.Add(dtFilters);

            IsFastReports = template.IsFastReports;

            // A fresh report object is used for each run, so no parameters or pages carry over
            // from the previous one.
            fsrep = new Report();
            // The layout is the .frx file at the template path with "json" replaced by "frx".
            fsrep.Load(ReportFile.Replace("json", "frx"));
            // The data is registered under "dsReport", the name the layout refers to, and true
            // marks its tables as enabled.
            fsrep.RegisterData(dsReport, "dsReport", true);
            // With the dialog off, a later Print goes straight to the printer unless a handler
            // turns the dialog back on.
            fsrep.PrintSettings.ShowDialog = false;
            // The layout reads the PaperWidth parameter, and the sheet width is set to the same
            // millimetres.
            fsrep.SetParameterValue($@"PaperWidth", paperWidth);
            fsrep.PrintSettings.PrintOnSheetWidth = paperWidth;
            fsrep.Preview = this.pvcControl;

            try
            {
                // The first active printer flagged for reports is used.
                var device = DevicesRegistry.OfTypeActive<PrinterDevice>().FirstOrDefault(d => d.IsPrintReport);
                foreach (ReportPage page in fsrep.Pages)
                {
                    // Page margins come from the active printer flagged for reports, or 5 when
                    // there is none. The same rule is repeated in btnShowSize_Click.
                    page.RightMargin = device == null ? 5 : device.RightMargin;
                    page.LeftMargin = device == null ? 5 : device.LeftMargin;
                }
                // Show renders into pvcControl because Preview was assigned above.
                fsrep.Show();
            }
            catch (Exception exception)
            {
                exception.MessageLog(@"Возникла ошибка при формировании печатной формы отчёта");
                // Only an admin is offered the designer after a layout failure. Other users see
                // only the logged error.
                if (CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор)
                {
                    // Any answer other than Yes leaves only the logged error and no preview.
                    if (MessageBox.Show("Возникла ошибка при формировании печатной формы, хотите запустить дизайнер отчетов?",
                            "Внимание",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        return;
                    fsrep.Design();
                }
            }
        }

        /// <summary>
        /// Returns the SQL with each template variable replaced, or an empty string when the
        /// template has no query for the current database type. DatabaseType 2 selects the Postgres
        /// text.
        /// </summary>
        private string BuildQuery()
        {
            var query = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? template.Postgres : template.SQL;
            if (string.IsNullOrWhiteSpace(query))
            {
                @"Данный отчёт не предназначен для выбранного типа базы данных.".MessageLog();
                return string.Empty;
            }

            // The table name "ReportFilter" is how the layout finds the applied filter values.
            dtFilters = new DataTable(@"ReportFilter");

            // Filters are walked in template order (Index), not in the Name order used for
            // display.
            bsVariables.Sort = @"Index";
            // Rows whose Index is empty are skipped, so their tokens stay in the query unchanged.
            foreach (DataRowView row in bsVariables)
            {
                string val, variable;

                var spl = "";

                if (!string.IsNullOrEmpty(row["Index"].ToString()))
                {
                    // Index is the filter's position from BuildFilters. template must be the same
                    // entry BuildFilters used, or the wrong filter is picked.
                    var filter = template.Filters[(int) row[@"Index"]];
                    variable = $@"@{filter.Name}";
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        // The Postgres fragment falls back to the generic Value when it is blank.
                        val = string.IsNullOrWhiteSpace(filter.ValuePostgres) ? filter.Value : filter.ValuePostgres;
                    }
                    else
                    {
                        val = filter.Value;
                    }

                    // dtFilters holds a single row, with one column per filter caption. It is
                    // attached to dsReport so the layout can print the values that were applied.
                    if (!dtFilters.Columns.Contains(filter.CaptionValue))
                    {
                        // Filters that share a caption share one column, so the later filter's
                        // value overwrites the earlier one.
                        dtFilters.Columns.Add(filter.CaptionValue);
                    }

                    if (dtFilters.Rows.Count == 0)
                    {
                        dtFilters.Rows.Add();
                    }

                    // Filter types not listed here leave spl empty, so their token is removed from
                    // the query.
                    switch ((EFilterType) filter.Type)
                    {
                        case EFilterType.StartDateType:
                            // The start date is widened to the start of the day and the end date
                            // to 23:59:59, so both boundary days are included whole.
                            spl = $"{dtStart:yyyy-MM-ddT00:00:00}";
                            break;
                        case EFilterType.EndDateType:
                            spl = $"{dtEnd:yyyy-MM-ddT23:59:59}";
                            break;
                        case EFilterType.StartTimeType:
                            // The stored times carry no seconds, so ":00" is appended.
                            spl = dtStartTime + ":00";
                            break;
                        case EFilterType.EndTimeType:
                            spl = dtEndTime + ":00";
                            break;
                        case EFilterType.CatalogGood:
                            spl = goodGroupID;
                            break;
                        case EFilterType.CatalogUsers:
                            // When isUser is false, the value stays empty and the user filter is
                            // removed from the query.
                            if (isUser)
                            {
                                spl = usersID.ToString();
                            }
                            break;
                        case EFilterType.CatalogObjects:
                            // A value of 0 is not empty, so it is still put into the fragment as
                            // "0". How 0 behaves depends on the fragment's SQL.
                            spl = objectsID.ToString();
                            break;
                        case EFilterType.CatalogPartner:
                            spl = partnerID.ToString();
                            break;
                    }

                    // Only spaces are trimmed. Tabs or line breaks would keep the value non-empty.
                    spl = spl.Trim(' ');

                    // An empty value deletes the variable token from the query. A non-empty value
                    // is first put into the filter's own fragment, and that fragment then replaces
                    // the token. For example, with spl "12", a Value of "and g = @G" becomes "and
                    // g = 12", and that text replaces @G in the query.
                    if (spl == string.Empty)
                    {
                        query = query.ReplaceWholeWord(variable, string.Empty);
                        dtFilters.Rows[0][filter.CaptionValue] = spl;
                    }
                    else
                    {
                        val = val.ReplaceWholeWord(variable, spl);
                        query = query.ReplaceWholeWord(variable, val);
                        // The filter table records the raw value, not the expanded SQL fragment.
                        dtFilters.Rows[0][filter.CaptionValue] = spl;
                    }
                }
            }

            return query;
        }

        /// <summary>
        /// Fills the variables table with each filter's Name and its position in the template.
        /// BuildQuery uses that position to find the filter again.
        /// </summary>
        private void BuildFilters(int queryIndex = 0)
        {
            var count = 0;
            // Only the rows are cleared. The columns defined in BtnReport_Click are kept.
            dtVariables.Rows.Clear();
            // Setting template here keeps BuildQuery indexing into the same Filters list that
            // these rows point to.
            template = templateReport.Template[queryIndex];
            filters = templateReport.Template[queryIndex].Filters;
            FastReportsName = templateReport.Template[queryIndex].FastReportsName;
            IsNoFilters = templateReport.Template[queryIndex].NoFilters;
            foreach (var filter in filters)
            {
                // The new row is filled through the view AddNew returns: Mono's BindingSource does
                // not move Current to it.
                var variable = (DataRowView) bsVariables.AddNew();
                variable[@"Name"] = filter.Name;
                variable[@"Index"] = filters.IndexOf(filter);
                variable.EndEdit();

                switch ((EFilterType) filter.Type)
                {
                    case EFilterType.StartDateType:
                    case EFilterType.EndDateType:
                        count++;
                        count++;
                        break;
                    case EFilterType.StartTimeType:
                    case EFilterType.EndTimeType:
                        count++;
                        break;
                    case EFilterType.CatalogArea:
                    case EFilterType.CatalogPartner:
                    case EFilterType.CatalogGoodType:
                    case EFilterType.CatalogGoodGroup:
                    case EFilterType.CatalogUsers:
                    case EFilterType.CatalogUsersGroup:
                    case EFilterType.CatalogObjects:
                    case EFilterType.CatalogObjectsGroup:
                    case EFilterType.CatalogCashbox:
                    case EFilterType.CatalogCashboxGroup:
                    case EFilterType.CatalogDevice:
                    case EFilterType.CatalogDeviceGroup:
                        count++;
                        break;
                    case EFilterType.CatalogGood:
                    case EFilterType.CatalogPleyer:
                    case EFilterType.CatalogPeoples:
                    case EFilterType.CatalogUserssGroup:
                    case EFilterType.CatalogObjectssGroup:
                    case EFilterType.CatalogCashboxsGroup:
                        count++;
                        break;
                }
            }
        }

        /// <summary>
        /// The button's Tag holds the tape width ("57" or "80"). The preview is detached and
        /// cleared before the report is shown again at the new width.
        /// </summary>
        private void btnShowSize_Click(object sender, EventArgs e)
        {
            // Before any report has been run, the width buttons do nothing.
            if (fsrep == null) return;
            // The preview is detached and cleared so Show draws on an empty control.
            fsrep.Preview = null;
            pvcControl.Clear();
            var device = DevicesRegistry.OfTypeActive<PrinterDevice>().FirstOrDefault(d => d.IsPrintReport);
            foreach (ReportPage page in fsrep.Pages)
            {
                page.RightMargin = device == null ? 5 : device.RightMargin;
                page.LeftMargin = device == null ? 5 : device.LeftMargin;
            }
            // The Tag strings "57" and "80" are parsed as millimetres.
            paperWidth = Convert.ToInt32(((Button)sender).Tag);
            // Only the PaperWidth parameter changes here. PrintSettings.PrintOnSheetWidth keeps
            // the value from ExecuteReport.
            fsrep.SetParameterValue(@"PaperWidth", Convert.ToInt32(((Button)sender).Tag));
            fsrep.Preview = pvcControl;
            fsrep.Show();
        }

        /// <summary>
        /// With no report printer configured, the report prints at 80 mm through the system print
        /// dialog. Otherwise the device driver code selects the path: 8 and 13 go to a system
        /// printer named by the device Address, 18 exports a PDF, and any other code goes to the
        /// fiscal printer.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (fsrep == null) return;
            var devicePrint = DevicesRegistry.OfTypeActive<PrinterDevice>().FirstOrDefault(d => d.IsPrintReport);
            if (devicePrint == null)
            {
                // With no configured printer, the user picks one in the system print dialog.
                fsrep.PrintSettings.ShowDialog = true;
                fsrep.SetParameterValue(@"PaperWidth", 80);
                fsrep.Prepare();
                foreach (ReportPage page in fsrep.Pages)
                {
                    // The report is cut into 297 mm high pages instead of one continuous page.
                    page.UnlimitedHeight = false;
                    page.PaperHeight = 297;
                }
                fsrep.Print();
                return;
            }
            
            // For drivers 8 and 13, the device Address is used as the system printer name.
            string pathPrint = devicePrint.Address;
            var drv = devicePrint.Driver;
            // The trailing dot is intentional, because the extension is appended per output type.
            string name = $@"PrintReport_{DateTime.Now:yyyy-MM-dd_HH.mm.ss}.";
            var pathMain = Paths.GetPathPrintReport;
            // Page height and the device margins are set before choosing the path, so all three
            // outputs use 297 mm pages.
            foreach (ReportPage page in fsrep.Pages)
            {
                page.UnlimitedHeight = false;
                page.PaperHeight = 297;
                page.RightMargin = devicePrint.RightMargin;
                page.LeftMargin = devicePrint.LeftMargin;
            }
            #region Печать

            switch (drv)
            {
                case 8:
                case 13:
                    // The report parameter and the sheet width both take the device's paper width.
                    fsrep.SetParameterValue(@"PaperWidth", devicePrint.WidthPaper);
                    fsrep.PrintSettings.PrintOnSheetWidth = devicePrint.WidthPaper;
                    break;
                case 18:
                    #region PDF

                    fsrep.SetParameterValue(@"PaperWidth", devicePrint.WidthPaper);

                    var pdfExport = new PDFExport();
                    fsrep.Prepare();
                    // The file name becomes "PrintReport_<timestamp>.pdf".
                    name += "pdf";
                    // The PDF is written under the print report folder with a timestamped name,
                    // and nothing is sent to a printer.
                    fsrep.Export(pdfExport, pathMain + name);
                    return;

                #endregion

                default:
                    PrintToFiscalPrint(devicePrint);
                    return;
            }

            // Reached only for drivers 8 and 13. The other paths have already returned.
            fsrep.PrintSettings.Printer = pathPrint;
            fsrep.PrintSettings.ShowDialog = false;
            fsrep.Prepare();
            fsrep.Print();

            #endregion
        }

        /// <summary>
        /// Copies the current filters into the filter dialog and takes them back only on OK. The
        /// filters are saved before the report is rerun, and the rerun happens only once a template
        /// has been chosen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region Фильтры
            // The dialog works on copies. Its edits reach the fields only on OK below.
            var filterFrm = new FReportFrontFilter(template)
                {
                    dtEnd = dtEnd,
                    dtStart = dtStart,
                    dtEndTime = dtEndTime,
                    dtStartTime = dtStartTime,
                    goodGroupID = goodGroupID,
                    usersID = usersID,
                    isUser = isUser,
                    objectsID = objectsID,
                    partnerID = partnerID
                };
            var dialogRes = filterFrm.ShowDialog();
            // The caption is reset before the result is checked, so Cancel also leaves the plain
            // caption.
            lblCaption.Text = "Отчёт";
            if (dialogRes != DialogResult.OK) return;
            dtEnd = filterFrm.dtEnd;
            dtStart = filterFrm.dtStart;
            dtEndTime = filterFrm.dtEndTime;
            dtStartTime = filterFrm.dtStartTime;
            goodGroupID = filterFrm.goodGroupID;
            usersID = filterFrm.usersID;
            isUser = filterFrm.isUser;
            objectsID = filterFrm.objectsID;
            partnerID = filterFrm.partnerID;

            // Saved even when no report has been chosen, so filters set in advance apply to
            // reports opened later.
            Serializing();
            if (template == null) return;
            // The rerun is always at 80 mm, whatever width was last picked with the 57 and 80
            // buttons.
            ExecuteReport(80);
            #endregion
        }
        
        private void btnInfo_Click(object sender, EventArgs e)
        {
            #region Ассистент
            var text = "";

            // With no report chosen, a general help text is shown instead of a template
            // description.
            if (template == null)
            {
                text = @"Для отображения отчета - выберите отчёт на панели слева.

Для настроек отчета - нажмите кнопку ""Параметры""

Обратите внимание - до выбора отчёта, при открытии параметров, будут отображены все доступные фильтры, 
после выбора отчёта, при открытии параметров, будут отображены только параметры для выбранного вида отчета.
Настраиваемы параметры действуют для всех отчетов данной категории, нет необходимости указывать их для каждого вида отчета в отдельности.

Кнопки ""57"" и ""80"" служат только для визуального отображения отчета на ширине ленты 57мм или 80мм соответственно

При нажатии на кнопку ""Печать"" отчет будет распечатан. При отсутствии настроенных в программе аппаратов, отчет будет распечатан на принтере по умолчанию в ОС";
            }
            else
            {
                text = template.DescriptionValue;
            }

            // A template may have a blank description, so a fallback text is used.
            if (string.IsNullOrWhiteSpace(text))
            {
                text = "Отсутствует описание выбранного отчета";
            }

            // The help text is shown modally, owned by this form.
            var assistentForm = new FAssistent(text, this.Name, false);
            assistentForm.ShowDialog(this);
            #endregion
        }
        
        /// <summary>
        /// KeyPreview is on, so Escape closes the form from any child control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form directly instead of setting a DialogResult.
                this.Close();
            }
        }

        #endregion

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The preview must hold focus for the sent keystroke to reach it.
            pvcControl.Focus();
            // "%+{UP}" is Alt+Shift+Up in SendKeys notation, delivered to the focused preview.
            SendKeys.Send(@"%+{UP}");
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            pvcControl.Focus();
            SendKeys.Send(@"%+{DOWN}");
        }

        /// <summary>
        /// Opens the designer on a report prepared at 57 mm width, so the layout is checked at the
        /// narrower tape.
        /// </summary>
        private void btnShowDesign_Click(object sender, EventArgs e)
        {
            if (fsrep == null) return;
            fsrep.PrintSettings.ShowDialog = true;
            fsrep.SetParameterValue(@"PaperWidth", 57);
            fsrep.PrintSettings.PrintOnSheetWidth = 57;
            // The report is prepared at 57 mm before the designer opens, so the designer starts
            // from that state.
            fsrep.Prepare();
            fsrep.Design();
        }
        /// <summary>
        /// Sends the report to a fiscal printer as plain text lines. The text is exported twice:
        /// the first pass at ScaleX 1 measures the widest line, and the second pass is rescaled
        /// toward the tape's character width.
        /// </summary>
        private void PrintToFiscalPrint(PrinterDevice device)
        {
            // The tape width is set before Prepare, so the prepared pages already use it.
            fsrep.SetParameterValue(@"PaperWidth", device.WidthPaper);
            fsrep.PrintSettings.PrintOnSheetWidth = device.WidthPaper;
            fsrep.PrintSettings.ShowDialog = true;
            fsrep.Prepare();

            var exText = new TextExport();
            // The exporter writes UTF-8, which matches the decoding of the stream below.
            exText.Encoding = Encoding.UTF8;
            exText.ScaleX = 1;

            string[] lines;
            using (var ms = new MemoryStream())
            {
                fsrep.Export(exText, ms);
                // Splitting always yields at least one element, even for empty output, so the Max
                // below has a value to work on.
                lines = Encoding.UTF8.GetString(ms.ToArray()).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }

            // Line length here is counted in characters of the first pass.
            var lineWidth = lines.Max(line => line.Length);
            // A 57 mm tape is taken as 32 characters per line, and any other width as 48.
            var charWidth = device.WidthPaper == 57 ? 32 : 48;
            // Example for a 48-character tape: a widest line of 64 gives 64/48 = 1.33, which
            // rounds to a scale of 1.3. A widest line of 40 gives 0.83, which rounds to 0.8, plus
            // 1, for a scale of 1.8.
            if (lineWidth > charWidth)
            {
                exText.ScaleX = (float)Math.Round((double)lineWidth / charWidth, 1);
            }
            else
            {
                exText.ScaleX = (float)Math.Round((double)lineWidth / charWidth, 1) + 1;
            }
            // Frames and page breaks are set only for the second pass, so the measuring pass runs
            // with the exporter's defaults.
            exText.TextFrames = false;
            exText.PageBreaks = false;
            exText.Frames = true;

            using (var ms = new MemoryStream())
            {
                fsrep.Export(exText, ms);
                lines = Encoding.UTF8.GetString(ms.ToArray()).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }

            // The rescaled lines from the second pass and the report name are handed over, and
            // PrinterService does the actual printing.
            var dt = new DataTemplate();
            dt.ReportFrontText = lines;
            dt.ReportFrontName = fsrep.Name;
            PrinterService.PrintReport(device, dt, EReceiptType.ReportFront);
        }

        /// <summary>
        /// Disposes the components container created in InitializeComponent, which holds the
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column table with 133 px side columns and 60 px top and bottom rows:
        /// report buttons on the left, the preview in the middle and options on the right. The 57
        /// and 80 buttons carry their width in Tag for btnShowSize_Click. btnCancel closes a modal
        /// form through its DialogResult, and KeyPreview lets OnKeyDown see Escape.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReportFront));
            this.tlpTop = new TableLayoutPanel();
            this.lblCaption = new Label();
            this.pBottom = new Panel();
            this.btnPrint = new ButtonNotFocus();
            this.btnCancel = new Button();
            this.pvcControl = new PreviewControl();
            this.pnlOptions = new Panel();
            this.btnShowDesign = new ButtonNotFocus();
            this.btnPrint57 = new ButtonNotFocus();
            this.btnPrint80 = new ButtonNotFocus();
            this.btnOK = new Button();
            this.btnDown = new ButtonNotFocus();
            this.btnUp = new ButtonNotFocus();
            this.btnInfo = new ButtonNotFocus();
            this.flpReports = new FlowLayoutPanel();
            this.ttComboText = new ToolTip(this.components);
            this.tlpTop.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 133F));
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 133F));
            this.tlpTop.Controls.Add(this.lblCaption, 0, 0);
            this.tlpTop.Controls.Add(this.pBottom, 0, 2);
            this.tlpTop.Controls.Add(this.pvcControl, 1, 1);
            this.tlpTop.Controls.Add(this.pnlOptions, 2, 1);
            this.tlpTop.Controls.Add(this.flpReports, 0, 1);
            this.tlpTop.Dock = DockStyle.Fill;
            this.tlpTop.Location = new Point(0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 3;
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpTop.Size = new Size(1057, 650);
            this.tlpTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = Color.FromArgb(26, 26, 26);
            this.tlpTop.SetColumnSpan(this.lblCaption, 3);
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.ForeColor = Color.White;
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Margin = new Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(1057, 60);
            this.lblCaption.TabIndex = 24;
            this.lblCaption.Text = "Отчет";
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pBottom
            // 
            this.pBottom.BackColor = Color.White;
            this.pBottom.BorderStyle = BorderStyle.FixedSingle;
            this.tlpTop.SetColumnSpan(this.pBottom, 3);
            this.pBottom.Controls.Add(this.btnPrint);
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Dock = DockStyle.Fill;
            this.pBottom.Location = new Point(0, 590);
            this.pBottom.Margin = new Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new Size(1057, 60);
            this.pBottom.TabIndex = 17;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.FromArgb(64, 64, 64);
            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.Dock = DockStyle.Left;
            this.btnPrint.FlatAppearance.BorderColor = Color.White;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.Image = ((Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = ContentAlignment.TopCenter;
            this.btnPrint.Location = new Point(0, 0);
            this.btnPrint.Margin = new Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(444, 58);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Tag = "0";
            this.btnPrint.Text = "Печать";
            this.btnPrint.TextAlign = ContentAlignment.BottomCenter;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gray;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(611, 0);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(444, 58);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Закрыть";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // pvcControl
            // 
            this.pvcControl.BackColor = SystemColors.AppWorkspace;
            this.pvcControl.Dock = DockStyle.Fill;
            this.pvcControl.FastScrolling = true;
            this.pvcControl.Font = new Font("Tahoma", 6.4F);
            this.pvcControl.Location = new Point(133, 60);
            this.pvcControl.Margin = new Padding(0);
            this.pvcControl.Name = "pvcControl";
            this.pvcControl.PageOffset = new Point(10, 10);
            this.pvcControl.RightToLeft = RightToLeft.No;
            this.pvcControl.SaveInitialDirectory = null;
            this.pvcControl.Size = new Size(791, 530);
            this.pvcControl.StatusbarVisible = false;
            this.pvcControl.TabIndex = 25;
            this.pvcControl.ToolbarVisible = false;
            this.pvcControl.UIStyle = FastReport.Utils.UIStyle.VisualStudio2012Light;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.btnShowDesign);
            this.pnlOptions.Controls.Add(this.btnPrint57);
            this.pnlOptions.Controls.Add(this.btnPrint80);
            this.pnlOptions.Controls.Add(this.btnOK);
            this.pnlOptions.Controls.Add(this.btnDown);
            this.pnlOptions.Controls.Add(this.btnUp);
            this.pnlOptions.Controls.Add(this.btnInfo);
            this.pnlOptions.Dock = DockStyle.Fill;
            this.pnlOptions.Location = new Point(924, 60);
            this.pnlOptions.Margin = new Padding(0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new Size(133, 530);
            this.pnlOptions.TabIndex = 26;
            // 
            // btnShowDesign
            // 
            this.btnShowDesign.BackColor = Color.FromArgb(64, 64, 64);
            this.btnShowDesign.Cursor = Cursors.Hand;
            this.btnShowDesign.Dock = DockStyle.Top;
            this.btnShowDesign.FlatAppearance.BorderColor = Color.White;
            this.btnShowDesign.FlatAppearance.BorderSize = 0;
            this.btnShowDesign.FlatStyle = FlatStyle.Flat;
            this.btnShowDesign.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnShowDesign.ForeColor = Color.White;
            this.btnShowDesign.Image = Properties.Resources.Edit32;
            this.btnShowDesign.Location = new Point(0, 201);
            this.btnShowDesign.Margin = new Padding(0);
            this.btnShowDesign.Name = "btnShowDesign";
            this.btnShowDesign.Size = new Size(133, 67);
            this.btnShowDesign.TabIndex = 35;
            this.btnShowDesign.Tag = "0";
            this.btnShowDesign.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnShowDesign.UseVisualStyleBackColor = false;
            this.btnShowDesign.Click += new EventHandler(this.btnShowDesign_Click);
            // 
            // btnPrint57
            // 
            this.btnPrint57.BackColor = Color.FromArgb(64, 64, 64);
            this.btnPrint57.Cursor = Cursors.Hand;
            this.btnPrint57.Dock = DockStyle.Bottom;
            this.btnPrint57.FlatAppearance.BorderColor = Color.White;
            this.btnPrint57.FlatAppearance.BorderSize = 0;
            this.btnPrint57.FlatStyle = FlatStyle.Flat;
            this.btnPrint57.Font = new Font("Century Gothic", 19.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnPrint57.ForeColor = Color.White;
            this.btnPrint57.Location = new Point(0, 329);
            this.btnPrint57.Margin = new Padding(0);
            this.btnPrint57.Name = "btnPrint57";
            this.btnPrint57.Size = new Size(133, 67);
            this.btnPrint57.TabIndex = 32;
            this.btnPrint57.Tag = "57";
            this.btnPrint57.Text = "57";
            this.ttComboText.SetToolTip(this.btnPrint57, "Просмотреть на ширине 57");
            this.btnPrint57.UseVisualStyleBackColor = false;
            this.btnPrint57.Click += new EventHandler(this.btnShowSize_Click);
            // 
            // btnPrint80
            // 
            this.btnPrint80.BackColor = Color.FromArgb(64, 64, 64);
            this.btnPrint80.Cursor = Cursors.Hand;
            this.btnPrint80.Dock = DockStyle.Bottom;
            this.btnPrint80.FlatAppearance.BorderColor = Color.White;
            this.btnPrint80.FlatAppearance.BorderSize = 0;
            this.btnPrint80.FlatStyle = FlatStyle.Flat;
            this.btnPrint80.Font = new Font("Century Gothic", 19.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnPrint80.ForeColor = Color.White;
            this.btnPrint80.Location = new Point(0, 396);
            this.btnPrint80.Margin = new Padding(0);
            this.btnPrint80.Name = "btnPrint80";
            this.btnPrint80.Size = new Size(133, 67);
            this.btnPrint80.TabIndex = 31;
            this.btnPrint80.Tag = "80";
            this.btnPrint80.Text = "80";
            this.ttComboText.SetToolTip(this.btnPrint80, "Просмотреть на ширине 80");
            this.btnPrint80.UseVisualStyleBackColor = false;
            this.btnPrint80.Click += new EventHandler(this.btnShowSize_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(64, 64, 64);
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(0, 463);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(133, 67);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "Параметры";
            this.btnOK.TextImageRelation = TextImageRelation.ImageAboveText;
            this.ttComboText.SetToolTip(this.btnOK, "Настроить отчёт");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = Color.FromArgb(64, 64, 64);
            this.btnDown.Cursor = Cursors.Hand;
            this.btnDown.Dock = DockStyle.Top;
            this.btnDown.FlatAppearance.BorderColor = Color.White;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnDown.ForeColor = Color.White;
            this.btnDown.Image = ((Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new Point(0, 134);
            this.btnDown.Margin = new Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(133, 67);
            this.btnDown.TabIndex = 28;
            this.btnDown.Tag = "0";
            this.btnDown.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = Color.FromArgb(64, 64, 64);
            this.btnUp.Cursor = Cursors.Hand;
            this.btnUp.Dock = DockStyle.Top;
            this.btnUp.FlatAppearance.BorderColor = Color.White;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnUp.ForeColor = Color.White;
            this.btnUp.Image = ((Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new Point(0, 67);
            this.btnUp.Margin = new Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(133, 67);
            this.btnUp.TabIndex = 30;
            this.btnUp.Tag = "0";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = Color.FromArgb(64, 64, 64);
            this.btnInfo.Cursor = Cursors.Hand;
            this.btnInfo.Dock = DockStyle.Top;
            this.btnInfo.FlatAppearance.BorderColor = Color.White;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatStyle = FlatStyle.Flat;
            this.btnInfo.Font = new Font("Century Gothic", 19.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnInfo.ForeColor = Color.White;
            this.btnInfo.Image = ((Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new Point(0, 0);
            this.btnInfo.Margin = new Padding(0);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new Size(133, 67);
            this.btnInfo.TabIndex = 34;
            this.btnInfo.Tag = "57";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new EventHandler(this.btnInfo_Click);
            // 
            // flpReports
            // 
            this.flpReports.Dock = DockStyle.Fill;
            this.flpReports.Location = new Point(0, 60);
            this.flpReports.Margin = new Padding(0);
            this.flpReports.Name = "flpReports";
            this.flpReports.Size = new Size(133, 530);
            this.flpReports.TabIndex = 27;
            // 
            // FReportFront
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(1057, 650);
            this.Controls.Add(this.tlpTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FReportFront";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FReportFilterFront";
            this.tlpTop.ResumeLayout(false);
            this.pBottom.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
