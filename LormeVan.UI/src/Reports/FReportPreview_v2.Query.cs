/*
 * Builds the report preview's query and grid presentation from the selected report template, and
 * handles the form's load, access checks, keyboard menu, filter clearing and totals. On load the
 * template is chosen from the report name or the checked menu entry, then the filter controls are
 * built for it. BuildQuery reads those filter controls, together with the bsVariables rows, into
 * the template's SQL text. As side effects it refills dtFilters (one row of caption/value pairs)
 * and queryParameters. BuildFormatColumns styles the grid from the template's column settings.
 * After each data binding, the filter summary panel and the total labels in tlpRight are rebuilt
 * from the grid's current state.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : UI.Components.ThemeForm
    {
        /// <summary>
        /// Applies each template column's settings to the grid column whose name matches ignoring
        /// case. It then wraps every header cell in an auto-filter header cell and sets the
        /// IsImageData and IsGoodData flags from the column names. Template columns with no
        /// matching grid column are ignored.
        /// </summary>
        private void BuildFormatColumns(DataGridView dgvReport)
        {
            IsImageData = false;
            IsGoodData = false;
            if (template.Columns != null)
            {
                foreach (ColumnsProperties col in template.Columns)
                {
                    foreach (DataGridViewColumn item in dgvReport.Columns)
                    {
                        // Writes the lengths and names of both sides of each comparison to the
                        // console output.
                        Console.WriteLine("item: " + item.Name.Length + "__" + item.Name);
                        Console.WriteLine("col: " + col.Name.Length + "__" + col.Name);
                        if(item.Name.ToLower() == col.Name.ToLower()) 
                        { 
                            item.HeaderText = col.HeaderTextValue;
                            item.Visible = !col.IsHide;

                            // A new style is built per column, so any style the column had before
                            // is replaced, not merged.
                            DataGridViewCellStyle style = new DataGridViewCellStyle();

                            style.Format = col.Format;
                            style.Alignment = (DataGridViewContentAlignment)col.Alignment;
                            var currentFont = dgvReport.DefaultCellStyle.Font;
                            var currentFontSize = currentFont.Size;

                            // Zero in FontSize, FontColor or BackColor means "not set": the grid's
                            // default font size and colours stay in effect. A colour of ARGB 0
                            // therefore cannot be chosen on purpose.
                            if (col.FontSize != 0)
                            {
                                currentFontSize = (float)col.FontSize;
                            }

                            if (col.FontColor != 0)
                            {
                                style.ForeColor = Color.FromArgb(col.FontColor);
                            }

                            if (col.BackColor != 0)
                            {
                                style.BackColor = Color.FromArgb(col.BackColor);
                            }

                            // Only the family name is kept from the grid's default font; size and
                            // style come from the template column, for example FontSize 12 with a
                            // bold style from GetFontStyle gives a 12-point bold font in the
                            // default family.
                            style.Font = new Font(currentFont.FontFamily.Name, currentFontSize, GetFontStyle(col));

                            dgvReport.Columns[col.Name].DefaultCellStyle = style;
                        }
                    }
                }
            }

            // The image row of tlpRight starts collapsed and is reopened to 172 only when an
            // ImageData column is found below.
            tlpRight.RowStyles[1].Height = 0;

            IsImageData = false;
            IsGoodData = false;
            foreach (DataGridViewColumn dataGridViewColumn in dgvReport.Columns)
            {
                // Each header cell is wrapped, not replaced, so the auto-filter cell is built from
                // the existing header; sorting on header click is turned off when the template
                // sets NoSorting.
                dataGridViewColumn.HeaderCell = new DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell(dataGridViewColumn.HeaderCell);
                ((DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell)dataGridViewColumn.HeaderCell).AutomaticSortingEnabled = !template.NoSorting;
                // Unlike the styling loop above, this name match is case-sensitive.
                switch (dataGridViewColumn.Name)
                {
                    case "ImageData":
                        IsImageData = true;
                        tlpRight.RowStyles[1].Height = 172;
                        break;

                    case "GoodID":
                    case "AttributeID":
                        IsGoodData = true;
                        break;

                    default:
                        break;
                }
            }
        }

        private string BuildQuery()
        {
            // On PostgreSQL only template.Postgres is used; the SQL text is not a fallback here,
            // unlike the per-filter values below.
            string BaseSQLQuery = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? template.Postgres : template.SQL;
            if (string.IsNullOrWhiteSpace(BaseSQLQuery))
            {
                AppLogs.MessageLog("Данный отчёт не предназначен для выбранного типа базы данных.", ELogStatus.Critical, true);
                return string.Empty;
            }

            // Both collections are rebuilt on every call, so they always describe the most recent
            // query built, including one built only to copy or show.
            dtFilters = new DataTable("ReportFilter");
            queryParameters = new Dictionary<string, object>();

            // Sorting by Index makes filters apply in template order, which matters when one
            // filter's fragment contains another filter's placeholder.
            bsVariables.Sort = nameof(TemplateFilters.Index);
            foreach (DataRowView row in bsVariables)
            {
                string valueFilter = string.Empty;

                // Rows without an Index are skipped entirely, so any placeholders for them stay in
                // the query unreplaced.
                if (!string.IsNullOrEmpty(row[nameof(TemplateFilters.Index)].ToString()))
                {
                    // Index is a position in template.Filters, so it must lie within that list's
                    // range.
                    TemplateFilters filter = template.Filters.ElementAt((int)row[nameof(TemplateFilters.Index)]);

                    string name = filter.Name;
                    string sqlParam = string.Format("@{0}", filter.Name);
                    string fieldValue;

                    if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        // On PostgreSQL a blank ValuePostgres falls back to Value; the same rule
                        // is used for Select and GroupBy further down.
                        fieldValue = string.IsNullOrWhiteSpace(filter.ValuePostgres) ? filter.Value : filter.ValuePostgres;
                    }
                    else
                    {
                        fieldValue = filter.Value;
                    }

                    bool required = filter.IsRequiredField;

                    // dtFilters holds a single row with one column per filter caption; filters
                    // sharing a caption share one column and the later one's value wins.
                    if (!dtFilters.Columns.Contains(filter.CaptionValue))
                    {
                        dtFilters.Columns.Add(filter.CaptionValue);
                    }

                    if (dtFilters.Rows.Count == 0)
                    {
                        dtFilters.Rows.Add();
                    }

                    // The control is looked up by the filter's Name and cast per filter type
                    // below, so its kind must match the filter type or the cast throws.
                    Control ctrl = FindControl(name);

                    switch ((EFilterType)filter.Type)
                    {
                        case EFilterType.ComboBoxType:
                        case EFilterType.ComboBoxTypePriceGroup:
                            valueFilter = ((ComboBox)ctrl).SelectedValue.ToString();
                            break;
                        case EFilterType.ComboBoxTypeOperType:
                        case EFilterType.ComboBoxTypePayType:
                            FindControl(name);
                            // TryParse leaves 0 when the value is not a number, so both a "0"
                            // entry and a non-numeric value count as no selection.
                            int.TryParse(((ComboBox)ctrl).SelectedValue.ToString(), out int codeValue);
                            valueFilter = codeValue == 0 ? string.Empty : ((ComboBox)ctrl).SelectedValue.ToString();
                            break;
                        case EFilterType.ComboBoxTypeQuery:
                            valueFilter = ((ComboBox)ctrl).Text;
                            break;
                        case EFilterType.TextBoxType:
                        case EFilterType.TextBoxNumericType:
                            valueFilter = ((KryptonTextBox)ctrl).Text;
                            break;
                        case EFilterType.TextBoxNumericEqualityType:
                            valueFilter = ((KryptonTextBox)ctrl).Text;
                            // The first button spec's Tag supplies the text placed before the
                            // number; with prefix P, an entry of "12,5" becomes "P 12.5", the
                            // comma turned into a decimal point.
                            string prefix = ((KryptonTextBox)ctrl).ButtonSpecs[0].Tag.ToString();
                            if (valueFilter != string.Empty)
                            {
                                valueFilter = string.Format("{0} {1}", prefix, valueFilter.Replace(",", "."));
                            }
                            break;
                        case EFilterType.NumericType:
                            valueFilter = ((NumericUpDown)ctrl).Value.ToString();
                            break;
                        case EFilterType.StartDateType:
                            // The start of a date range is pinned to midnight and the end (below)
                            // to 23:59:59 of the chosen day, whatever time the picker holds; an
                            // unchecked picker gives an empty value.
                            valueFilter = ((DateTimePicker)ctrl).Checked ? ((DateTimePicker)ctrl).Value.ToString("yyyy-MM-ddT00:00:00") : string.Empty;
                            break;
                        case EFilterType.EndDateType:
                            valueFilter = ((DateTimePicker)ctrl).Checked ? ((DateTimePicker)ctrl).Value.ToString("yyyy-MM-ddT23:59:59") : string.Empty;
                            break;
                        case EFilterType.Year:
                            valueFilter = ((DateTimePicker)ctrl).Checked ? ((DateTimePicker)ctrl).Value.Year.ToString() : string.Empty;
                            break;
                        // Time filters ignore the picker's Checked state and always give a value,
                        // so they never count as empty.
                        case EFilterType.StartTimeType:
                            valueFilter = ((DateTimePicker)ctrl).Value.ToString("HH:mm:ss");
                            break;
                        case EFilterType.EndTimeType:
                            valueFilter = ((DateTimePicker)ctrl).Value.ToString("HH:mm:ss");
                            break;
                        case EFilterType.Period:

                            // Each picker in the period panel fills its own token directly,
                            // @Name_Start for a picker whose name contains "StartDate" and
                            // @Name_End for the other. valueFilter keeps the value of the last
                            // picker visited. That value drives the required check and the caption
                            // entry below.
                            foreach (Control cnt in ((TableLayoutPanel)ctrl).Controls)
                            {
                                if (cnt is DateTimePicker)
                                {
                                    DateTimePicker dtp = (DateTimePicker)cnt;
                                    if (dtp.Name.Contains("StartDate"))
                                    {
                                        valueFilter = dtp.Checked ? dtp.Value.ToString("yyyy-MM-ddT00:00:00") : string.Empty;
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_Start", valueFilter);
                                    }
                                    else
                                    {
                                        valueFilter = dtp.Checked ? dtp.Value.ToString("yyyy-MM-ddT23:59:59") : string.Empty;
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_End", valueFilter);
                                    }
                                }
                            }


                            break;
                        case EFilterType.PartnerType:
                        case EFilterType.PartnersGroupsType:
                        case EFilterType.PartnerTypeOne:
                        case EFilterType.GoodType:
                        case EFilterType.GoodsGroupsType:
                        case EFilterType.GoodTypeOne:
                        case EFilterType.GoodTags:
                        case EFilterType.UserType:
                        case EFilterType.UsersGroupsType:
                        case EFilterType.UserTypeOne:
                        case EFilterType.ObjectTypeOne:
                        case EFilterType.ObjectsGroupsType:
                        case EFilterType.ObjectType:
                        case EFilterType.OrganizationType:
                        case EFilterType.OrganizationsGroupsType:
                        case EFilterType.OrganizationTypeOne:
                        case EFilterType.TableType:
                        case EFilterType.TablesGroupsType:
                        case EFilterType.TableTypeOne:
                            // For lookup filters the text box only shows the selection; the value
                            // placed in the query is the Value column of the bsVariables row, used
                            // only while the text box is not blank.
                            valueFilter = string.IsNullOrWhiteSpace(((KryptonTextBox)ctrl).Text) ? string.Empty : row[nameof(TemplateFilters.Value)].ToString();
                            // objName takes the displayed text of an object filter and is left
                            // unchanged for every other filter type.
                            objName = filter.Type == (int)EFilterType.ObjectTypeOne || filter.Type == (int)EFilterType.ObjectType ? ((KryptonTextBox)ctrl).Text : objName;
                            break;
                    }

                    var isPg = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
                    var selectFilter = isPg && !string.IsNullOrWhiteSpace(filter.SelectPostgres)
                        ? filter.SelectPostgres
                        : filter.Select;
                    var groupByFilter = isPg && !string.IsNullOrWhiteSpace(filter.GroupByPostgres)
                        ? filter.GroupByPostgres
                        : filter.GroupBy;

                    // A checkbox named "chb" plus the filter name switches the Select and GroupBy
                    // fragments in or out. The favourites panel is checked first, so the main
                    // panel's checkbox is read only when the favourites panel has none. When
                    // switched off, both tokens are removed.
                    if (tlpFiltersFavorit.Controls.ContainsKey("chb" + name))
                    {
                        if (((CheckBox)tlpFiltersFavorit.Controls["chb" + name]).Checked)
                        {
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", selectFilter);
                            // A blank GroupBy leaves @Name_GB in place when the filter is switched
                            // on; it is removed only in the switched-off branch.
                            if (!string.IsNullOrWhiteSpace(groupByFilter))
                            {
                                BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", groupByFilter);
                            }
                        }
                        else
                        {
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", string.Empty);
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", string.Empty);
                        }
                    }
                    else if (tlpFilters.Controls.ContainsKey("chb" + name))
                    {
                        if (((CheckBox)tlpFilters.Controls["chb" + name]).Checked)
                        {
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", selectFilter);
                            if (!string.IsNullOrWhiteSpace(groupByFilter))
                            {
                                BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", groupByFilter);
                            }
                        }
                        else
                        {
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", string.Empty);
                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", string.Empty);
                        }
                    }

                    // Button specs on the filter's text box act as a second switch: Checked
                    // inserts the fragments, CheckedNoChangeColors removes them, and any other
                    // state leaves both tokens untouched. Every spec is visited, so with several
                    // specs the last one decides.
                    if (tlpFiltersFavorit.Controls.ContainsKey(name))
                    {
                        var tmpctrl = tlpFiltersFavorit.Controls[name];
                        if (tmpctrl is KryptonTextBox && ((KryptonTextBox)tmpctrl).ButtonSpecs.Count > 0)
                        {
                            foreach (ButtonSpecAny chb in ((KryptonTextBox)tmpctrl).ButtonSpecs)
                            {
                                if (chb != null)
                                {
                                    if (chb.Checked == ButtonCheckState.Checked)
                                    {
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", selectFilter);
                                        if (!string.IsNullOrWhiteSpace(groupByFilter))
                                        {
                                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", groupByFilter);
                                        }
                                    }
                                    else if (chb.Checked == ButtonCheckState.CheckedNoChangeColors)
                                    {
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", string.Empty);
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", string.Empty);
                                    }
                                }
                            }
                        }
                    }
                    else if (tlpFilters.Controls.ContainsKey(name))
                    {
                        var tmpctrl = tlpFilters.Controls[name];
                        if (tmpctrl is KryptonTextBox && ((KryptonTextBox)tmpctrl).ButtonSpecs.Count > 0)
                        {
                            foreach (ButtonSpecAny chb in ((KryptonTextBox)tmpctrl).ButtonSpecs)
                            {
                                if (chb != null)
                                {
                                    if (chb.Checked == ButtonCheckState.Checked)
                                    {
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", selectFilter);
                                        if (!string.IsNullOrWhiteSpace(groupByFilter))
                                        {
                                            BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", groupByFilter);
                                        }
                                    }
                                    else if (chb.Checked == ButtonCheckState.CheckedNoChangeColors)
                                    {
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_S", string.Empty);
                                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam + "_GB", string.Empty);
                                    }
                                }
                            }
                        }
                    }

                    valueFilter = valueFilter.Trim(new char[] { ' ' });

                    // An empty value either stops the whole build for a required filter, or
                    // removes the @Name placeholder and records an empty caption value before
                    // moving to the next filter.
                    if (valueFilter == string.Empty)
                    {
                        if (required)
                        {
                            AppLogs.MessageLog("Поле [" + filter.CaptionValue + "] является обязательным для заполнения", ELogStatus.Critical, true);
                            return string.Empty;
                        }
                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam, string.Empty);
                        dtFilters.Rows[0][filter.CaptionValue] = valueFilter;
                        continue;
                    }

                    if (filter.Type == (int)EFilterType.GoodTags)
                    {
                        // Tag filters fill their fragment through ReplaceWholeWord_Words rather
                        // than the plain whole-word replace used for the other types.
                        fieldValue = MethodsReports.ReplaceWholeWord_Words(fieldValue, sqlParam, valueFilter);
                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam, fieldValue);
                    }
                    else if (filter.Type == (int)EFilterType.TextBoxType)
                    {
                        // Typed text goes to the server as a parameter. A placeholder inside a
                        // quoted literal, as in '%@Name%', turns the literal into CONCAT('%', @Name, '%').
                        queryParameters[sqlParam] = valueFilter;
                        // The fragment is placed with @Name still inside it, so the typed text
                        // never enters the SQL text itself; only queryParameters carries it.
                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam, fieldValue);
                        // The pattern matches each single-quoted literal, with '' counted as an
                        // escaped quote inside it, across the whole query. Only literals that
                        // actually contain @Name change, so all others come back as they were.
                        BaseSQLQuery = Regex.Replace(BaseSQLQuery, "'(?:[^']|'')*'", m =>
                        {
                            string literal = MethodsReports.ReplaceWholeWord(m.Value, sqlParam, "', " + sqlParam + ", '");
                            return literal == m.Value ? literal : "CONCAT(" + literal + ")";
                        });
                    }
                    else
                    {
                        // For other types the value goes into the fragment first; for example a
                        // fragment "AND ID = @Name" with value 5 becomes "AND ID = 5", and that
                        // text then replaces @Name in the query.
                        fieldValue = MethodsReports.ReplaceWholeWord(fieldValue, sqlParam, valueFilter);
                        BaseSQLQuery = MethodsReports.ReplaceWholeWord(BaseSQLQuery, sqlParam, fieldValue);
                    }

                    if (!string.IsNullOrWhiteSpace(filter.CaptionValue))
                    {
                        dtFilters.Rows[0][filter.CaptionValue] = valueFilter;
                    }
                }
            }


            return BaseSQLQuery;
        }

        /// <summary>
        /// Chooses the template, builds its filter controls and sets the report mode before the
        /// form is shown. DeserializingFilter runs both before and after the filters are built.
        /// </summary>
        private void FReportPreview_v2_Load(object sender, EventArgs e)
        {
            DeserializingFilter();
            // Without a report name, the template comes from the menu entry at position
            // CurrentTypeReport. A position of 0 or less leaves template as it already was.
            if (string.IsNullOrWhiteSpace(reportType))
            {
                if (CurrentTypeReport > 0)
                {
                    // A position past the end of the menu resets CurrentTypeReport to 0 and ends
                    // the load early, so no filters are built and the report mode is not applied.
                    if (cmsTypeReport.Items.Count <= CurrentTypeReport)
                    {
                        CurrentTypeReport = 0;
                        return;
                    }

                    // Every item in cmsTypeReport must be a ToolStripMenuItem, or the cast in this
                    // loop throws.
                    foreach (ToolStripMenuItem item in cmsTypeReport.Items)
                    {
                        item.Checked = false;
                    }

                    ToolStripMenuItem tmptsmi = (ToolStripMenuItem)cmsTypeReport.Items[CurrentTypeReport];
                    tmptsmi.Checked = true;
                    khgReport.ValuesSecondary.Heading = tmptsmi.Text;
                    // From here CurrentTypeReport and CurrentIndex hold the entry's Tag, not its
                    // position in the menu.
                    CurrentTypeReport = (int)tmptsmi.Tag;

                    template = templateReport.Template.FirstOrDefault(x => x.QueryNameValue == tmptsmi.Text);

                    CurrentIndex = (int)tmptsmi.Tag;
                }
            }
            else
            {
                khgReport.ValuesSecondary.Heading = reportType;

                template = templateReport.Template.FirstOrDefault(x => x.QueryNameValue == reportType);
                CurrentIndex = CurrentTypeReport;
            }

            // IsFastReports is set from the template before BuildFilters and again after it. It is
            // then also turned on when the template names a FastReports file.
            IsFastReports = template.IsFastReports;
            BuildFilters(CurrentIndex);
            IsFastReports = template.IsFastReports;
            if (!IsFastReports)
            {
                IsFastReports = !string.IsNullOrWhiteSpace(template.FastReportsName);
            }

            ApplyReportModeUi();

            // The options, export and print buttons start hidden on every load.
            kdbOptions.Visible = false;
            kdbExport.Visible = false;
            kdbPrint.Visible = false;

            DeserializingFilter();
        }

        private void OpenFile()
        {
            // The stored report file name is resolved to a full path before it is started.
            System.Diagnostics.Process.Start(Paths.ResolveReportFile(ReportFile));
        }

        private void btnShowFile_Click(object sender, EventArgs e)
        {
            // Opening the report file needs the same access check as designing or inspecting the
            // report.
            if (!RequestAccess()) return;
            OpenFile();
        }

        private void DesignReport()
        {
            if (!RequestAccess()) return;
            // IsDesigner is set before ExecuteReport so that the run opens the designer.
            IsDesigner = true;
            ExecuteReport();
        }

        private void btnEditTemplate_Click(object sender, EventArgs e)
        {
            DesignReport();
        }

        /// <summary>
        /// Administrators pass without a prompt. Anyone else must sign in through FAuthorization,
        /// and only the Поддержка role passes there. An administrator who signs in through the
        /// dialog is therefore refused too. A cancelled dialog returns false without a message.
        /// </summary>
        private bool RequestAccess()
        {
            if (CurrentSettings_v2.ActiveUser.Role == ERoleName.Администратор)
            {
                return true;
            }
            int roleId;
            // The barcode delivery scope is tied to the authorization dialog and is disposed
            // together with it.
            using (FAuthorization fAuthorization = new FAuthorization(auth:true))
            using (DeviceManager.BarcodeInput_v2.BarcodeInput_v2.EnterDeliveryScope(fAuthorization))
            {
                if (fAuthorization.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                roleId = fAuthorization.AccessRoleID;
            }
            if (roleId != (int)ERoleName.Поддержка)
            {
                AppLogs.MessageLog("Не достаточно прав для запуска #$%^&", ELogStatus.Critical, true);
                return false;
            }
            return true;
        }

        private void FReportPreview_v2_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+B is gated by the access check and then offers four actions, told apart by the
            // dialog result: Yes, Cancel, Ignore and None.
            if (e.Control && e.KeyCode == Keys.B)
            {
                if (!RequestAccess()) return;
                DialogResult res = MessageExtra.ShowQuestion_AllButtons(
                    this,
                    "Открыть отчет",
                    "Выберите, что вы хотите сделать с отчетом?",
                    "Открыть папку", "Откроет папку с отчетом, выделит выбранный файл", "",
                    "", "Открыть файл", "Откроет файл отчета в текстовом редакторе",
                    "Открыть сформированный запрос в консоли", "Откроется приложение MiDays Console с запросом из отчета",
                    "",
                    "", "Скопировать в буфер.", "Скопировать полученный запрос в буфер обмена Windows.",
                    "", "", "", "", "", ""
                    );

                if (res == DialogResult.Yes)
                {
                    string file = Paths.ResolveReportFile(ReportFile);
                    // Explorer's /select switch opens the folder with the report file highlighted;
                    // the path is quoted so spaces in it survive.
                    System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + file + "\"");
                }
                else if (res == DialogResult.Cancel)
                {
                    OpenFile();
                }
                else if (res == DialogResult.Ignore)
                {
                    try
                    {
                        // The query last stored in FinalQuery is reused when present; otherwise a
                        // fresh one is built from the current filters.
                        string query = !string.IsNullOrWhiteSpace(FinalQuery)
                            ? FinalQuery
                            : BuildQuery();

                        if (string.IsNullOrWhiteSpace(query))
                        {
                            AppLogs.MessageLog("Запрос пуст. Сформируйте отчёт или проверьте фильтры.", ELogStatus.Critical, true);
                            return;
                        }

                        // Console.exe is looked up only in the application's own base directory.
                        string consolePath = System.IO.Path.Combine(
                            System.AppDomain.CurrentDomain.BaseDirectory,
                            "Console.exe");

                        if (!System.IO.File.Exists(consolePath))
                        {
                            AppLogs.MessageLog("Не найден файл консоли: " + consolePath, ELogStatus.Critical, true);
                            return;
                        }

                        // The query is passed through a file named after the current time to the
                        // second; two exports within the same second would write the same file.
                        string tempFile = System.IO.Path.Combine(
                            Paths.GetPathConsole,
                            System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".midc");

                        System.IO.File.WriteAllText(tempFile, query);

                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = consolePath,
                            Arguments = "\"" + tempFile + "\"",
                            UseShellExecute = true
                        });
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure while writing the file or starting the console is logged
                        // instead of being thrown out of the key handler.
                        AppLogs.MessageLog(
                            ex,
                            "Не удалось открыть консоль с запросом отчёта.",
                            ELogStatus.Critical, false, true);
                    }
                }
                else if (res == DialogResult.None)
                {
                    // The clipboard always gets a freshly built query, never FinalQuery. Values of
                    // free-text filters are not in it: they stay as @Name placeholders, with their
                    // values held only in queryParameters.
                    string query = BuildQuery();

                    if (string.IsNullOrWhiteSpace(query))
                        return;

                    Clipboard.SetText(query);
                }
            }

            // Ctrl+D is checked on its own, so the design shortcut works even when Ctrl+B was not
            // pressed.
            if (e.Control && e.KeyCode == Keys.D)
            {
                DesignReport();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The favourites panel is cleared before the main filter panel.
            ClearFilter(tlpFiltersFavorit);
            ClearFilter(tlpFilters);
        }

        /// <summary>
        /// Resets the filter controls in one panel. For top-level controls it also resets the
        /// matching bsVariables row, found by the control's name. Controls inside nested panels
        /// only get their display reset: combos go to index 0 and text boxes are emptied, without
        /// touching bsVariables.
        /// </summary>
        private void ClearFilter(TableLayoutPanel tlp)
        {
            foreach (Control item in tlp.Controls)
            {
                if (item is Panel)
                {
                    foreach (Control itm in item.Controls)
                    {
                        if (itm is ComboBox)
                        {
                            ((ComboBox)itm).SelectedIndex = 0;
                        }
                        else if (itm is KryptonTextBox)
                        {
                            itm.Text = "";
                        }
                    }
                }
                else if (item is ComboBox)
                {
                    // A control with no matching bsVariables row ends the whole pass, so later
                    // controls in this panel keep their values.
                    int findFildRow = bsVariables.Find("Name", item.Name);
                    if (findFildRow == -1) { return; }

                    bsVariables.Position = findFildRow;
                    ((DataRowView)bsVariables.Current)["Value"] = 0;
                    bsVariables.EndEdit();

                    ((ComboBox)item).SelectedIndex = 0;
                }
                else if (item is KryptonTextBox)
                {
                    // The object filter is kept when the active user is bound to an object
                    // (ObjectID is not 0).
                    if (CurrentSettings_v2.ActiveUser.ObjectID != 0 && item.Name == "Object")
                        continue;

                    int findFildRow = bsVariables.Find("Name", item.Name);
                    if (findFildRow == -1) { return; }

                    bsVariables.Position = findFildRow;
                    ((DataRowView)bsVariables.Current)["Value"] = "";
                    bsVariables.EndEdit();

                    item.Text = "";
                }
                else if (item is DateTimePicker)
                {
                    int findFildRow = bsVariables.Find("Name", item.Name);
                    if (findFildRow == -1) { return; }

                    bsVariables.Position = findFildRow;
                    ((DataRowView)bsVariables.Current)["Value"] = DateTime.Now.ToString();
                    bsVariables.EndEdit();

                    item.Text = DateTime.Now.ToString();
                }
            }
        }

        /// <summary>
        /// Rebuilds the side panel that lists the active grid filters, then refreshes the totals;
        /// with no filters the panel is hidden and its column is set to width 0.
        /// </summary>
        private void dgvReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            RefreshDiagramData();

            string filterStatus = DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.GetFilterStatus((DataGridView)sender);
            pnlSelectFilter.Controls.Clear();
            if (string.IsNullOrWhiteSpace(filterStatus))
            {
                khgSelectFilter.Visible = false;
                tlpMain.ColumnStyles[3].Width = 0;
                UpdateTotal();
                return;
            }
            // A line made from Resources.Lang.ОчиститьВсеФильтры is appended under the filter
            // status in the link label at the bottom of the panel.
            filterStatus += "\n(" + Resources.Lang.ОчиститьВсеФильтры + ")";

            AddLabel(DockStyle.Bottom, true);
            AddLinkLabel(filterStatus, DockStyle.Bottom);

            // The grid must be bound through a BindingSource, since its DataSource is cast to one
            // here; per-filter lines are listed only when that source has a filter string.
            if (!string.IsNullOrWhiteSpace(((BindingSource)((DataGridView)sender).DataSource).Filter))
            {
                DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.GetFilter((DataGridView)sender, out List<DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.ValueFilter> filters);
                foreach (DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.ValueFilter filter in filters)
                {
                    // A filter's header holds a column name, which is shown as that column's
                    // header text when the column exists and kept as it is otherwise.
                    string localhdr = filter.header.Trim(new char[] { ' ' });
                    DataGridViewColumn col = dgvReport.Columns[localhdr];
                    if (col != null)
                    {
                        filter.header = col.HeaderText;
                    }
                    AddLabel(DockStyle.Top, true);
                    AddLabel(filter.header, null, DockStyle.Top, "", true, filter.expression + " " + filter.value);
                }
                khgSelectFilter.Visible = true;
                // The panel column takes 36 when the header group is collapsed and 240 when it is
                // open.
                tlpMain.ColumnStyles[3].Width = khgSelectFilter.Collapsed ? 36 : 240;
            }
            UpdateTotal();
        }

        /// <summary>
        /// Writes the row count and the column totals into the KryptonLabels inside tlpRight's
        /// panels; nothing is updated when the template defines no columns.
        /// </summary>
        private void UpdateTotal()
        {
            if(template.Columns == null)
            {
                return;
            }

            // Only template columns flagged IsTotal are candidates for a total label.
            IEnumerable<ColumnsProperties> totalColumns = template.Columns.Where(x => x.IsTotal);
            foreach (object ctrls in tlpRight.Controls)
            {
                if (ctrls is Panel)
                {
                    foreach (object ctrl in ((Panel)ctrls).Controls)
                    {
                        if (ctrl is KryptonLabel)
                        {
                            KryptonLabel lbl = (KryptonLabel)ctrl;

                            if (lbl.Name == "lblRowCount")
                            {
                                lbl.Values.ExtraText = Resources.Lang.Строк;
                                // bsReport.Count is the number of rows visible through the binding
                                // source, so it follows the grid's current filter.
                                lbl.Values.Text = string.Format("{0}", bsReport.Count);
                            }
                            else if (totalColumns != null && totalColumns.Count() > 0)
                            {
                                string name = string.Empty;
                                // A total label's Tag is matched first to a total column's header
                                // text, then to a grid column name. A label matching neither is
                                // skipped, and every such label must have a non-null Tag.
                                ColumnsProperties col = totalColumns.FirstOrDefault(x => x.HeaderTextValue == lbl.Tag.ToString());
                                if (col == null)
                                {
                                    DataGridViewColumn colT = dgvReport.Columns[lbl.Tag.ToString()];
                                    if (colT == null) { continue; }
                                    name = colT.Name;
                                }
                                else
                                {
                                    name = col.Name;
                                }

                                lbl.Values.ExtraText = string.Format("{0}", lbl.Tag);
                                // The label shows its Tag as the caption and the result of
                                // CalcTotalColumn for the matched column name as its value.
                                lbl.Values.Text = string.Format("{0}", CalcTotalColumn(name));
                            }
                        }
                    }
                }
            }
        }
    }
}
