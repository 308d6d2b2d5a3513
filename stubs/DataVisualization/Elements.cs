// Stand-in for the parts of the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting) that the
// reports set: chart areas with their axes, legends, series with their points, and the chart types and styles.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Column,
        StackedColumn,
        Line,
        Pie
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum ChartDashStyle
    {
        Solid,
        Dash
    }

    public enum MarkerStyle
    {
        None,
        Square
    }

    /// <summary>
    /// None takes the colours of the chart's PaletteCustomColors; the default takes the chart's own.
    /// </summary>
    public enum ChartColorPalette
    {
        BrightPastel,
        None
    }

    public class ChartArea
    {
        public string Name { get; set; } = string.Empty;

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public Axis AxisY2 { get; } = new Axis();
    }

    /// <summary>
    /// Minimum and Maximum are NaN and Interval is 0 while they are left to the data.
    /// </summary>
    public class Axis
    {
        public string Title { get; set; } = string.Empty;

        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;

        public double Interval { get; set; }

        public Grid MajorGrid { get; } = new Grid();

        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;

        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// Format is a numeric format ("N2"), or a text with the format in braces ("€ {N2}").
    /// </summary>
    public class LabelStyle
    {
        public double Interval { get; set; }

        public string Format { get; set; } = string.Empty;
    }

    public class Legend
    {
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>
    /// How a series, or its empty points, are drawn: an empty colour leaves it to the palette
    /// (for empty points: not drawn).
    /// </summary>
    public class DataPointCustomProperties
    {
        public Color Color { get; set; } = Color.Empty;

        public int BorderWidth { get; set; } = 1;

        public ChartDashStyle BorderDashStyle { get; set; }
    }

    /// <summary>
    /// Texts (LegendText, Label, ToolTip) may hold the keywords #VALX, #VALY and #PERCENT, each
    /// with an optional format in braces, e.g. "#VALY{N2}".
    /// </summary>
    public class Series : DataPointCustomProperties
    {
        public Series()
            : this(string.Empty)
        {
        }

        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public string ChartArea { get; set; } = string.Empty;

        public string Legend { get; set; } = string.Empty;

        public SeriesChartType ChartType { get; set; }

        public AxisType YAxisType { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();

        public string XValueMember { get; set; } = string.Empty;

        public string YValueMembers { get; set; } = string.Empty;

        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();

        public bool IsVisibleInLegend { get; set; } = true;

        public bool IsValueShownAsLabel { get; set; }

        public string LegendText { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public MarkerStyle MarkerStyle { get; set; }

        public int MarkerSize { get; set; } = 5;
    }

    /// <summary>
    /// A point with a number X value, or with X 0 and an axis label; its first Y value is drawn.
    /// </summary>
    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = { 0 };

        public string AxisLabel { get; set; } = string.Empty;

        public bool IsEmpty { get; set; }

        internal void SetX(object x)
        {
            if (x == null || x is string)
            {
                AxisLabel = (string)x ?? string.Empty;
            }
            else
            {
                XValue = Convert.ToDouble(x);
            }
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// One point per X value, paired by position with the Y values of each list.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            var ys = yValues.Select(values => values.Cast<object>().Select(value => Convert.ToDouble(value)).ToList()).ToList();
            var index = 0;
            foreach (var x in xValue)
            {
                var point = new DataPoint { YValues = ys.Select(values => values[index]).ToArray() };
                point.SetX(x);
                Add(point);
                index++;
            }
        }
    }
}
