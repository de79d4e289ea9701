/*
 * Runs the report grid's interactive actions. These cover text search and column filters,
 * right-click menus for rows and column headers, per-column colours, the two collapsible side
 * panels, export to XML, CSV and Excel, label and table printing, and opening the partner, object
 * or organization behind the current row. Search text is escaped, OR-ed across every column, and
 * then AND-ed with the header autofilters into one BindingSource filter. The isChangeColumn flag
 * is cleared while the column menu loads its colour pickers, so their change events don't write
 * back. The row selection is captured on MouseDown and restored on CellMouseClick before the row
 * menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Resources;
using FastReport;
using ClosedXML.Excel;
using LormeVan.UI.DialogForms;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        /// <summary>
        /// Builds a DataColumn-expression filter that matches the search text as a substring of any
        /// column, each converted to string. For columns A and B and text x the result is
        /// Convert([A], System.String) LIKE '%x%' OR Convert([B], System.String) LIKE '%x%'. Blank
        /// text passes an empty clause, which drops the search part but keeps the column
        /// autofilters.
        /// </summary>
        private void ktbSearch_TextChanged(object sender, EventArgs e)
        {
            string strSearch = "";

            // Without a grid there are no columns to search and no BindingSource for FilterBuilder
            // to set.
            if (dgvReport == null) return;

            if (string.IsNullOrWhiteSpace(ktbSearch.Text))
            {
                FilterBuilder(strSearch);
                UpdateTotal();
                return;
            }

            // The text is placed inside a quoted LIKE pattern, so its wildcards and quotes must be
            // made literal first.
            string searchValue = EscapeLikeValue(ktbSearch.Text);

            foreach (DataGridViewColumn col in dgvReport.Columns)
            {
                if (strSearch == "")
                {
                    strSearch = string.Format("Convert([{0}], System.String) LIKE '%{1}%'", col.Name, searchValue);
                }
                else
                {
                    strSearch = string.Format("{0} OR Convert([{1}], System.String) LIKE '%{2}%'", strSearch, col.Name, searchValue);
                }
            }

            FilterBuilder(strSearch);
            UpdateTotal();
        }

        /// <summary>
        /// Makes user text literal inside a LIKE pattern: the wildcards * and %, and brackets, are
        /// each wrapped in brackets, and a single quote is doubled so it can't end the string
        /// literal. For example, 50%'s becomes 50[%]''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            var sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Combines the search clause with the autofilters of the column headers into one
        /// BindingSource.Filter. A non-empty search clause is wrapped in parentheses so that its
        /// ORs don't mix with the ANDs: search S with filters F1 and F2 gives (S) AND F1 AND F2. An
        /// empty search with no autofilters gives an empty filter, which shows all rows. Any
        /// exception, such as one from an invalid expression, is logged as a warning and not
        /// rethrown.
        /// </summary>
        public void FilterBuilder(string SearchText)
        {
            try
            {
                string strFilter = "";

                if (SearchText != "")
                {
                    strFilter = string.Format("{0}", SearchText);
                    strFilter = "(" + strFilter + ")";
                }

                List<DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.ValueFilter> filterValues;

                // GetFilter returns one entry per active header filter, and each entry's strFilter
                // text is appended as it is.
                DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell.GetFilter(dgvReport, out filterValues);

                // The first part added to an empty filter gets no leading AND.
                foreach (var item in filterValues)
                {
                    if (string.IsNullOrWhiteSpace(strFilter))
                    {
                        strFilter += item.strFilter;
                    }
                    else
                    {
                        strFilter += " AND " + item.strFilter;
                    }
                }
                (dgvReport.DataSource as BindingSource).Filter = strFilter;
                // Runs only after the new filter is set, so anything it reads from the
                // BindingSource sees the filtered rows.
                RefreshDiagramData();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Фильтрация в отчетё", ELogStatus.Warning, false, true);
            }
        }

        // Rows selected when the right mouse button goes down on one of them, taken on the grid's MouseDown: Mono's grid
        // raises it before it selects on a mouse-down of any button, dropping the other selected rows (CellMouseDown comes
        // after that), and selects the row again when its current cell is set; .NET leaves the selection to the left
        // button, so the right-click's menu works on every selected row.
        private DataGridViewRow[] rowsSelectedOnRightDown = new DataGridViewRow[0];

        /// <summary>
        /// Takes a snapshot of the selection only when the right button goes down on a row that is
        /// already selected. A right press on an unselected row, a header or empty space, or a
        /// press of any other button, stores an empty array, so the click handler then restores
        /// nothing. HitTest gives RowIndex -1 outside the data rows.
        /// </summary>
        private void dgvReport_MouseDown(object sender, MouseEventArgs e)
        {
            int rowIndex = dgvReport.HitTest(e.X, e.Y).RowIndex;
            rowsSelectedOnRightDown = e.Button == MouseButtons.Right && rowIndex >= 0 && dgvReport.Rows[rowIndex].Selected
                ? dgvReport.SelectedRows.Cast<DataGridViewRow>().ToArray() : new DataGridViewRow[0];
        }

        /// <summary>
        /// A right-click on a data cell moves the current cell there, restores the saved selection
        /// and opens the row menu. A right-click on a column header (RowIndex -1) moves the current
        /// cell into that column, so the column menu's handlers, which read
        /// CurrentCell.ColumnIndex, act on the clicked column. Other clicks on a cell copy its text
        /// into ktbSelectedText.
        /// </summary>
        private void dgvReport_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Both branches index from CurrentCell, so nothing happens while the grid has no
            // current cell, for example when it has no rows.
            if (dgvReport.CurrentCell == null) return;

            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    dgvReport.CurrentCell = dgvReport[e.ColumnIndex, e.RowIndex];
                    // Setting CurrentCell can reduce the selection to one row; reselecting the
                    // saved rows lets the menu act on all of them.
                    foreach (DataGridViewRow row in rowsSelectedOnRightDown) row.Selected = true;
                    cmsMain.Show(Control.MousePosition);
                    return;
                }
                // A header click has no valid row, so the current row is kept and only the column
                // changes.
                dgvReport.CurrentCell = dgvReport[e.ColumnIndex, dgvReport.CurrentCell.RowIndex];
                kcmColumnProp.Show(Control.MousePosition);
            }
            else
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // A null cell value gives null, and assigning null to a TextBox's Text leaves
                    // it empty.
                    var cellValue = dgvReport.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
                    ktbSelectedText.Text = cellValue;
                }
            }
        }

        /// <summary>
        /// Loads the current column's colours into the pickers. isChangeColumn is false while this
        /// happens, so the SelectedColorChanged handlers return early and don't write the same
        /// colours back into the column.
        /// </summary>
        private void kcmColumnProp_Opening(object sender, CancelEventArgs e)
        {
            isChangeColumn = false;
            kcmBackColor.SelectedColor = dgvReport.Columns[dgvReport.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor;
            kcmFontColor.SelectedColor = dgvReport.Columns[dgvReport.CurrentCell.ColumnIndex].DefaultCellStyle.ForeColor;
            isChangeColumn = true;
        }

        /// <summary>
        /// The colour goes to the column's DefaultCellStyle, so it applies to every cell of the
        /// column that has no style of its own.
        /// </summary>
        private void kcmBackColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (!isChangeColumn) return;
            dgvReport.Columns[dgvReport.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = kcmBackColor.SelectedColor;
            // Mono's grid does not repaint a column when its style changes, .NET's does.
            dgvReport.InvalidateColumn(dgvReport.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// Switches alternating rows between the shared dgvStyle instance and no style.
        /// cmsOptionsGrid_Opening tests for that exact instance, so any other style object would
        /// show the item unchecked.
        /// </summary>
        private void kcmchbEnableAlternStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (!isChangeColumn) return;
            dgvReport.AlternatingRowsDefaultCellStyle = tsmiAlternativeRowColor.Checked ? dgvStyle : null;
        }

        /// <summary>
        /// Mirrors the back-colour handler for the text colour, with the same guard and repaint.
        /// </summary>
        private void kcmFontColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (!isChangeColumn) return;
            dgvReport.Columns[dgvReport.CurrentCell.ColumnIndex].DefaultCellStyle.ForeColor = kcmFontColor.SelectedColor;
            dgvReport.InvalidateColumn(dgvReport.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// For every template column marked IsTotal that also exists in the bound DataTable, adds a
        /// spacer label and then a caption label with the column's total. Template columns that are
        /// missing from the data are skipped. The bound source is cast to DataTable, so this only
        /// works when the BindingSource wraps one.
        /// </summary>
        private void BuildTotalPanel_v2()
        {
            // With no template columns there are no totals to show.
            if (template.Columns == null) return;

            var bs = (dgvReport.DataSource as BindingSource);
            // With no bound data there is nothing to total, and the DataTable cast below would
            // fail.
            if (bs.DataSource == null) return;

            foreach (ColumnsProperties item in this.template.Columns)
            {
                if (((DataTable)bs.DataSource).Columns.Contains(item.Name) && item.IsTotal)
                {
                    AddLabel(DockStyle.Top, false);
                    AddLabel(item.HeaderTextValue, CalcTotalColumn(item.Name), DockStyle.Top);
                }
            }
        }

        /// <summary>
        /// Switches the info panel between a 36-pixel strip with its header on the right and a
        /// 240-pixel column with its header on top, by resizing tlpMain column 2. The double-click
        /// handler is attached on collapse and detached on expand, so it is attached only while the
        /// panel is collapsed and double-clicking the strip expands it. SuspendLayout and
        /// ResumeLayout apply all the changes in a single layout pass.
        /// </summary>
        private void khgInfo_CollapsedChanged(object sender, EventArgs e)
        {
            tlpMain.SuspendLayout();
            if (khgInfo.Collapsed)
            {
                tlpMain.ColumnStyles[2].Width = 36;
                khgInfo.HeaderPositionPrimary = VisualOrientation.Right;
                btnInfoShow.Type = PaletteButtonSpecStyle.ArrowLeft;
                btnInfoShow.Edge = PaletteRelativeEdgeAlign.Inherit;
                khgInfo.DoubleClick += KhgInfo_DoubleClick;
            }
            else
            {
                tlpMain.ColumnStyles[2].Width = 240;
                khgInfo.HeaderPositionPrimary = VisualOrientation.Top;
                btnInfoShow.Type = PaletteButtonSpecStyle.ArrowRight;
                btnInfoShow.Edge = PaletteRelativeEdgeAlign.Far;
                khgInfo.DoubleClick -= KhgInfo_DoubleClick;
            }
            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// Same collapse behaviour for the filter panel, in tlpMain column 3. Its double-click
        /// handler is not attached or detached here.
        /// </summary>
        private void khgSelectFilter_CollapsedChanged(object sender, EventArgs e)
        {
            tlpMain.SuspendLayout();
            if (khgSelectFilter.Collapsed)
            {
                tlpMain.ColumnStyles[3].Width = 36;
                khgSelectFilter.HeaderPositionPrimary = VisualOrientation.Right;
                btnFilterShow.Type = PaletteButtonSpecStyle.ArrowLeft;
            }
            else
            {
                tlpMain.ColumnStyles[3].Width = 240;
                khgSelectFilter.HeaderPositionPrimary = VisualOrientation.Top;
                btnFilterShow.Type = PaletteButtonSpecStyle.ArrowRight;
            }
            tlpMain.ResumeLayout();
        }

        /// <summary>
        /// Attached only while the info panel is collapsed; changing Collapsed raises
        /// khgInfo_CollapsedChanged, which resizes the panel.
        /// </summary>
        private void KhgInfo_DoubleClick(object sender, EventArgs e)
        {
            khgInfo.Collapsed = !khgInfo.Collapsed;
        }

        private void khgSelectFilter_DoubleClick(object sender, EventArgs e)
        {
            // The arrow set here matches the state before the toggle; CollapsedChanged then sets
            // the arrow for the new state.
            btnFilterShow.Type = khgSelectFilter.Collapsed ? PaletteButtonSpecStyle.ArrowLeft : PaletteButtonSpecStyle.ArrowRight;
            khgSelectFilter.Collapsed = !khgSelectFilter.Collapsed;
        }

        /// <summary>
        /// Saves the filter and the grid layout each time the form closes.
        /// </summary>
        private void FReportPreview_v2_FormClosing(object sender, FormClosingEventArgs e)
        {
            SerializingFilter();
            SerializingTable();
        }

        private void cmsOptionsGrid_Opening(object sender, CancelEventArgs e)
        {
            if (dgvReport == null) return;

            // This is a reference comparison: the item is checked only when the grid holds the
            // dgvStyle instance itself.
            tsmiAlternativeRowColor.Checked = dgvReport.AlternatingRowsDefaultCellStyle == dgvStyle;
        }

        /// <summary>
        /// Opens the column-properties dialog on the saved settings for the current report type. On
        /// OK it stores the result in the same list slot, rebuilds the totals panel with a
        /// row-count label, and reapplies the table layout.
        /// </summary>
        private void tsmiOptionsGrid_Click(object sender, EventArgs e)
        {
            if (dgvReport == null) return;

            /// Сериализуем данные таблицы,
            /// в случае если пользователь удалил колонки а потом их вернул.
            SerializingTable();

            // If no entry matches, FirstOrDefault gives null and IndexOf(null) gives -1, which
            // becomes a null report below. The index is kept so the edited settings can be written
            // back into the same slot.
            int indexType = serData.FormReportPreview_v2.ListReportType.IndexOf(serData.FormReportPreview_v2.ListReportType.FirstOrDefault(x => x.UseReportType == CurrentTypeReport));

            TypeReport curReport = indexType == -1 ? null : serData.FormReportPreview_v2.ListReportType[indexType];

            if (curReport == null) return;

            FColumnProperties frmColumnProp = new FColumnProperties(curReport.FormReportPreview);

            if (frmColumnProp.ShowDialog() != DialogResult.OK) return;

            serData.FormReportPreview_v2.ListReportType[indexType].FormReportPreview = frmColumnProp.FormReportPreview;

            // The panel is emptied first; otherwise the rebuilt labels would be added next to the
            // old ones.
            pTotal.Controls.Clear();
            BuildTotalPanel_v2();
            AddLabel(DockStyle.Top, false);
            // bsReport.Count counts the rows after filtering, so the label shows the visible row
            // count under the name lblRowCount.
            AddLabel(Lang.Строк, bsReport.Count, DockStyle.Top, "lblRowCount");
            DeserializingTable();
        }

        /// <summary>
        /// Writes the whole bound DataTable to XML, including rows that the current filter hides.
        /// FilterIndex 1 preselects the first file type in sfdExport's filter list.
        /// </summary>
        private void tsmiExportXML_Click(object sender, EventArgs e)
        {
            try
            {
                sfdExport.FilterIndex = 1;
                if (sfdExport.ShowDialog() != DialogResult.OK) return;

                ((DataTable)bsReport.DataSource).WriteXml(sfdExport.FileName);

                AppLogs.MessageLog("Отчет успешно экспортирован.", ELogStatus.Warning, true);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Возникла проблема при формировании экспорта. Пожалуйста обратитесь к специалисту.", ELogStatus.Critical, true, true);
            }
        }

        /// <summary>
        /// Exports the whole bound DataTable as UTF-8 CSV through DataExport.ToCsv. No file is
        /// written when ToCsv returns null.
        /// </summary>
        private void tsmiExportCSV_Click(object sender, EventArgs e)
        {
            try
            {
                sfdExport.FilterIndex = 2;
                if (sfdExport.ShowDialog() != DialogResult.OK) return;

                string data;
                data = DataExport.ToCsv(((DataTable)bsReport.DataSource), false);
                if (data != null)
                {
                    File.WriteAllText(sfdExport.FileName, data, Encoding.UTF8);
                }

                AppLogs.MessageLog("Отчет успешно экспортирован.", ELogStatus.Warning, true);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Возникла проблема при формировании экспорта. Пожалуйста обратитесь к специалисту.", ELogStatus.Critical, true, true);
            }
        }

        /// <summary>
        /// Builds one worksheet from the bound DataTable. Row 1 holds the headers of visible grid
        /// columns, and each later row holds one data row in the grid's sort order, packed to the
        /// left so hidden columns leave no gaps. Visibility is looked up by position: DataTable
        /// column i is paired with grid column i. The workbook is built before the save dialog
        /// opens, and cancelling the dialog discards it.
        /// </summary>
        private void tsmiExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                using (XLWorkbook wb = new XLWorkbook())
                {
                    IXLWorksheet ws = wb.Worksheets.Add("Sample Sheet");

                    DataTable dt = (DataTable)bsReport.DataSource;
                    dt = ((dgvReport.DataSource as BindingSource).DataSource as DataTable);
                    // ClosedXML cells are 1-based, so the first header goes into column 1.
                    int currentColumnIndex = 1;


                    for (int i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        if (dgvReport.Columns[i].Visible)
                        {
                            ws.Cell(1, currentColumnIndex).Value = dgvReport.Columns[i].HeaderText;
                            currentColumnIndex++;
                        }
                    }

                    //Take a copy of the dataTable
                    string sortField = dgvReport.SortedColumn != null ? dgvReport.SortedColumn.Name : string.Empty;
                    // Only the grid's sorted column is reapplied. A new DataView has no RowFilter,
                    // so every row of the table is exported whatever the search and column filters
                    // are.
                    var sortDirection = dgvReport.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                    DataView dataView = new DataView(dt);
                    if (!string.IsNullOrEmpty(sortField))
                    {
                        dataView.Sort = sortField + (sortDirection == ListSortDirection.Descending ? " DESC" : " ASC");
                    }
                    // ToTable copies the rows in the view's sorted order, so row i of dtCopy is
                    // the i-th row in that order.
                    DataTable dtCopy = dataView.ToTable();

                    //Insert into new Worksheet the rows
                    for (int i = 0; i <= dtCopy.Rows.Count - 1; i++)
                    {
                        // Each data row starts again at column 1, and data row i goes to sheet row
                        // i + 2, below the header row.
                        currentColumnIndex = 1;

                        for (int j = 0; j <= dtCopy.Columns.Count - 1; j++)
                        {
                            if (dgvReport.Columns[j].Visible)
                            {
                                var valueSplit = dtCopy.Rows[i][j].ToString();
                                // Values shorter than 8 characters that parse as decimal in the
                                // current culture are stored as numbers rounded to 3 decimals; for
                                // example, the 7-character value 1234567 becomes the number
                                // 1234567.
                                if (valueSplit.Length < 8 && decimal.TryParse(valueSplit, out decimal value1))
                                {
                                    ws.Cell(i + 2, currentColumnIndex).SetDataType(XLDataType.Number);
                                    ws.Cell(i + 2, currentColumnIndex).SetValue(Math.Round(value1, 3));
                                }
                                else if (DateTime.TryParse(valueSplit, out var dtvalue))
                                {
                                    // Dates before 1 January 1900 are kept as text, since Excel's
                                    // date system starts on that date.
                                    if (dtvalue >= Convert.ToDateTime("01.01.1900"))
                                    {
                                        ws.Cell(i + 2, currentColumnIndex).SetDataType(XLDataType.DateTime);
                                        ws.Cell(i + 2, currentColumnIndex).SetValue(dtvalue);
                                    }
                                    else
                                    {
                                        ws.Cell(i + 2, currentColumnIndex).SetDataType(XLDataType.Text);
                                        ws.Cell(i + 2, currentColumnIndex).SetValue(valueSplit);
                                    }
                                }
                                else
                                {
                                    // Longer values become numbers only if they parse as decimal
                                    // and contain a comma or a point, so long digit-only strings
                                    // stay text. A value of exactly 8 characters that is not a
                                    // date ends up as text.
                                    if (valueSplit.Length > 8 && decimal.TryParse(valueSplit, out var value) && (valueSplit.Contains(",") || valueSplit.Contains(".")))
                                    {
                                        ws.Cell(i + 2, currentColumnIndex).SetDataType(XLDataType.Number);
                                        ws.Cell(i + 2, currentColumnIndex).SetValue(Math.Round(value, 3));
                                    }
                                    else
                                    {
                                        ws.Cell(i + 2, currentColumnIndex).SetDataType(XLDataType.Text);
                                        ws.Cell(i + 2, currentColumnIndex).SetValue(valueSplit);
                                    }
                                }
                                currentColumnIndex++;
                            }
                        }
                    }

                    sfdExport.FilterIndex = 3;
                    // Returning inside the using block disposes the workbook without saving it.
                    if (sfdExport.ShowDialog() != DialogResult.OK) return;

                    wb.SaveAs(sfdExport.FileName);

                    AppLogs.MessageLog("Отчет успешно экспортирован.", ELogStatus.Warning, true);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Возникла проблема при сохранении отчета. Обратитесь к специалисту.", ELogStatus.Critical, true, true);
            }
        }

        /// <summary>
        /// Prints a price tag for the good in the current row. It reloads goods for the BASIC price
        /// group and finds the good by GoodID. When the row names an attribute, the good's
        /// attribute list is replaced with only that attribute, whose PriceOut is taken from its
        /// BASIC price. tsmiShowPreview's state is passed inverted as the third argument.
        /// </summary>
        private void tsmiLabelPricePrint_Click(object sender, EventArgs e)
        {
            // Current is null when the filtered view has no rows.
            var curRow = (DataRowView)bsReport.Current;
            if (curRow == null)
            {
                AppLogs.ShowInfo(Lang.НетВыбранныхДанныхДляПечати);
                return;
            }

            // A missing AttributeID or GoodID column, or an empty value in it, reads as 0. Without
            // a good there is nothing to print.
            int attributeId = curRow.Row.Table.Columns.Contains("AttributeID") && curRow["AttributeID"] != DBNull.Value ? (int)curRow["AttributeID"] : 0;

            int goodId = curRow.Row.Table.Columns.Contains("GoodID") && curRow["GoodID"] != DBNull.Value ? (int)curRow["GoodID"] : 0;

            if(goodId == 0)
            {
                AppLogs.ShowInfo("Данный элемент невозможно сформировать для печати");
                return;
            }

            // The goods are loaded just before the lookup, so the search runs against the list
            // loaded for the BASIC price group.
            TeltaRexData.LoadGoods((int)GroupPrice.BASIC);

            Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == goodId);

            if (attributeId > 0)
            {
                GoodAttribute_v3 attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == attributeId && a.GoodID == goodId);
                attribute.PriceOut = attribute.Prices.FirstOrDefault(x => x.PriceGroupID == (int)GroupPrice.BASIC).Price;
                // The list is replaced rather than added to, so only the row's attribute reaches
                // the tag.
                good.Attributes = new List<GoodAttribute_v3>();
                good.Attributes.Add(attribute);
            }


            Reporting.PrintCurrentLabel(new PrintData()
            {
                Goods = { good },
            }, "#PriceTagDefault", !tsmiShowPreview.Checked, attributeId);
        }

        /// <summary>
        /// Works like the price-tag print but uses the #LabelDefault template. Here the attribute
        /// is added to the good's existing Attributes list, and PriceOut is not set.
        /// </summary>
        private void tsmiLabelPrint_Click(object sender, EventArgs e)
        {
            var curRow = (DataRowView)bsReport.Current;
            if (curRow == null)
            {
                AppLogs.ShowInfo(Lang.НетВыбранныхДанныхДляПечати);
                return;
            }

            int attributeId = curRow.Row.Table.Columns.Contains("AttributeID") && curRow["AttributeID"] != DBNull.Value ? (int)curRow["AttributeID"] : 0;

            int goodId = curRow.Row.Table.Columns.Contains("GoodID") && curRow["GoodID"] != DBNull.Value ? (int)curRow["GoodID"] : 0;

            if (goodId == 0)
            {
                AppLogs.ShowInfo("Данный элемент невозможно сформировать для печати");
                return;
            }


            TeltaRexData.LoadGoods((int)GroupPrice.BASIC);

            Good_v3 good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == goodId);

            if (attributeId > 0)
            {
                GoodAttribute_v3 attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == attributeId && a.GoodID == goodId);
                good.Attributes.Add(attribute);
            }

            Reporting.PrintCurrentLabel(new PrintData()
            {
                Goods = { good },
            }, "#LabelDefault", !tsmiShowPreview.Checked, attributeId);
        }

        /// <summary>
        /// Builds a printable table from the grid as it is shown: the filtered and sorted rows, the
        /// visible columns in display order named by their header text, and a final totals row
        /// taken from dtSumColumn. Column widths in pixels, at least 1, are passed as a semicolon
        /// list in the same order, for example 120;80;200.
        /// </summary>
        private void tsmiTablePrint_Click(object sender, EventArgs e)
        {
            // The BindingSource's List is a DataView here, so ToTable keeps the current filter and
            // sort.
            var data = ((DataView)(dgvReport.DataSource as BindingSource).List).ToTable();

            //собираем только видимые колонки
            var dt = new DataTable("Report");

            List<int> listWidths = new List<int>();

            foreach (DataGridViewColumn column in dgvReport.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (!column.Visible)
                    continue;

                // The header text becomes the DataTable column name, so a repeated header gets no
                // column of its own, and its width is skipped to keep the widths aligned with the
                // columns.
                if (dt.Columns.Contains(column.HeaderText))
                    continue;
                else
                {
                    dt.Columns.Add(column.HeaderText, data.Columns[column.Name].DataType);
                    listWidths.Add(Math.Max(column.Width, 1));
                }
            }

            foreach (DataRow row in data.Rows)
            {
                DataRow dataRow = dt.NewRow();
                foreach (DataGridViewColumn column in dgvReport.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                {
                    if (!column.Visible)
                        continue;
                    dataRow[column.HeaderText] = row[column.Name];
                }
                dt.Rows.Add(dataRow);
            }

            //добавление строки с суммой по всем страницам
            DataRow drSumDataRow = dt.NewRow();

            // dtSumColumn's column names are matched against header text, so sums for columns that
            // aren't shown are dropped. Only its first row is read, so that table must hold at
            // least one row.
            foreach (DataColumn column in dtSumColumn.Columns)
            {
                if (dt.Columns.Contains(column.ColumnName))
                    drSumDataRow[column.ColumnName] = dtSumColumn.Rows[0][column];
            }

            dt.Rows.Add(drSumDataRow);

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            string widths = listWidths.Count > 0 ? string.Join(";", listWidths) : string.Empty;

            // isLandScape is passed by reference, so the call can change the form's orientation
            // field.
            Reporting.PreviewReports(ds, this.Text, ref isLandScape, objName, columnWidths: widths);
        }

        /// <summary>
        /// Shows only those row-menu items whose ID column is in the grid, so each action has a
        /// value to read. The operation items need all five document columns together. The
        /// attribute item is also hidden when CurrentSettings_v2.IsSecondHand is set.
        /// </summary>
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            tsmiOpenGood.Visible = dgvReport.Columns.Contains("GoodID");
            tsmiOpenAttribute.Visible = !CurrentSettings_v2.IsSecondHand && dgvReport.Columns.Contains("AttributeID");
            tsmiOpenPartner.Visible = dgvReport.Columns.Contains("PartnerID");
            tsmiOpenObjects.Visible = dgvReport.Columns.Contains("ObjectID");
            tsmiOpenOrganizations.Visible = dgvReport.Columns.Contains("OrganizationID");
            tsmiOpenUser.Visible = dgvReport.Columns.Contains("UserID");
            tsmiCreateOperations.Visible = dgvReport.Columns.Contains("GoodID");

            if (dgvReport.Columns.Contains("MachineName") &&
                dgvReport.Columns.Contains("DocPrefix") &&
                dgvReport.Columns.Contains("DocNumber") &&
                dgvReport.Columns.Contains("OperType") &&
                dgvReport.Columns.Contains("ObjectID"))
            {
                tsmiLine1.Visible = true;
                tsmiOpenOperation.Visible = true;
                tsmiCreateDocCopy.Visible = true;
            }
            else
            {
                tsmiLine1.Visible = false;
                tsmiOpenOperation.Visible = false;
                tsmiCreateDocCopy.Visible = false;
            }
        }

        private void tsmiOpenGood_Click(object sender, EventArgs e)
        {
            OpenGood();
        }

        private void tsmiOpenPartner_Click(object sender, EventArgs e)
        {
            OpenPartner();
        }

        private void tsmiOpenObjects_Click(object sender, EventArgs e)
        {
            OpenObject();
        }

        private void tsmiOpenOrganizations_Click(object sender, EventArgs e)
        {
            OpenOrganization();
        }

        private void tsmiOpenUser_Click(object sender, EventArgs e)
        {
            OpenUser();
        }

        /// <summary>
        /// Opens the current row's partner in a read-only edit form, after checking the column and
        /// the tsmiPartners permission. Partners are reloaded and then matched on the PartnerID of
        /// bsReport.Current. BeginEdit is paired with CancelEdit when the dialog doesn't return OK,
        /// and with EndEdit when it does.
        /// </summary>
        private void OpenPartner()
        {
            if (!dgvReport.Columns.Contains("PartnerID")) return;

            if (!Configuration_v2.GetBool("tsmiPartners"))
            {
                AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Critical, true);
                return;
            }

            Partner_v3.GetAll();
            // Convert.ToInt32 lets the ID column be of any numeric type, not only int.
            var partner = TeltaRexData.Partners.FirstOrDefault(o => o.ID == Convert.ToInt32((bsReport.Current as DataRowView)["PartnerID"]));
            if (partner == null) return;

            partner.BeginEdit();
            using (FPartnersEdit frmPartner = new FPartnersEdit(partner, TypesChanges.ReadyOnly))
            {
                if (frmPartner.ShowDialog(this) != DialogResult.OK)
                {
                    partner.CancelEdit();
                    return;
                }
                partner.EndEdit();
            }
        }

        /// <summary>
        /// Same flow as OpenPartner for the current row's ObjectID, gated by the tsmiObjects
        /// permission.
        /// </summary>
        private void OpenObject()
        {
            if (!dgvReport.Columns.Contains("ObjectID")) return;

            if (!Configuration_v2.GetBool("tsmiObjects"))
            {
                AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Critical, true);
                return;
            }

            Object_v3.GetObjects();
            var obj = TeltaRexData.Objects.FirstOrDefault(o => o.ID == Convert.ToInt32((bsReport.Current as DataRowView)["ObjectID"]));
            if (obj == null) return;

            obj.BeginEdit();
            using (FObjectsEdit frmObject = new FObjectsEdit(obj, TypesChanges.ReadyOnly))
            {
                if (frmObject.ShowDialog(this) != DialogResult.OK)
                {
                    obj.CancelEdit();
                    return;
                }
                obj.EndEdit();
            }
        }

        /// <summary>
        /// Same flow as OpenPartner for the current row's OrganizationID, gated by the
        /// tsmiOrganizations permission.
        /// </summary>
        private void OpenOrganization()
        {
            if (!dgvReport.Columns.Contains("OrganizationID")) return;

            if (!Configuration_v2.GetBool("tsmiOrganizations"))
            {
                AppLogs.MessageLog(Lang.УВашегоПользователяНедостаточноПравДляЭтойОперации, ELogStatus.Critical, true);
                return;
            }

            Organization_v3.GetOrganizations();
            var organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == Convert.ToInt32((bsReport.Current as DataRowView)["OrganizationID"]));
            if (organization == null) return;

            organization.BeginEdit();
            using (FOrganizationsEdit frmOrg = new FOrganizationsEdit(organization, TypesChanges.ReadyOnly))
            {
                if (frmOrg.ShowDialog(this) != DialogResult.OK)
                {
                    organization.CancelEdit();
                    return;
                }
                organization.EndEdit();
            }
        }
    }
}
