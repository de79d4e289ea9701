/*
 * Switches the report type in the preview form and rebuilds the filter editors for the chosen
 * query template. A menu click saves the current filter and table state, removes the previous
 * result views, builds the matching template's filters, decides whether FastReports mode applies
 * and restores saved filter state. BuildFilters lays out two TableLayoutPanels, favourites first
 * and the rest after, with AddFilterToTlp creating each editor by filter type and advancing a row
 * counter passed by reference. FindControl looks up a filter editor by name across both panels.
 */
using FastReport;
using FastReport.Preview;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using FastReport.Utils;
using Krypton.Toolkit;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        private void tsmiTypeReport_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Saving comes before anything is cleared, so the previous report's filter values and
            // table layout are captured while their controls still exist.
            SerializingFilter();
            SerializingTable();
            FilterFavorit.Clear();
            pTotal.Controls.Clear();
            // Collapses the second row of the right-side layout, which holds the totals panel that
            // was just emptied.
            tlpRight.RowStyles[1].Height = 0;

            dgvReport = null;
            // A fresh BindingSource means the next report starts without the old data binding.
            this.bsReport = new BindingSource();

            kdbOptions.Visible = false;
            kdbExport.Visible = false;
            kdbPrint.Visible = false;
            isFirstLoad = true;

            // Takes any grid, FastReport preview control or embedded preview form left by the
            // previous report out of the header group panel.
            foreach (Control item in this.khgReport.Panel.Controls)
            {
                if (item is DataGridView)
                {
                    this.khgReport.Panel.Controls.Remove(item);
                }
                if (item is PreviewControl)
                {
                    this.khgReport.Panel.Controls.Remove(item);
                }
                if (item is FPreviewFastReport)
                {
                    this.khgReport.Panel.Controls.Remove(item);
                }
            }

            // Menu items are matched by Text, so only the clicked item ends up checked. For that
            // item the heading, CurrentTypeReport and the saved last-used type are all taken from
            // its Tag, which must hold an int.
            foreach (ToolStripMenuItem item in cmsTypeReport.Items)
            {
                if (item.Text != e.ClickedItem.Text)
                {
                    item.Checked = false;
                    continue;
                }

                item.Checked = true;
                khgReport.ValuesSecondary.Heading = item.Text;
                CurrentTypeReport = (int)item.Tag;

                // serData and its FormReportPreview_v2 section are created on first use so the
                // last-used type can be stored even on a first run.
                if (serData == null)
                    serData = new SerializationData();
                if (serData.FormReportPreview_v2 == null)
                    serData.FormReportPreview_v2 = new FormReportPreview_v2();
                serData.FormReportPreview_v2.LastUseReportType = (int)item.Tag;
            }

            // The template is matched by QueryNameValue against the clicked text, but the index
            // passed to BuildFilters comes from the clicked item's Tag. If no template matches, no
            // filters are rebuilt and the template field keeps its earlier value.
            foreach (Template item in templateReport.Template.ToArray())
            {
                if (item.QueryNameValue == e.ClickedItem.Text)
                {
                    CurrentIndex = (int)e.ClickedItem.Tag;
                    BuildFilters(CurrentIndex);
                    break;
                }
            }

            #region FastReports
            // FastReports mode is on when the template flags it or when it names a FastReports
            // report.
            IsFastReports = template.IsFastReports;
            if (!IsFastReports)
            {
                IsFastReports = !string.IsNullOrWhiteSpace(template.FastReportsName);
            }
            ApplyReportModeUi();
            #endregion

            // Runs after the filter controls are rebuilt so saved values have editors to go into.
            DeserializingFilter();
        }

        /// <summary>
        /// Creates the label and editor for one filter at the given row, sizes that row in tlp and
        /// moves row past the rows used. Checkbox filters get no separate label. The index is the
        /// filter's position in the template's filter list.
        /// </summary>
        private void AddFilterToTlp(TemplateFilters filter, TableLayoutPanel tlp, int index,ref int row)
        {
            var hasLookupQuery = false;
            int additionalRow = 1;

            if (filter.Type != (int)EFilterType.CheckBoxType)
                CreateLabel(filter, row, "");

            // Either a SQL or a PostgreSQL select text counts as a lookup query; only the text-box
            // editors receive this flag.
            hasLookupQuery = !string.IsNullOrWhiteSpace(filter.Select) || !string.IsNullOrWhiteSpace(filter.SelectPostgres);

            switch ((EFilterType)filter.Type)
            {
                case EFilterType.TextBoxType:
                    CreateTextBoxButton(filter, row, index, false, hasLookupQuery);
                    break;
                case EFilterType.TextBoxNumericType:
                    CreateTextBoxNumeric(filter, row, index);
                    break;
                case EFilterType.TextBoxNumericEqualityType:
                    CreateTextBoxNumericEquality(filter, row, index);
                    break;
                case EFilterType.NumericType:
                    CreateNumeric(filter, row, index);
                    break;
                case EFilterType.StartDateType:
                case EFilterType.EndDateType:
                    CreateDateBox(filter, row, index);
                    break;
                case EFilterType.Period:
                    CreateKvartalBox(filter, row, index);
                    // A Period filter occupies six rows, so starting at row 2 the next filter goes
                    // to row 8.
                    additionalRow = 6;
                    break;
                case EFilterType.Year:
                    CreateDateBoxYear(filter, row, index);
                    break;
                case EFilterType.StartTimeType:
                case EFilterType.EndTimeType:
                    CreateTimeBox(filter, row, index);
                    break;
                case EFilterType.ComboBoxType:
                    CreateComboBoxType(filter, row, index);
                    break;
                case EFilterType.ComboBoxTypeQuery:
                    CreateComboBoxTypeQuery(filter, row, index);
                    break;
                case EFilterType.CheckBoxType:
                    CreateCheckBox(filter, row, 1, index);
                    break;
                case EFilterType.OrganizationTypeOne:
                case EFilterType.OrganizationsGroupsType:
                case EFilterType.ObjectTypeOne:
                case EFilterType.ObjectsGroupsType:
                case EFilterType.TableTypeOne:
                case EFilterType.TablesGroupsType:
                case EFilterType.GoodTypeOne:
                case EFilterType.GoodsGroupsType:
                case EFilterType.UserTypeOne:
                case EFilterType.UsersGroupsType:
                case EFilterType.PartnerTypeOne:
                case EFilterType.PartnersGroupsType:
                    // Single, group and multi-select entity filters all use the button text box
                    // with the second flag set to true, unlike the plain TextBoxType filter.
                    CreateTextBoxButton(filter, row, index, true, hasLookupQuery);
                    break;
                case EFilterType.OrganizationType:
                case EFilterType.ObjectType:
                case EFilterType.GoodTags:
                case EFilterType.TableType:
                case EFilterType.GoodType:
                case EFilterType.UserType:
                case EFilterType.PartnerType:
                    CreateTextBoxButton(filter, row, index, true, hasLookupQuery);
                    break;
                case EFilterType.ComboBoxTypePriceGroup:
                case EFilterType.ComboBoxTypeOperType:
                case EFilterType.ComboBoxTypePayType:
                    CreateComboBoxTypeData(filter, row, index);
                    break;
            }

            // End-date rows are 50 high and every other filter row 30; for a Period filter only
            // its first row is sized here.
            if (filter.Type == (int)EFilterType.EndDateType)
            {
                EnsureFilterRowStyle(tlp, row, 50);
            }
            else
            {
                EnsureFilterRowStyle(tlp, row, 30);
            }
            row += additionalRow;
        }

        /// <summary>
        /// Appends absolute row styles until the index exists, then forces that row to the given
        /// absolute height and grows RowCount if needed. With two styles and row 4, three styles
        /// are added for indices 2, 3 and 4.
        /// </summary>
        private static void EnsureFilterRowStyle(TableLayoutPanel tlp, int row, float height)
        {
            while (tlp.RowStyles.Count <= row)
            {
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, height));
            }

            tlp.RowStyles[row].SizeType = SizeType.Absolute;
            tlp.RowStyles[row].Height = height;

            if (tlp.RowCount <= row)
            {
                tlp.RowCount = row + 1;
            }
        }

        /// <summary>
        /// Rebuilds both filter panels for the template at queryIndex, which must be a valid index
        /// into templateReport.Template.
        /// </summary>
        private void BuildFilters(int queryIndex = 0)
        {
            this.dtVariables.Rows.Clear();

            this.tlpFiltersFavorit.Controls.Clear();
            this.tlpFilters.Controls.Clear();
            this.tlpFiltersFavorit.RowCount = 1;
            this.tlpFilters.RowCount = 1;

            template = templateReport.Template[queryIndex];
            TeltaRexBindingList<TemplateFilters> filters = templateReport.Template[queryIndex].Filters;
            FastReportsName = templateReport.Template[queryIndex].FastReportsName;
            IsNoFilters = templateReport.Template[queryIndex].NoFilters;
            FilterFavorit.Clear();
            // The list starts as every filter name before DeserializingFilter runs; whatever it
            // holds afterwards decides which filters land in the favourites panel.
            FilterFavorit.AddRange(filters.Select(x => x.Name));
            DeserializingFilter();

            int rowFF = 0;
            int row = 0;

            this.tlpFiltersFavorit.SuspendLayout();
            this.tlpFilters.SuspendLayout();
            // Styles are cleared so EnsureFilterRowStyle rebuilds them from row 0 for the new set
            // of filters.
            this.tlpFiltersFavorit.RowStyles.Clear();
            this.tlpFilters.RowStyles.Clear();

            // Favourites are placed in list order; names that match no filter in this template are
            // skipped.
            foreach (string favName in FilterFavorit)
            {
                var filter = filters.FirstOrDefault(f => f.Name == favName);
                if (filter != null)
                {
                    AddFilterToTlp(filter, this.tlpFiltersFavorit, filters.IndexOf(filter),ref rowFF);
                }
            }
            
            // Remaining filters keep template order.
            foreach (var filter in filters)
            {
                if (!FilterFavorit.Contains(filter.Name))
                {
                    AddFilterToTlp(filter, this.tlpFilters, filters.IndexOf(filter),ref row);
                }
            }

            // Each count ends one past the last used row, so two plain filters leave row at 2 and
            // RowCount becomes 3, one spare row. An empty panel still gets a count of at least 1.
            rowFF++;
            row++;

            // РЈСЃС‚Р°РЅР°РІР»РёРІР°РµРј РєРѕР»РёС‡РµСЃС‚РІРѕ СЃС‚СЂРѕРє РІ TableLayoutPanel РЅР° РѕСЃРЅРѕРІРµ СЏРІРЅРѕ Р·Р°РґР°РЅРЅС‹С… СЃС‚СЂРѕРє
            this.tlpFilters.RowCount = Math.Max(1, row);
            this.tlpFiltersFavorit.RowCount = Math.Max(1, rowFF);
            ConfigureFilterTableForScroll(this.tlpFiltersFavorit);
            ConfigureFilterTableForScroll(this.tlpFilters);

            // Layout was suspended during the build so the panels are laid out once after all rows
            // are added.
            this.tlpFiltersFavorit.ResumeLayout(true);
            this.tlpFilters.ResumeLayout(true);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Passes the clicked button on to OpenForm unchanged.
            OpenForm(sender);
        }

        /// <summary>
        /// Searches only the direct children of the favourites panel, then of the main panel, by
        /// Name; returns null when neither has a match.
        /// </summary>
        private Control FindControl(string name)
        {
            Control control = tlpFiltersFavorit.Controls.Cast<Control>().FirstOrDefault(c => c.Name == name);
            return control ?? tlpFilters.Controls.Cast<Control>().FirstOrDefault(c => c.Name == name);
        }
    }
}
