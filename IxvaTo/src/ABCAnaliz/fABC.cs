/*
 * Runs the ABC-XYZ sales report and shows it as a grid, two ring charts and an optional Excel
 * file. The generate button (btnApply_Click) sends the date range, the chosen goods groups and
 * objects (IDs held as strings in goodsGroups and objects) and the stock mode to the query. The
 * result is stored in salesData. The grid binds to that list, both charts group it by ABC letter,
 * and the export reads the same rows back. The XYZ checkbox only shows or hides two columns, and
 * its state is kept in a small file between runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Krypton.Toolkit;

using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Components;

namespace IxvaTo.ABCAnaliz {
    public partial class fABC : ThemeForm {

        /// <summary>
        /// Каждая буква в своём цвете, чтобы глазом схватывалась.
        /// </summary>
        private static readonly Color AbcA = Color.FromArgb(255, 154, 60);
        private static readonly Color AbcB = Color.FromArgb(176, 196, 176);
        private static readonly Color AbcC = Color.FromArgb(226, 226, 226);

        /// <summary>
        /// На оранжевом и остальных тяжёлых заливках подпись - почти чёрная, для контраста.
        /// </summary>
        private static readonly Color AbcText = Color.FromArgb(32, 32, 32);

        /// <summary>
        /// Result of the last run. It stays null until the first generate click. The grid, the
        /// charts, row painting and the export all read from it.
        /// </summary>
        private TeltaRexBindingList<ABCAnaliz> salesData;

        public fABC ( ) {
            InitializeComponent();
            // Index 0 means "do not show current quantities", so the stock column starts hidden.
            // Indexes 1 and 2 request stock at the period end or stock today.
            cbRealQuantity.SelectedIndex = 0;

            // The saved flag is applied before the handler is attached. Otherwise loading it would
            // fire the handler and write the same value straight back to the file.
            chkShowXyz.Checked = LoadShowXyz();
            // Called directly because setting Checked above raised no handler yet.
            ApplyXyzChrome();
            chkShowXyz.CheckedChanged += chkShowXyz_CheckedChanged;
        }

        /// <summary>
        /// Колонки XYZ и разброса показываются по флажку.
        /// </summary>
        private void ApplyXyzChrome ( ) {
            // The pair column and the scatter column both follow this one flag. No query is
            // re-run, so the data already bound simply appears or hides.
            bool show = chkShowXyz.Checked;

            dgvReport.Columns["XyzPair"].Visible = show;
            dgvReport.Columns["Scatter"].Visible = show;
        }

        private void chkShowXyz_CheckedChanged ( object sender, EventArgs e ) {
            // Column visibility changes first, then the choice is saved. A failed save is only
            // logged, so the display still updates.
            ApplyXyzChrome();
            SaveShowXyz(chkShowXyz.Checked);
        }

        private void kbHelp_Click ( object sender, EventArgs e ) {
            LormeVan.UI.MessageExtra.Show_ExpandText(this, "Справка",
                "ABC - это вклад в продажи. XYZ - повторяется ли он от недели к неделе.",
                "A даёт основную долю, B среднюю, C малую. Доля считается отдельно по количеству и по выручке." + "\n" + "\n" +
                "X - недели отличаются не больше чем на 10%. Y - не больше чем на 25%. Z - сильнее." + "\n" + "\n" +
                "В колонке XYZ первая буква по выручке, вторая по количеству. Зелёная ячейка - ровно, жёлтая - плавает, красноватая - то есть, то нет.",
                string.Empty,
                "Подробнее",
                "Для примера. Молоко каждую неделю примерно одно и то же, и в выручке оно заметно. Это AX." + "\n" +
                "Шоколад в обычную неделю тихий, перед праздником его разбирают, денег при этом много. Это AZ." + "\n" +
                "Редкая специя то попадает в чек, то нет, и денег почти не приносит. Это CZ." + "\n" + "\n" +
                "Неделя считается с понедельника по воскресенье. В XYZ попадает только неделя, которая целиком легла в выбранные даты. Обрезанные дни в начале и в конце на эту букву не влияют. На количество и выручку они влияют по-прежнему." + "\n" + "\n" +
                "Если таких недель меньше четырёх, колонки XYZ пустые. Буквы A, B и C при этом есть." + "\n" + "\n" +
                "Неделя без продаж тоже считается: для товара это ноль. Иначе одна редкая продажа выглядела бы ровной." + "\n" + "\n" +
                "Галочка \"Отобразить XYZ\" только показывает колонки. Другой период считается кнопкой \"Сформировать\".",
                false);
        }

        /// <summary>
        /// Флажок хранится в файле, чтобы пережить перезапуск.
        /// </summary>
        private static string XyzFlagPath => System.IO.Path.Combine(Paths.PathDataApp, "AbcShowXyz.txt");

        /// <summary>
        /// The flag counts as on only when the file exists and its trimmed text is exactly "1". A
        /// missing file, any other content or a read error all give false.
        /// </summary>
        private static bool LoadShowXyz ( ) {
            try {
                return System.IO.File.Exists(XyzFlagPath) && System.IO.File.ReadAllText(XyzFlagPath).Trim() == "1";
            } catch ( Exception ex ) {
                AppLogs.MessageLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes "1" or "0", which LoadShowXyz reads back. Errors are logged and swallowed, so
        /// toggling the checkbox never throws.
        /// </summary>
        private static void SaveShowXyz ( bool show ) {
            try {
                Paths.CheckPath(Paths.PathDataApp);
                System.IO.File.WriteAllText(XyzFlagPath, show ? "1" : "0");
            } catch ( Exception ex ) {
                AppLogs.MessageLog(ex);
            }
        }
		
		private void btnApply_Click ( object sender, EventArgs e ) {
			DateTime dateStart;
            DateTime dateEnd;
			
			// The time of day is dropped from both pickers. The end moves to midnight after the
			// chosen day, so 31 May becomes 1 June 00:00 and the whole last day lies before it.
			dateStart   = dtpDateStart.Value.Date;
			dateEnd     = dtpDateEnd.Value.Date.AddDays(1);
			
			// The tick state of each picker travels alongside its date. The combo index (0, 1 or
			// 2) selects the stock mode. Empty goodsGroups or objects strings mean nothing was
			// picked in that filter.
			salesData   = SreviceReportQueryManager.GetDataABC(dtpDateStart.Checked, dateStart, dtpDateEnd.Checked, dateEnd, objects, goodsGroups, cbRealQuantity.SelectedIndex);
			
			// With auto-generation off, only the designer's columns show, each bound through its
			// DataPropertyName.
			dgvReport.AutoGenerateColumns   = false;
			// The grid is bound even for an empty or null result, so rows from the previous run
			// disappear.
			dgvReport.DataSource            = salesData;

			ApplyRealQuantityColumn();

			// The charts read salesData.FirstOrDefault() for their totals. Returning here ensures
			// they are only built when at least one row exists.
			if ( salesData == null || !salesData.Any() ) {
				ClearCharts();
				return;
			}
			
			GetChartPriceOut();
			GetChartQuantity();
		}

        /// <summary>
        /// Колонка остатков видна, только если остатки выбраны.
        /// </summary>
        private void ApplyRealQuantityColumn ( ) {
            // Ties the stock column to the combo. Any index other than 0 shows it.
            dgvReport.Columns["colRealQuantity"].Visible = cbRealQuantity.SelectedIndex != 0;
        }

        /// <summary>
        /// Removes the series and titles, leaving the charts blank after an empty result instead of
        /// showing old slices.
        /// </summary>
        private void ClearCharts ( ) {
            chartQuantity.Series.Clear();
            chartQuantity.Titles.Clear();
            chartTotal.Series.Clear();
            chartTotal.Titles.Clear();
        }
		
		private void GetChartQuantity() {
            // Groups rows by quantity letter and sums their fractional shares, scaled to percent.
            // For example, A rows with 0.5 and 0.3 give a slice of 80. The descending string sort
            // puts C, B, A in that order.
            var salesGroupedByPm = salesData.GroupBy(sale => sale.AbcQuantity)
                .Select(group => new
                {
                    Category = group.Key,
                    ItemCount = group.Count(),
                    TotalPercent = group.Sum(sale => sale.PercentFromSalesQuantity) * 100,
                    TotalPriceOut = group.Sum(x => x.SalesQuantity)
                })
                .OrderByDescending(item => item.Category);

            // The series is rebuilt on every run, which replaces the designer's Pie series with a
            // doughnut.
            chartQuantity.Series.Clear();

            chartQuantity.Series.Add("ABC Analysis");
            chartQuantity.Series["ABC Analysis"].ChartType = SeriesChartType.Doughnut;

            foreach (var item in salesGroupedByPm) {
                // Groups whose shares add up to zero are skipped, so no empty slice or zero legend
                // entry appears.
                if (item.TotalPercent == 0) {
                    continue;
                }

                chartQuantity.Series["ABC Analysis"].Points.AddXY(item.Category, item.TotalPercent);

                var dataPoint = chartQuantity.Series["ABC Analysis"].Points.Last();
                dataPoint.IsValueShownAsLabel = false;
                // The legend carries the label, for example "A  80%", because the slice labels are
                // disabled further down. N0 rounds 79.6 up to 80.
                dataPoint.LegendText = string.Format("{0}  {1:N0}%", item.Category, item.TotalPercent);
                // Uses the same palette as the grid cells, so a letter has one colour everywhere.
                dataPoint.Color = AbcColor(item.Category);
            }

            chartQuantity.Titles.Clear();

            chartQuantity.Titles.Add("По проданным количествам");
            // The overall total is read from the first row, which assumes every row carries the
            // same AllSalesQuantity. Only non-empty data reaches this line.
            chartQuantity.Titles.Add(string.Format("Всего продано: {0:N3}", salesData.FirstOrDefault().AllSalesQuantity));

            // Only the main title gets the custom font and dark text. The total line keeps the
            // chart defaults.
            chartQuantity.Titles[0].Font = new Font("Segoe UI", 11, FontStyle.Regular);
            chartQuantity.Titles[0].ForeColor = AbcText;

            chartQuantity.Series["ABC Analysis"]["PieLabelStyle"] = "Disabled";

            chartQuantity.Legends[0].Docking = Docking.Bottom;
            chartQuantity.Legends[0].LegendStyle = LegendStyle.Row;
            chartQuantity.Legends[0].Font = new Font("Segoe UI", 8.25f);

            chartQuantity.ChartAreas[0].Area3DStyle.Enable3D = false;
            chartQuantity.BorderSkin.SkinStyle = BorderSkinStyle.None;
        }

        private void GetChartPriceOut ( ) {
            // Mirrors GetChartQuantity, but groups by the revenue letter and revenue share. The
            // chart is a plain pie instead of a doughnut.
            var salesGroupedByPm = salesData.GroupBy(sale => sale.AbcSalesPriceOut)
                .Select(group => new
                {
                    Category = group.Key,
                    ItemCount = group.Count(),
                    TotalPercent = group.Sum(sale => sale.PercentFromSalesPriceOut) * 100,
                    TotalPriceOut = group.Sum(x => x.SalesPriceOut)
                })
                .OrderByDescending(item => item.Category);

            chartTotal.Series.Clear();

            chartTotal.Series.Add("ABC Analysis");
            chartTotal.Series["ABC Analysis"].ChartType = SeriesChartType.Pie;

            foreach (var item in salesGroupedByPm) {
                // As in the quantity chart, revenue groups that sum to zero are left out.
                if (item.TotalPercent == 0) {
                    continue;
                }

                chartTotal.Series["ABC Analysis"].Points.AddXY(item.Category, item.TotalPercent);

                var dataPoint = chartTotal.Series["ABC Analysis"].Points.Last();
                dataPoint.IsValueShownAsLabel = false;
                dataPoint.LegendText = string.Format("{0}  {1:N0}%", item.Category, item.TotalPercent);
                dataPoint.Color = AbcColor(item.Category);
            }

            chartTotal.Titles.Clear();
			
			chartTotal.Titles.Add("По сумме выручки");
            // Takes the revenue total from the first row, with two decimals instead of three.
            chartTotal.Titles.Add(string.Format("Всего продано: {0:N2}", salesData.FirstOrDefault().AllSalesPriceOut));
			
			chartTotal.Titles[0].Font = new Font("Segoe UI", 11, FontStyle.Regular);
			chartTotal.Titles[0].ForeColor = AbcText;

            chartTotal.Series["ABC Analysis"]["PieLabelStyle"] = "Disabled";

            chartTotal.Legends[0].Docking = Docking.Bottom;
            chartTotal.Legends[0].LegendStyle = LegendStyle.Row;
            chartTotal.Legends[0].Font = new Font("Segoe UI", 8.25f);

            chartTotal.ChartAreas[0].Area3DStyle.Enable3D = false;
            chartTotal.BorderSkin.SkinStyle = BorderSkinStyle.None;
		}

        /// <summary>
        /// Anything other than "A" or "B", including null or an unexpected letter, gets the C
        /// colour.
        /// </summary>
        private static Color AbcColor ( string letter ) {
            switch ( letter ) {
                case "A": return AbcA;
                case "B": return AbcB;
                default: return AbcC;
            }
        }

        /// <summary>
        /// An empty letter resets both colours to Color.Empty. The cell then falls back to the grid
        /// defaults, including the wheat alternating rows.
        /// </summary>
        private static void PaintAbc ( DataGridViewCell cell, string letter ) {
            if ( string.IsNullOrEmpty(letter) ) {
                cell.Style.BackColor = Color.Empty;
                cell.Style.ForeColor = Color.Empty;
                return;
            }

            cell.Style.BackColor = AbcColor(letter);
            cell.Style.ForeColor = AbcText;
        }

        private void dgvReport_RowPostPaint ( object sender, DataGridViewRowPostPaintEventArgs e ) {
            // Reads the bound object directly, not the cell text. The row index must match the
            // list index in DataSource.
            ABCAnaliz row = (ABCAnaliz)((IBindingList)dgvReport.DataSource)[e.RowIndex];

            PaintAbc(dgvReport.Rows[e.RowIndex].Cells["AbcQuantity"], row.AbcQuantity);
            PaintAbc(dgvReport.Rows[e.RowIndex].Cells["AbcSalesPriceOut"], row.AbcSalesPriceOut);

            DataGridViewCell pairCell = dgvReport.Rows[e.RowIndex].Cells["XyzPair"];
            string pair = row.XyzPair;

            if ( string.IsNullOrEmpty(pair) ) {
                pairCell.Style.BackColor = Color.Empty;
                pairCell.Style.ForeColor = Color.Empty;
                return;
            }

            // Only the last letter of the pair sets the colour. According to the help text, that
            // letter is the quantity-based one. A pair like "AZ" therefore turns the cell reddish.
            switch ( pair[pair.Length - 1] ) {
                case 'X':
                    pairCell.Style.BackColor = Color.FromArgb(198, 224, 180);
                    break;
                case 'Y':
                    pairCell.Style.BackColor = Color.FromArgb(255, 224, 130);
                    break;
                case 'Z':
                    pairCell.Style.BackColor = Color.FromArgb(255, 196, 190);
                    break;
                default:
                    pairCell.Style.BackColor = Color.Empty;
                    break;
            }

            // Black text is set only for recognised or unrecognised non-empty pairs. Empty pairs
            // returned earlier with colours reset.
            pairCell.Style.ForeColor = Color.Black;
        }

        /// <summary>
        /// Group IDs returned by the dictionary dialog. They are handed to the query as is, and an
        /// empty string means no group filter.
        /// </summary>
        string goodsGroups = string.Empty;
		private void bsaGoodsGroups_Click ( object sender, EventArgs e ) {
            // The current IDs are passed in, so the dialog can open with the existing selection.
            using ( FDictionaryGroups fDictionary = new FDictionaryGroups(ECodeDataType.Goods, goodsGroups) ) {
                if ( fDictionary.ShowDialog() != DialogResult.OK ) {
                    return;
                }

                // The ID string drives the query, and the names are only shown in the read-only
                // box. Cancelling leaves both unchanged.
                goodsGroups = fDictionary.GroupsID;
                ktbGoodsGroups.Text = fDictionary.GroupsName;
            }
		}

		private void bsaRemoveGoodsGroups_Click ( object sender, EventArgs e ) {
			goodsGroups = string.Empty;
			ktbGoodsGroups.Text = "";
		}

        /// <summary>
        /// Comma-joined IDs of the selected objects, for example "3,7". An empty string means no
        /// object filter.
        /// </summary>
        string objects = string.Empty;
		private void bsaObject_Click ( object sender, EventArgs e ) {
			LormeVan.BusinesLogic.Object_v3.GetObjects();

            using ( FDictionary fDictionary = new FDictionary(string.Empty, string.Empty) ) {
                fDictionary.TypeData = (int)ECodeDataType.Objects;
                fDictionary.TypeChange = (int)TypesChanges.multiply;

                if ( fDictionary.ShowDialog(this) != DialogResult.OK ) {
                    return;
                }

                // IDs and display names are joined in the same order. The text box and the filter
                // therefore list the same objects.
                objects = string.Join(",", fDictionary.selectedItems.Select(o => o.ID));
                ktbObject.Text = string.Join(",", fDictionary.selectedItems.Select(o => o.DisplayName));
            }
		}

		private void bsaRemoveObjects_Click ( object sender, EventArgs e ) {
			objects = string.Empty;
			ktbObject.Text = "";
		}

        /// <summary>
        /// Значение пишется в ячейку со своим типом, чтобы Excel видел числа, а не строки.
        /// </summary>
        private static void WriteExcelCell ( ClosedXML.Excel.IXLCell cell, object value, string format ) {
            // Typed assignment keeps numbers and dates numeric in Excel. Any other type, such as a
            // nullable wrapper or enum, is written as its string form.
            switch ( value ) {
                case string text:     cell.Value = text; break;
                case decimal dec:     cell.Value = dec;  break;
                case double dbl:      cell.Value = dbl;  break;
                case float flt:       cell.Value = flt;  break;
                case int num:         cell.Value = num;  break;
                case long lng:        cell.Value = lng;  break;
                case bool flag:       cell.Value = flag; break;
                case DateTime stamp:  cell.Value = stamp; break;
                default:              cell.Value = Convert.ToString(value); break;
            }

            // Only the percent grid formats have an Excel equivalent here. A share of 0.1234 with
            // "P2" displays as 12.34%, while N2 and N3 columns keep Excel's general format.
            if ( format == "P1" ) {
                cell.Style.NumberFormat.Format = "0.0%";
            } else if ( format == "P2" ) {
                cell.Style.NumberFormat.Format = "0.00%";
            }
        }

        private void tsbImportExcel_Click ( object sender, EventArgs e ) {
            try {
                // Without a run, or with an empty result, the click does nothing and no dialog
                // appears.
                if ( salesData == null || !salesData.Any() ) {
                    return;
                }

                using ( var workbook = new ClosedXML.Excel.XLWorkbook() ) {
                    var worksheet = workbook.Worksheets.Add("Sheet1");

                    // Exports only the columns visible right now, in the order shown on screen.
                    // Hidden XYZ or stock columns are left out of the file.
                    var columnsToExport = dgvReport.Columns.Cast<DataGridViewColumn>()
                        .Where(column => column.Visible)
                        .OrderBy(column => column.DisplayIndex)
                        .ToList();

                    for ( int col = 0; col < columnsToExport.Count; col++ ) {
                        worksheet.Cell(1, col + 1).Value = columnsToExport[col].HeaderText;
                    }

                    int row = 2;
                    foreach ( var sale in salesData ) {
                        for ( int col = 0; col < columnsToExport.Count; col++ ) {
                            // Values come from salesData through reflection on each column's
                            // DataPropertyName, not from the grid cells. A missing property or a
                            // null value leaves the cell blank.
                            var property = typeof(ABCAnaliz).GetProperty(columnsToExport[col].DataPropertyName);
                            if ( property != null ) {
                                var value = property.GetValue(sale);
                                if ( value != null ) {
                                    WriteExcelCell(worksheet.Cell(row, col + 1), value, columnsToExport[col].DefaultCellStyle.Format);
                                }
                            }
                        }
                        row++;
                    }

                    // The workbook is filled before the save dialog opens. Cancelling returns and
                    // the using block discards it.
                    var saveFileDialog = new SaveFileDialog
                    {
                        Filter = "(*.xlsx)|*.xlsx"
                    };

                    if ( saveFileDialog.ShowDialog() != DialogResult.OK ) {
                        return;
                    }

                    string fileName = saveFileDialog.FileName;
                    workbook.SaveAs(fileName);
                    AppLogs.MessageLog("Файл отчёта успешно сохранён." + "\n" + fileName, ELogStatus.Information, activeMessage: true);
                }
            } catch ( Exception ex ) {
                // Any failure while building or saving is logged as critical and shown to the
                // user, without rethrowing.
                AppLogs.MessageLog(ex, "Возникла проблема при сохранении отчета. Обратитесь к специалисту.", ELogStatus.Critical, activeMessage: true);
            }
		}
		
		protected override void Dispose ( bool disposing ) {
            // Releases designer-managed components before the base form cleans up its controls.
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
