// Stand-in for the elements of System.Windows.Forms.DataVisualization.Charting (series, points, areas, legends, titles): they keep what the callers set; their collections tell the chart when they change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Stock, Candlestick, Range, SplineRange, RangeBar, RangeColumn, Radar, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi, PointAndFigure, Funnel, Pyramid }

    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }

    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }

    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }

    public enum BorderSkinStyle { None, Emboss, Raised, Sunken, FrameThin1, FrameThin2, FrameThin3, FrameThin4, FrameThin5, FrameThin6, FrameTitle1, FrameTitle2, FrameTitle3, FrameTitle4, FrameTitle5, FrameTitle6, FrameTitle7, FrameTitle8 }

    public enum Docking { Top, Right, Bottom, Left }

    public enum LegendStyle { Column, Row, Table }

    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }

    /// <summary>An element of a chart found by its name in the chart's collections.</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>Chart elements; every change tells the chart to draw again.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }
    }

    /// <summary>Chart elements by position or by name.</summary>
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// Names are not checked in this stub, so an empty or repeated name is kept and both
        /// lookups take the first match; the library's collections give an unnamed element a
        /// generated unique name and throw on a repeated one.
        /// </summary>
        public T this[string name] => this.FirstOrDefault(e => e.Name == name) ?? throw new ArgumentException("No element named " + name, nameof(name));

        public T FindByName(string name) => this.FirstOrDefault(e => e.Name == name);
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }

    public class LegendCollection : ChartNamedElementCollection<Legend> { }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        /// <summary>A series' points changing is a change of the series.</summary>
        protected override void InsertItem(int index, Series item)
        {
            item.Points.Changed += (s, e) => OnChanged();
            base.InsertItem(index, item);
        }

        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        public Title Add(string text)
        {
            var title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Area3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public string Format { get; set; } = string.Empty;
    }

    public class Axis
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        public Docking Docking { get; set; } = Docking.Right;
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        /// <summary>
        /// Null until set in this stub; the library's legend starts with an 8-point Microsoft Sans
        /// Serif font.
        /// </summary>
        public Font Font { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public Title() { }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; } = string.Empty;
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    /// <summary>A point: X (a number, or the index with the text as its axis label) and its Y values.</summary>
    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; } = string.Empty;
        public string LegendText { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public bool IsValueShownAsLabel { get; set; }
        public Color Color { get; set; } = Color.Empty;

        /// <summary>The text with the keywords #VALX and #VALY replaced by the point's values.</summary>
        public string Format(string text)
        {
            // Only #VALX and #VALY are replaced here; the chart's other keywords, such as #PERCENT
            // or #SERIESNAME, are left as written.
            string x = string.IsNullOrEmpty(AxisLabel) ? XValue.ToString(CultureInfo.CurrentCulture) : AxisLabel;
            return (text ?? string.Empty).Replace("#VALX", x).Replace("#VALY", YValues[0].ToString(CultureInfo.CurrentCulture));
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            var point = new DataPoint { YValues = yValue.Select(ToDouble).ToArray() };
            // In this stub a DateTime X becomes the point's 1-based position, with its short date
            // as the axis label; the library stores it in XValue as an OLE Automation date number.
            if (xValue is string || xValue is DateTime || xValue == null || xValue is DBNull)
            {
                point.XValue = Count + 1;
                point.AxisLabel = xValue is DateTime date ? date.ToShortDateString() : Convert.ToString(xValue, CultureInfo.CurrentCulture);
            }
            else
            {
                point.XValue = ToDouble(xValue);
            }
            Add(point);
            return Count - 1;
        }

        private static double ToDouble(object value) =>
            value == null || value is DBNull ? 0 : Convert.ToDouble(value, CultureInfo.CurrentCulture);
    }

    /// <summary>A series: its points, its chart type and the custom properties set by name.</summary>
    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series() { }

        public Series(string name)
        {
            Name = name;
        }

        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = string.Empty;
        public string Legend { get; set; } = string.Empty;
        public bool IsVisibleInLegend { get; set; } = true;
        public string XValueMember { get; set; } = string.Empty;
        public string YValueMembers { get; set; } = string.Empty;
        public ChartValueType XValueType { get; set; }
        public string Label { get; set; } = string.Empty;
        public string ToolTip { get; set; } = string.Empty;
        public string LegendText { get; set; } = string.Empty;
        public ChartColorPalette Palette { get; set; }

        public string this[string name]
        {
            get => customProperties.TryGetValue(name, out string value) ? value : null;
            set => customProperties[name] = value;
        }
    }
}
