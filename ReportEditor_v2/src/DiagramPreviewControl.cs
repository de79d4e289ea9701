/*
 * Previews a chart configuration using the Windows Forms charting control hosted inside WPF. The
 * constructor creates one chart area, one series, one legend and one title, and Apply later
 * addresses each of them by index 0. Apply parses the chart type and palette names with fallbacks
 * and binds a fixed sample table whose column names are the given X and Y names. It also sets axis
 * titles, legend visibility, 3D mode and the caption. Any failure while applying switches to a
 * column chart with a message in the title.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Integration;
using WinFormsChart = System.Windows.Forms.DataVisualization.Charting.Chart;

namespace ReportEditor_v2
{
    public sealed class DiagramPreviewControl : UserControl
    {
        private readonly WinFormsChart _chart;
        private readonly WindowsFormsHost _host;

        public DiagramPreviewControl()
        {
            _chart = new WinFormsChart
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                BackColor = System.Drawing.Color.FromArgb(247, 249, 252),
            };
            _chart.ChartAreas.Add(new ChartArea("Main")
            {
                BackColor = System.Drawing.Color.White,
            });
            _chart.Series.Add(new Series("Sample")
            {
                ChartArea = "Main",
                IsValueShownAsLabel = false,
            });
            _chart.Legends.Add(new Legend("Legend")
            {
                Docking = Docking.Bottom,
                Alignment = StringAlignment.Center,
            });
            _chart.Titles.Add(new Title
            {
                Font = new Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.FromArgb(31, 41, 55),
            });

            _host = new WindowsFormsHost { Child = _chart };
            Content = _host;

            // Only the visible transition is handled; hiding the control does not change the
            // host's visibility.
            IsVisibleChanged += (_, _) =>
            {
                if (IsVisible) _host.Visibility = Visibility.Visible;
            };
        }

        public void Apply(
            string caption,
            string chartType,
            string palette,
            bool enable3D,
            string? xColumn,
            string? yColumn)
        {
            try
            {
                // Names are matched ignoring case, and an unknown name falls back to Column.
                // Enum.TryParse also accepts numeric strings, which can produce a value that is
                // not a named member.
                if (!Enum.TryParse<SeriesChartType>(chartType, true, out var type))
                    type = SeriesChartType.Column;

                if (!Enum.TryParse<ChartColorPalette>(palette, true, out var pal))
                    pal = ChartColorPalette.BrightPastel;

                // Blank names become "X" and "Y". The same strings serve as DataTable column
                // names, series members and axis titles, so they stay in step.
                var x = string.IsNullOrWhiteSpace(xColumn) ? "X" : xColumn.Trim();
                var y = string.IsNullOrWhiteSpace(yColumn) ? "Y" : yColumn.Trim();

                // The table is rebuilt on every call to match the current type and column names.
                var data = BuildSampleTable(x, y, type);
                _chart.DataSource = data;

                var series = _chart.Series[0];
                // Clears points left from a previous Apply before DataBind refills them from the
                // new table.
                series.Points.Clear();
                series.ChartType = type;
                series.XValueMember = x;
                series.YValueMembers = y;
                series.Palette = pal;

                // #VALX and #VALY are chart keywords that are replaced with each point's X and Y
                // values.
                series.ToolTip = "#VALX: #VALY";
                series.LegendText = "#VALX: #VALY";
                // These custom properties turn off the per-point labels of pie-like and area-like
                // charts, leaving values to the tooltip and legend.
                series["PieLabelStyle"] = "Disabled";
                series["AreaLabelStyle"] = "Disabled";

                // The legend is shown only for these four types, where each point becomes its own
                // entry labelled "category: value".
                var showLegend = type is SeriesChartType.Pie or SeriesChartType.Doughnut or SeriesChartType.Funnel or SeriesChartType.Pyramid;
                series.IsVisibleInLegend = showLegend;
                _chart.Legends[0].Enabled = showLegend;

                var area = _chart.ChartAreas[0];
                area.Area3DStyle.Enable3D = enable3D;
                // An interval of 1 labels every category on the X axis.
                area.AxisX.Interval = 1;
                area.AxisX.MajorGrid.Enabled = false;
                area.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(229, 231, 235);
                area.AxisX.Title = x;
                area.AxisY.Title = y;

                // A blank caption shows a default preview title. Otherwise the trimmed caption
                // gets a suffix marking the data as a sample.
                _chart.Titles[0].Text = string.IsNullOrWhiteSpace(caption) ? "Предпросмотр (пример)" : caption.Trim() + " — пример";

                // DataBind fills the series from the table using the members set above. An
                // exception here also falls into the catch below.
                _chart.DataBind();
            }
            catch
            {
                // The fallback is guarded on its own, so a second failure leaves the chart as it
                // was.
                try
                {
                    _chart.Series[0].ChartType = SeriesChartType.Column;
                    _chart.Titles[0].Text = "Предпросмотр недоступен для этого ChartType";
                }
                catch { }
            }
        }

        /// <summary>
        /// Pie-style types get five category shares that sum to 100; every other type gets seven
        /// weekday values.
        /// </summary>
        private static System.Data.DataTable BuildSampleTable(string xName, string yName, SeriesChartType type)
        {
            var dt = new System.Data.DataTable();
            // DataTable column names compare without regard to case. If the X and Y names are
            // equal, even differing only in case, adding the second column throws, and Apply's
            // catch turns that into the fallback title.
            dt.Columns.Add(xName, typeof(string));
            dt.Columns.Add(yName, typeof(double));

            // This is the same set of four types that Apply uses to decide legend visibility.
            if (type is SeriesChartType.Pie or SeriesChartType.Doughnut or SeriesChartType.Funnel or SeriesChartType.Pyramid)
            {
                dt.Rows.Add("Категория A", 35);
                dt.Rows.Add("Категория B", 25);
                dt.Rows.Add("Категория C", 20);
                dt.Rows.Add("Категория D", 12);
                dt.Rows.Add("Категория E", 8);
            }
            else
            {
                dt.Rows.Add("Пн", 12);
                dt.Rows.Add("Вт", 19);
                dt.Rows.Add("Ср", 8);
                dt.Rows.Add("Чт", 15);
                dt.Rows.Add("Пт", 22);
                dt.Rows.Add("Сб", 9);
                dt.Rows.Add("Вс", 6);
            }
            return dt;
        }
    }
}
