/*
 * Saves and restores the report preview form's state for each report type as indented JSON. The
 * saved state covers the grid's column layout, colors, sum columns, row striping and page
 * orientation, plus the filter values, favorites and the collapsed state of the filter group.
 * SerializingTable and SerializingFilter each find or create the entry for CurrentTypeReport in
 * the shared serData object, then write all of serData to one file, so each save also rewrites the
 * part the other one stored. DeserializingFilter and DeserializingTable read the entry back, and
 * LoadForm runs DeserializingFilter before and after building the filters. The file also builds
 * the total and separator labels under the grid; a total label's Tag ties it back to its column
 * when the layout is saved.
 */
using DataGridViewAutoFilter;

using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;
using System.Data;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        /// <summary>
        /// Picks the active report type and its template, builds its filters and sets the report
        /// mode. With no reportType, CurrentTypeReport is first used as a position in the
        /// cmsTypeReport menu; when it is 0, template and CurrentIndex keep the values they had
        /// before this call.
        /// </summary>
        private void LoadForm()
        {
            // Runs first so that, with no reportType, CurrentTypeReport already holds the
            // last-used type from serData before it is used as a menu position below;
            // FilterFavorit is also restored here.
            DeserializingFilter();
            if (string.IsNullOrWhiteSpace(reportType))
            {
                if (CurrentTypeReport > 0)
                {
                    // A stored position past the end of the menu, such as 5 with 4 items, resets
                    // to 0 and leaves the method, skipping template lookup, filter building and
                    // the report mode setup.
                    if (cmsTypeReport.Items.Count <= CurrentTypeReport)
                    {
                        CurrentTypeReport = 0;
                        return;
                    }
                    // Only the chosen item stays checked; the cast expects every menu item to be a
                    // ToolStripMenuItem.
                    foreach (var item in cmsTypeReport.Items)
                    {
                        ((ToolStripMenuItem)item).Checked = false;
                    }
                    var tmpTsmi = (ToolStripMenuItem)cmsTypeReport.Items[CurrentTypeReport];
                    tmpTsmi.Checked = true;
                    khgReport.ValuesSecondary.Heading = tmpTsmi.Text;
                    // From here CurrentTypeReport holds the item's Tag, not its menu position: the
                    // item at position 2 tagged 7 gives 7. Later lookups in serData and the Tag
                    // check in SerializingTable compare against this value.
                    CurrentTypeReport = (int)tmpTsmi.Tag;
                    // The template is matched on QueryNameValue equal to the menu caption, so
                    // captions and template names must agree exactly.
                    template = templateReport.Template.FirstOrDefault(x => x.QueryNameValue == tmpTsmi.Text);
                    CurrentIndex = (int)tmpTsmi.Tag;
                }
            }
            else
            {
                khgReport.ValuesSecondary.Heading = reportType;
                // Here the template is found by the requested reportType name, and CurrentIndex
                // takes CurrentTypeReport unchanged.
                template = templateReport.Template.FirstOrDefault(x => x.QueryNameValue == reportType);
                CurrentIndex = CurrentTypeReport;
            }

            IsFastReports = template.IsFastReports;
            BuildFilters(CurrentIndex);
            // Read again after BuildFilters, so whatever BuildFilters leaves in IsFastReports is
            // replaced by the template's flag. A template that is not flagged still counts as
            // FastReports when its FastReportsName is not blank.
            IsFastReports = template.IsFastReports;
            if (!IsFastReports)
            {
                IsFastReports = !string.IsNullOrWhiteSpace(template.FastReportsName);
            }
            
            ApplyReportModeUi();

            kdbOptions.Visible = false;
            kdbExport.Visible = false;
            kdbPrint.Visible = false;

            // Second pass, run after BuildFilters: stored values go to the filter controls that
            // FindControl finds at this point, and the collapsed state of the filter group is
            // restored.
            DeserializingFilter();
        }

        /// <summary>
        /// Sets the captions of buttons, menu items, headings and the search cue from the Lang
        /// resource class.
        /// </summary>
        private void GetTranslate()
        {
            kbApply.Text = Lang.Сформировать;
            kdbReportTypes.Text = Lang.Вид;
            tsmiOptionsGrid.Text = Lang.Настройки;
            tsmiAlternativeRowColor.Text = Lang.ЧередоватьЦветаСтрок;
            tsmiLabelPricePrint.Text = Lang.Ценник;
            tsmiLabelPrint.Text = Lang.Этикетка;
            tsmiTablePrint.Text = Lang.Таблица;
            tsmiShowPreview.Text = Lang.Предпросмотр;

            kryptonContextMenuHeading1.Text = Lang.ЦветСтолбца;
            kryptonContextMenuHeading2.Text = Lang.ЦветТекста;

            tsmiOpenGood.Text = Lang.ПоказатьТовар;
            tsmiOpenAttribute.Text = Lang.ПоказатьХарактеристику;
            tsmiOpenPartner.Text = Lang.ПоказатьПартнёра;
            tsmiOpenObjects.Text = Lang.ПоказатьОбъект;
            tsmiOpenOrganizations.Text = Lang.ПоказатьОрганизацию;
            tsmiOpenUser.Text = Lang.ПоказатьПользователя;
            tsmiOpenOperation.Text = Lang.ПоказатьОперацию;

            tsmiCreateDocCopy.Text = Lang.СоздатьНаОсновании;
            tsmiCreateOperations.Text = Lang.СоздатьОперацию;
            
            ktbSearch.CueHint.CueHintText = Lang.Поиск;
            khgInfo.Text = Lang.Информация;
        }

        /// <summary>
        /// Stores the grid layout of the current report type in serData and writes all of serData
        /// to disk. Any exception, such as one from a null grid Tag, is logged as a warning rather
        /// than thrown.
        /// </summary>
        public void SerializingTable()
        {
            try
            {
                if (dgvReport == null)
                {
                    return;
                }

                // The grid's Tag carries the report type it was built for. A non-numeric Tag, or
                // one for another type, stops the save, so a layout is not stored under a
                // different type.
                if (!int.TryParse(dgvReport.Tag.ToString(), out var useTypeReport))
                {
                    return;
                }

                if (CurrentTypeReport != useTypeReport)
                {
                    return;
                }

                // Missing levels of serData are created on demand, so the first save works even
                // when no file was loaded.
                if (serData == null)
                {
                    serData = new SerializationData();
                }

                if (serData.FormReportPreview_v2 == null)
                {
                    serData.FormReportPreview_v2 = new FormReportPreview_v2();
                }

                if (serData.FormReportPreview_v2.ListReportType == null || !serData.FormReportPreview_v2.ListReportType.Any())
                {
                    serData.FormReportPreview_v2.ListReportType = new List<TypeReport>();
                }

                // IndexOf on the FirstOrDefault result gives -1 when no entry has this type;
                // otherwise it gives the index of the first matching entry, which is used for the
                // write-back below.
                int indexTypeReport = serData.FormReportPreview_v2.ListReportType.IndexOf(serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport));
                TypeReport currentTypeRep = indexTypeReport == -1 ? null : serData.FormReportPreview_v2.ListReportType[indexTypeReport];
                if (currentTypeRep == null)
                {
                    currentTypeRep = new TypeReport();
                    currentTypeRep.UseReportType = CurrentTypeReport;
                    serData.FormReportPreview_v2.ListReportType.Add(currentTypeRep);

                    // Looks the entry up again to get the index of the item just appended, which
                    // is then the last position in the list.
                    indexTypeReport = serData.FormReportPreview_v2.ListReportType.IndexOf(serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport));
                    currentTypeRep = serData.FormReportPreview_v2.ListReportType[indexTypeReport];
                }

                if (currentTypeRep.FormReportPreview == null)
                {
                    currentTypeRep.FormReportPreview = new FormReportPreview();
                }

                // Rebuilt from scratch on each save, so entries for columns no longer in the grid
                // are dropped.
                currentTypeRep.FormReportPreview.GridHeaderMenu = new List<DictMenu>();
                foreach (var item in dgvReport.Columns)
                {
                    var column = (DataGridViewColumn)item;
                    DictMenu dict = new DictMenu()
                    {
                        Name = column.Name,
                        Checked = column.Visible,
                        DisplayIndex = column.DisplayIndex,
                        Width = column.Width,
                    };
                    // Colors are stored as ARGB ints. An unset style color gives 0, which
                    // DeserializingTable treats as nothing to restore.
                    dict.BackColor = column.DefaultCellStyle.BackColor.ToArgb();
                    dict.FontColor = column.DefaultCellStyle.ForeColor.ToArgb();
                    // A column counts as a sum column when a bottom-docked control in pTotal has
                    // the column's HeaderText as its Tag, which is how AddLabel tags total labels;
                    // separator labels have no Tag and are skipped. The flag is found by header
                    // text but restored by column Name.
                    foreach (Control value in pTotal.Controls)
                    {
                        if (value.Dock == DockStyle.Bottom)
                        {
                            if (value.Tag != null)
                            {
                                if (value.Tag.ToString() == column.HeaderText)
                                {
                                    dict.IsSumColumn = true;
                                }
                            }
                        }
                    }
                    currentTypeRep.FormReportPreview.GridHeaderMenu.Add(dict);
                }

                currentTypeRep.FormReportPreview.IsAlternativeStyle = tsmiAlternativeRowColor.Checked;
                currentTypeRep.FormReportPreview.IsLandScape = isLandScape;
                serData.FormReportPreview_v2.ListReportType[indexTypeReport] = currentTypeRep;

                var tSerializedData = JsonConvert.SerializeObject(serData, Formatting.Indented);
                // The path joins the serialization folder, the form's Name and the file-name part
                // of ReportFile with no separators. SerializingFilter writes to the same path, and
                // each write replaces the whole file.
                File.WriteAllText(Paths.GetPathSerialization + Name + Path.GetFileName(ReportFile), tSerializedData);
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Ошибка сериализация формы прeдпросмотра отчета.", ELogStatus.Warning, false, true);
            }
        }

        /// <summary>
        /// Stores the filter values, favorites and the collapsed state of the filter group for the
        /// current report type, then writes all of serData to the same file as SerializingTable.
        /// Unlike SerializingTable, it does not check the grid's Tag first.
        /// </summary>
        public void SerializingFilter()
        {
            try
            {
                if (serData == null)
                {
                    serData = new SerializationData();
                }

                if (serData.FormReportPreview_v2 == null)
                {
                    serData.FormReportPreview_v2 = new FormReportPreview_v2();
                }

                if (serData.FormReportPreview_v2.ListReportType == null || !serData.FormReportPreview_v2.ListReportType.Any())
                {
                    serData.FormReportPreview_v2.ListReportType = new List<TypeReport>();
                }

                int indexTypeReport = serData.FormReportPreview_v2.ListReportType.IndexOf(serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport));
                TypeReport currentTypeRep = indexTypeReport == -1 ? null : serData.FormReportPreview_v2.ListReportType[indexTypeReport];
                if (currentTypeRep == null)
                {
                    currentTypeRep = new TypeReport();
                    currentTypeRep.UseReportType = CurrentTypeReport;
                    serData.FormReportPreview_v2.ListReportType.Add(currentTypeRep);

                    indexTypeReport = serData.FormReportPreview_v2.ListReportType.IndexOf(serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport));
                    currentTypeRep = serData.FormReportPreview_v2.ListReportType[indexTypeReport];
                }

                // A fresh FormReportFilter drops values of controls that no longer exist, while
                // the grid layout in FormReportPreview stays as stored.
                currentTypeRep.FormReportFilter = new FormReportFilter();
                currentTypeRep.FormReportFilter.ListValues = new List<ListValue>();
                currentTypeRep.UseReportType = CurrentTypeReport;

                // Both panels add to the same ListValues list, main filters first and favorites
                // after.
                SerializeDataFilter(tlpFilters, ref currentTypeRep);
                SerializeDataFilter(tlpFiltersFavorit, ref currentTypeRep);
                // Runs after the control values are read and before FilterFavorit is copied, so
                // the stored favorites are whatever this call leaves.
                SyncFilterFavoritFromPanels();

                // ToList stores a copy, so later edits of FilterFavorit do not reach the entry
                // until the next save.
                currentTypeRep.FormReportFilter.FilterFavorit = FilterFavorit.ToList();
                currentTypeRep.FormReportFilter.IsHideOtherFilter = khgFilters.Collapsed;
                serData.FormReportPreview_v2.ListReportType[indexTypeReport] = currentTypeRep;

                var tSerializedData = JsonConvert.SerializeObject(serData, Formatting.Indented);
                File.WriteAllText(Paths.GetPathSerialization + Name + Path.GetFileName(ReportFile), tSerializedData);
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Ошибка сериализация формы прeдпросмотра отчета.", ELogStatus.Warning, false, true);
            }
        }
        /// <summary>
        /// Appends one ListValue for each supported control in the panel, keyed by control Name,
        /// which DeserializingFilter later passes to FindControl. Labels, and control types not
        /// handled below, add nothing.
        /// </summary>
        private void SerializeDataFilter(TableLayoutPanel tlp, ref TypeReport currentTypeRep)
        {
            int iResult = -1;
            foreach (Control item in tlp.Controls)
            {
                if (item is Label)
                {
                    continue;
                }

                if (item is KryptonTextBox)
                {
                    // A text box without a button spec named kbs plus its Name is plain text. A
                    // text box with one is a lookup field whose underlying value lives in the
                    // bsVariables row of the same Name.
                    if (((KryptonTextBox)item).ButtonSpecs["kbs" + item.Name] == null)
                    {
                        currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                        {
                            Name = item.Name,
                            Value = item.Text
                        });
                    }
                    else
                    {
                        // Reading the row moves bsVariables.Position as a side effect. When no row
                        // has the Name, the field is not stored at all.
                        iResult = bsVariables.Find("Name", item.Name);
                        if (iResult != -1)
                        {
                            bsVariables.Position = iResult;
                            currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                            {
                                Name = item.Name,
                                Value = item.Text,
                                ValueAdv = ((DataRowView)bsVariables.Current)[nameof(ListValue.Value)].ToString(),
                            });
                        }
                    }
                }
                else if (item is DateTimePicker)
                {
                    // The date is written with the current culture's ToString format and read back
                    // with Convert.ToDateTime, so both must run under the same culture; Checked is
                    // kept in IsVisible.
                    currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                    {
                        Name = item.Name,
                        Value = ((DateTimePicker)item).Value.ToString(),
                        IsVisible = ((DateTimePicker)item).Checked
                    });
                }
                else if (item is ComboBox)
                {
                    // Only the index is stored, not the item text, so it restores the right item
                    // only if the list keeps its order; -1 is stored when nothing is selected.
                    currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                    {
                        Name = item.Name,
                        Value = ((ComboBox)item).SelectedIndex.ToString(),
                    });
                }
                else if (item is CheckBox)
                {
                    currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                    {
                        Name = item.Name,
                        Value = ((CheckBox)item).Checked.ToString()
                    });
                }
                else if (item is NumericUpDown)
                {
                    currentTypeRep.FormReportFilter.ListValues.Add(new ListValue()
                    {
                        Name = item.Name,
                        Value = ((NumericUpDown)item).Value.ToString()
                    });
                }
            }
        }


        /// <summary>
        /// Applies the stored layout of the current report type to dgvReport: visibility, width,
        /// colors, order, total labels, row striping and the orientation flag. A missing level of
        /// serData ends the method silently, and exceptions are logged as warnings.
        /// </summary>
        private void DeserializingTable()
        {
            try
            {
                if (serData == null)
                {
                    return;
                }

                if (serData.FormReportPreview_v2 == null)
                {
                    return;
                }

                if (serData.FormReportPreview_v2.ListReportType == null || !serData.FormReportPreview_v2.ListReportType.Any())
                {
                    return;
                }

                // Unless a report type was explicitly requested, CurrentTypeReport is overwritten
                // with the last-used report type before the layout is looked up.
                if (string.IsNullOrWhiteSpace(reportType))
                {
                    CurrentTypeReport = serData.FormReportPreview_v2.LastUseReportType;
                }
                var currentTypeRep = serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport);
                if (currentTypeRep == null)
                {
                    return;
                }

                FormReportPreview currentModel = currentTypeRep.FormReportPreview;
                if (currentModel == null)
                {
                    return;
                }

                isLandScape = currentTypeRep.FormReportPreview.IsLandScape;
                // Striping uses dgvStyle when it was stored as on; otherwise alternating rows get
                // no separate style.
                dgvReport.AlternatingRowsDefaultCellStyle = currentModel.IsAlternativeStyle ? dgvStyle : null;
                // Entries with blank names, or names not in the grid, are left out. Ties in
                // DisplayIndex are broken by Name ignoring case: A stored at 0 and b and C both at
                // 2 give A, b, C.
                var orderedColumns = (currentModel.GridHeaderMenu ?? Enumerable.Empty<DictMenu>())
                    .Where(m => !string.IsNullOrWhiteSpace(m?.Name) && dgvReport.Columns.Contains(m.Name))
                    .OrderBy(m => m.DisplayIndex)
                    .ThenBy(m => m.Name, StringComparer.OrdinalIgnoreCase)
                    .ToList();

                foreach (var item in orderedColumns)
                {
                    DataGridViewColumn column = dgvReport.Columns[item.Name];
                    column.Visible = item.Checked;
                    // A layout with no stored width gives the column 100 pixels.
                    column.Width = !item.Width.HasValue ? 100 : item.Width.Value;
                    if (item.BackColor != null)
                    {
                        // Skipping 0 lets a column saved without a color keep its current style
                        // color.
                        if (item.BackColor.Value != 0)
                        {
                            column.DefaultCellStyle.BackColor = Color.FromArgb(item.BackColor.Value);
                        }
                    }
                    if (item.FontColor != null)
                    {
                        if (item.FontColor.Value != 0)
                        {
                            column.DefaultCellStyle.ForeColor = Color.FromArgb(item.FontColor.Value);
                        }
                    }

                    // Each sum column adds a separator and then a total label to pTotal; the total
                    // is computed by column Name and the label is tagged with the HeaderText.
                    if (item.IsSumColumn)
                    {
                        AddLabel(DockStyle.Bottom);
                        AddLabel(column.HeaderText, totalSumRow: CalcTotalColumn(item.Name), dock: DockStyle.Bottom);
                    }
                }

                // Assigned in sorted order so each column lands at its rank. Mono sorts the columns
                // by DisplayIndex alone after each change, a tie keeping the column added first in
                // front, so there each column is put past the last one in turn, and then the
                // columns the layout does not name.
                bool isMono = Type.GetType("Mono.Runtime") != null;
                for (var i = 0; i < orderedColumns.Count; i++)
                {
                    dgvReport.Columns[orderedColumns[i].Name].DisplayIndex = isMono ? dgvReport.Columns.Count : i;
                }
                // Example: with 5 columns of which 3 are named, the loop above leaves the named
                // ones at positions 2 to 4. The 2 lowest, which are the unnamed ones, are then
                // each moved to the end, so the named ones sit at 0 to 2 in saved order.
                if (isMono)
                    foreach (var column in dgvReport.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Take(dgvReport.Columns.Count - orderedColumns.Count).ToList())
                        column.DisplayIndex = dgvReport.Columns.Count;

                dgvReport.Refresh();
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Ошибка десериализация формы прeдпросмотра отчета.", ELogStatus.Warning, false, true);
            }
        }
        /// <summary>
        /// Restores favorites, filter control values and the collapsed state of the filter group
        /// for the current report type. It has no try block, so a stored value that Convert cannot
        /// parse throws to the caller.
        /// </summary>
        private void DeserializingFilter()
        {
            if (serData == null)
            {
                return;
            }

            if (serData.FormReportPreview_v2 == null)
            {
                return;
            }

            if (serData.FormReportPreview_v2.ListReportType == null || !serData.FormReportPreview_v2.ListReportType.Any())
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(reportType))
            {
                // Same switch to the last-used type as in DeserializingTable; LoadForm relies on
                // this happening in its first call.
                CurrentTypeReport = serData.FormReportPreview_v2.LastUseReportType;
            }

            var currentTypeRep = serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport);
            if (currentTypeRep == null)
            {
                return;
            }

            if (currentTypeRep.FormReportFilter == null)
            {
                return;
            }

            // FilterFavorit is restored before the empty check below, so favorites come back even
            // when no values were stored; an empty list also skips restoring the collapsed state
            // at the end.
            var element = currentTypeRep.FormReportFilter?.ListValues;
            if (currentTypeRep.FormReportFilter?.FilterFavorit != null)
            {
                FilterFavorit = currentTypeRep.FormReportFilter.FilterFavorit.ToList();
            }

            if (element == null || !element.Any())
            {
                return;
            }

            foreach (ListValue dict in element)
            {
                // Values whose control FindControl cannot find are skipped, so stale names have no
                // effect.
                Control tmpControl = FindControl(dict.Name);
                if (tmpControl != null)
                {
                    if (tmpControl is KryptonTextBox)
                    {
                        // No ValueAdv means a plain text box. Otherwise the displayed text and the
                        // bsVariables row's Value are restored together, the reverse of
                        // SerializeDataFilter.
                        if (string.IsNullOrWhiteSpace(dict.ValueAdv))
                        {
                            tmpControl.Text = dict.Value;
                        }
                        else
                        {
                            // When the active user has a nonzero ObjectID, the stored lookup value
                            // named Object is not applied.
                            if (CurrentSettings_v2.ActiveUser.ObjectID != 0 && dict.Name == "Object")
                            {
                                continue;
                            }
                            var iResult = bsVariables.Find("Name", dict.Name);
                            if (iResult != -1)
                            {
                                bsVariables.Position = iResult;
                                tmpControl.Text = dict.Value;
                                ((DataRowView)bsVariables.Current)[nameof(ListValue.Value)] = dict.ValueAdv;
                                // EndEdit commits the edited row so the new Value is kept in the
                                // bound data.
                                bsVariables.EndEdit();
                            }
                        }
                    }
                    else if (tmpControl is DateTimePicker)
                    {
                        ((DateTimePicker)tmpControl).Value = Convert.ToDateTime(dict.Value);
                        ((DateTimePicker)tmpControl).Checked = dict.IsVisible;
                    }
                    else if (tmpControl is ComboBox)
                    {
                        // A stored index is applied only when it is below the item count; for
                        // example, 4 with 3 items leaves the selection unchanged.
                        if (Convert.ToInt32(dict.Value) < ((ComboBox)tmpControl).Items.Count)
                        {
                            ((ComboBox)tmpControl).SelectedIndex = Convert.ToInt32(dict.Value);
                        }
                    }
                    else if (tmpControl is CheckBox)
                    {
                        ((CheckBox)tmpControl).Checked = Convert.ToBoolean(dict.Value);
                    }
                    else if (tmpControl is NumericUpDown)
                    {
                        ((NumericUpDown)tmpControl).Value = Convert.ToDecimal(dict.Value);
                    }
                }
            }

            khgFilters.Collapsed = currentTypeRep.FormReportFilter.IsHideOtherFilter;
        }

        /// <summary>
        /// Sums the named column over the rows of the grid's BindingSource. The cast requires
        /// DataSource to be a BindingSource whose items are DataRowView.
        /// </summary>
        decimal CalcTotalColumn(string ColumnName)
        {
            decimal resultSum = 0;
            foreach (DataRowView model in (BindingSource)dgvReport.DataSource)
            {
                // Values that do not parse as decimal under the current culture, such as empty
                // cells, are left out of the sum.
                if (decimal.TryParse(model[ColumnName].ToString(), out decimal tmpVal))
                {
                    resultSum += tmpVal;
                }
            }
            // Math.Round here rounds midpoints to even: 1.2345 gives 1.234 and 1.2355 gives 1.236.
            return Math.Round(resultSum, 3);
        }
        /// <summary>
        /// Adds a thin separator line to pTotal, or to pnlSelectFilter when isFilter is set.
        /// </summary>
        void AddLabel(DockStyle dock, bool isFilter = false)
        {
            Label tmpLbl = new Label()
            {
                AutoSize = false,
                Height = 30,
                BackColor = System.Drawing.Color.WhiteSmoke,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                Dock = dock,
                Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))),
                Location = new System.Drawing.Point(3, 3),
                Margin = new Padding(3, 3, 3, 0),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight,
            };
            // Overrides the 30-pixel height and style set above, turning the label into a 2-pixel
            // dark gray rule.
            tmpLbl.Height = 2;
            tmpLbl.BackColor = System.Drawing.Color.DarkGray;
            tmpLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            if (!isFilter)
            {
                pTotal.Controls.Add(tmpLbl);
                return;
            }
            pnlSelectFilter.Controls.Add(tmpLbl);
        }
        /// <summary>
        /// Adds a total or info label to pTotal, or to pnlSelectFilter when isFilter is set. The
        /// label's Tag holds headerText, which SerializingTable matches against column headers to
        /// find sum columns.
        /// </summary>
        void AddLabel(string headerText, decimal? totalSumRow, DockStyle dock, string labelName = "", bool isFilter = false, string txt = "")
        {
            if (totalSumRow != null)
            {
                // dtSumColumn keeps all totals in a single row, with one column per header; a
                // header that is already present keeps its first total.
                if (dtSumColumn.Rows.Count == 0)
                {
                    dtSumColumn.Rows.Add();
                }
                if (!dtSumColumn.Columns.Contains(headerText))
                {
                    dtSumColumn.Columns.Add(headerText);
                    dtSumColumn.Rows[0][headerText] = totalSumRow;
                }
            }

            KryptonLabel tmpLbl = new KryptonLabel()
            {
                AutoSize = false,
                Height = 30,
                BackColor = System.Drawing.Color.WhiteSmoke,
                Dock = dock,
                Location = new System.Drawing.Point(3, 3),
                Margin = new Padding(3, 3, 3, 0),
                Tag = headerText,
                LabelStyle = LabelStyle.BoldControl
            };
            tmpLbl.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            tmpLbl.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            tmpLbl.StateCommon.LongText.Font = new Font("Verdana", 7.80f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            tmpLbl.StateCommon.ShortText.Font = new Font("Verdana", 7.80f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            tmpLbl.TabIndex = 0;
            tmpLbl.Values.ExtraText = headerText ?? "";
            // Shows the total in its default string form. A null total gives empty text, and a
            // non-blank txt replaces the text below.
            tmpLbl.Values.Text = $"{totalSumRow}";
            tmpLbl.DoubleClick += LabelTotal_DoubleClick;
            if (!string.IsNullOrWhiteSpace(txt))
            {
                tmpLbl.Values.Text = txt;
            }
            if (!string.IsNullOrWhiteSpace(labelName))
            {
                tmpLbl.Name = labelName;
            }
            if (!isFilter)
            {
                pTotal.Controls.Add(tmpLbl);
                return;
            }
            pnlSelectFilter.Controls.Add(tmpLbl);
        }
        /// <summary>
        /// Copies the label's text to the clipboard, shows a notice in orange for two seconds, then
        /// restores the original color and text. The await frees the UI thread during the pause, so
        /// the form stays responsive.
        /// </summary>
        private async void LabelTotal_DoubleClick(object sender, EventArgs e)
        {
            if (!(sender is KryptonLabel)) return;
            KryptonLabel lbl = (KryptonLabel)sender;

            string txt = lbl.Values.Text;
            Clipboard.SetText(txt);

            var origColor = lbl.StateCommon.ShortText.Color1;

            lbl.StateCommon.ShortText.Color1 = Color.DarkOrange;
            lbl.Values.Text = "Скопировано!";
            await Task.Delay(2000);
            lbl.StateCommon.ShortText.Color1 = origColor;
            lbl.Values.Text = txt;
        }

        /// <summary>
        /// Adds a clickable, underlined link label to pnlSelectFilter; clicking it runs
        /// LabelTotal_Click.
        /// </summary>
        void AddLinkLabel(string headerText, DockStyle dock)
        {
            KryptonLinkLabel tmpLbl = new KryptonLinkLabel()
            {
                AutoSize = false,
                Height = 30,
                BackColor = System.Drawing.Color.WhiteSmoke,
                Dock = dock,
                Location = new System.Drawing.Point(3, 3),
                Margin = new Padding(3, 3, 3, 0),
                Tag = headerText,
                LabelStyle = LabelStyle.BoldControl
            };
            tmpLbl.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            tmpLbl.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            tmpLbl.StateCommon.LongText.Font = new Font("Verdana", 7.80f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(204)));
            tmpLbl.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 7.80f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(204)));
            tmpLbl.StateCommon.LongText.Color1 = Color.Blue;
            tmpLbl.TabIndex = 0;
            tmpLbl.Values.ExtraText = headerText ?? "";
            tmpLbl.Click += LabelTotal_Click;
            pnlSelectFilter.Controls.Add(tmpLbl);
        }
        private void LabelTotal_Click(object sender, EventArgs e)
        {
            // Clears the auto filter on dgvReport through the DataGridViewAutoFilter library.
            DataGridViewAutoFilterTextBoxColumn.RemoveFilter(dgvReport);
        }
    }
}
