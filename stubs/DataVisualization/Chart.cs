// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (framework charting, not implemented by Mono): keeps series, points, titles and legends, binds points from a data source and draws them plainly.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Colors =
        {
            Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.CadetBlue, Color.Sienna
        };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
            Series.Changed += (s, e) => Invalidate();
            Titles.Changed += (s, e) => Invalidate();
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }
        public object DataSource { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Fills each series that names its X and Y members with one point per item of the data source.</summary>
        public void DataBind()
        {
            IEnumerable items = DataSource is IListSource source ? source.GetList() : DataSource as IEnumerable;
            foreach (Series series in Series.Where(s => !string.IsNullOrEmpty(s.YValueMembers)))
            {
                series.Points.Clear();
                if (items == null)
                    continue;
                string[] yMembers = series.YValueMembers.Split(',').Select(m => m.Trim()).ToArray();
                foreach (object item in items)
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                    object x = string.IsNullOrEmpty(series.XValueMember) ? null : properties[series.XValueMember]?.GetValue(item);
                    series.Points.AddXY(x, yMembers.Select(m => properties[m]?.GetValue(item)).ToArray());
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var area = new RectangleF(4, 4, Math.Max(1, Width - 8), Math.Max(1, Height - 8));
            // Titles stack left-aligned at the top, while a framework Chart title is centred by
            // default.
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                using (var brush = new SolidBrush(title.ForeColor))
                    g.DrawString(title.Text, font, brush, area.Left, area.Top);
                area = Shrink(area, font.GetHeight(g) + 2, 0);
            }

            // Only the first series is drawn, without axes, labels or ChartAreas. Funnel and
            // Pyramid come out as pies and every other type as columns.
            Series series = Series.FirstOrDefault();
            if (series == null || series.Points.Count == 0)
                return;
            bool radial = series.ChartType == SeriesChartType.Pie || series.ChartType == SeriesChartType.Doughnut
                || series.ChartType == SeriesChartType.Funnel || series.ChartType == SeriesChartType.Pyramid;

            Legend legend = Legends.FirstOrDefault(l => l.Name == series.Legend) ?? Legends.FirstOrDefault();
            if (legend != null && legend.Enabled && series.IsVisibleInLegend)
            {
                Font font = legend.Font ?? Font;
                float line = font.GetHeight(g) + 2;
                string[] texts = radial
                    ? series.Points.Select(p => p.Format(string.IsNullOrEmpty(p.LegendText) ? series.LegendText : p.LegendText)).ToArray()
                    : new[] { string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText };
                // The legend goes in a band at the bottom and lists only this series, while a
                // framework Legend docks on the right and lists every series.
                float top = area.Bottom - line * texts.Length;
                for (int i = 0; i < texts.Length; i++)
                {
                    using (var brush = new SolidBrush(radial ? ColorOf(series, i) : ColorOf(series, 0)))
                        g.FillRectangle(brush, area.Left, top + i * line + 2, line - 4, line - 4);
                    g.DrawString(texts[i], font, Brushes.Black, area.Left + line, top + i * line);
                }
                area = Shrink(area, 0, line * texts.Length);
            }

            if (radial)
                DrawPie(g, series, area);
            else
                DrawColumns(g, series, area);
        }

        private void DrawPie(Graphics g, Series series, RectangleF area)
        {
            float size = Math.Min(area.Width, area.Height);
            if (size <= 2)
                return;
            var circle = new RectangleF(area.Left + (area.Width - size) / 2, area.Top + (area.Height - size) / 2, size, size);
            double total = series.Points.Sum(p => Math.Abs(p.YValues[0]));
            float start = -90;
            for (int i = 0; i < series.Points.Count && total > 0; i++)
            {
                float sweep = (float)(Math.Abs(series.Points[i].YValues[0]) / total * 360);
                using (var brush = new SolidBrush(ColorOf(series, i)))
                    g.FillPie(brush, circle.X, circle.Y, circle.Width, circle.Height, start, sweep);
                start += sweep;
            }
            if (series.ChartType == SeriesChartType.Doughnut)
            {
                // The hole is half the diameter, whereas the framework Chart sizes it by the
                // DoughnutRadius custom property, 60 percent by default.
                float hole = size / 2;
                using (var brush = new SolidBrush(BackColor))
                    g.FillEllipse(brush, circle.X + hole / 2, circle.Y + hole / 2, hole, hole);
            }
        }

        private void DrawColumns(Graphics g, Series series, RectangleF area)
        {
            double max = series.Points.Max(p => Math.Abs(p.YValues[0]));
            if (max <= 0 || area.Height <= 2)
                return;
            float width = area.Width / series.Points.Count;
            g.DrawLine(Pens.Gray, area.Left, area.Bottom, area.Right, area.Bottom);
            for (int i = 0; i < series.Points.Count; i++)
            {
                // Negative values are drawn as positive columns, whereas the framework Chart draws
                // them below zero.
                float height = (float)(Math.Abs(series.Points[i].YValues[0]) / max * area.Height);
                using (var brush = new SolidBrush(series.Points[i].Color.IsEmpty ? Colors[0] : series.Points[i].Color))
                    g.FillRectangle(brush, area.Left + i * width + width / 8, area.Bottom - height, width * 3 / 4, height);
            }
        }

        private static Color ColorOf(Series series, int index) =>
            index < series.Points.Count && !series.Points[index].Color.IsEmpty ? series.Points[index].Color : Colors[index % Colors.Length];

        private static RectangleF Shrink(RectangleF area, float top, float bottom) =>
            new RectangleF(area.Left, area.Top + top, area.Width, Math.Max(1, area.Height - top - bottom));
    }
}
