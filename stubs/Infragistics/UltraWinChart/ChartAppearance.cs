// Stand-in for the Infragistics chart styles and appearances (Infragistics.UltraChart.Shared.Styles, Infragistics.UltraChart.Resources.Appearance).
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType { ColumnChart, BarChart, Bar3D, ScatterChart, CompositeChart, LineChart }

    public enum MeasureType { Percentage, Pixels }

    public enum AxisNumber { X_Axis, Y_Axis, Y2_Axis, X2_Axis }

    public enum AxisDataType { Numeric, String, Time, DateTime }

    public enum SetLabelAxisType { Automatic, GridIndexed, GridIndexValues, ContinuousData }

    public enum AxisIntervalType { Milliseconds, Seconds, Minutes, Hours, Days, Weeks, Months, Years }

    public enum AxisRangeType { Automatic, Custom }

    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot }

    public enum AxisLabelLayoutBehaviors { None, Auto, UseCollection }

    public enum TextOrientation { Horizontal, VerticalLeftFacing, VerticalRightFacing, Stacked90CCW, Custom }

    public enum AxisTickStyle { Smart, DataInterval, Percentage }

    public enum PaintElementType { None, SolidFill, Gradient, Hatch, Image, Color }

    public enum ColorModels { LinearRange, CustomLinear, CustomSkin, PureRandom }

    public enum SymbolIcon { None, Circle, Square, Diamond, Triangle, Cross, Random }

    public enum SymbolIconSize { Auto, Small, Medium, Large, Size12x12, Default, Dimension5, SizeLarge }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    using Infragistics.UltraChart.Shared.Styles;

    public class PaintElement
    {
        public PaintElement()
        {
        }

        public PaintElement(Color color)
        {
            Fill = color;
            Stroke = color;
        }

        public Color Stroke { get; set; }

        public PaintElementType ElementType { get; set; }

        public Color Fill { get; set; }
    }

    public class GradientEffect
    {
    }

    public class EffectsCollection : List<object>
    {
    }

    public class EffectsAppearance
    {
        public EffectsCollection Effects { get; } = new EffectsCollection();
    }

    public class LineAppearance
    {
        public int Thickness { get; set; } = 1;

        public float SplineTension { get; set; }
    }

    public class ScatterChartAppearance
    {
        public int ColumnX { get; set; }

        public int ColumnY { get; set; } = 1;

        public int GroupByColumn { get; set; }

        public bool UseGroupByColumn { get; set; }

        public bool ConnectWithLines { get; set; }

        public SymbolIcon Icon { get; set; }

        public SymbolIconSize IconSize { get; set; }

        public LineAppearance LineAppearance { get; } = new LineAppearance();
    }

    public class View3DAppearance
    {
        public float XRotation { get; set; }

        public float YRotation { get; set; }

        public float ZRotation { get; set; }

        public float Scale { get; set; } = 100;
    }

    public class ScrollScaleAppearance
    {
        public double Scale { get; set; } = 1;

        public double Scroll { get; set; }

        public bool Visible { get; set; }
    }

    public class LabelLayoutAppearance
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public class AxisSeriesLabelAppearance
    {
        public Font Font { get; set; }

        public Color FontColor { get; set; }

        public string FormatString { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        public TextOrientation Orientation { get; set; }

        public LabelLayoutAppearance Layout { get; } = new LabelLayoutAppearance();

        public bool Visible { get; set; } = true;
    }

    public class AxisLabelAppearance : AxisSeriesLabelAppearance
    {
        public string ItemFormatString { get; set; }

        public AxisSeriesLabelAppearance SeriesLabels { get; } = new AxisSeriesLabelAppearance();
    }

    public class GridlinesAppearance
    {
        public byte AlphaLevel { get; set; }

        public Color Color { get; set; }

        public LineDrawStyle DrawStyle { get; set; }

        public bool Visible { get; set; }
    }

    public class AxisItem
    {
        public AxisNumber OrientationType { get; set; }

        public AxisDataType DataType { get; set; }

        public SetLabelAxisType SetLabelAxisType { get; set; }

        public AxisIntervalType TickmarkIntervalType { get; set; }

        public double TickmarkPercentage { get; set; }

        public int Extent { get; set; }

        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();

        public int LineThickness { get; set; }

        public GridlinesAppearance MajorGridLines { get; } = new GridlinesAppearance();

        public GridlinesAppearance MinorGridLines { get; } = new GridlinesAppearance();

        public double RangeMin { get; set; }

        public double RangeMax { get; set; }

        public AxisRangeType RangeType { get; set; }

        public double TickmarkInterval { get; set; }

        public AxisTickStyle TickmarkStyle { get; set; }

        public bool Visible { get; set; } = true;

        public ScrollScaleAppearance ScrollScale { get; } = new ScrollScaleAppearance();
    }

    public class AxisAppearance
    {
        public Color BackColor { get; set; }

        public PaintElement PE { get; set; }

        public AxisItem X { get; } = new AxisItem();

        public AxisItem X2 { get; } = new AxisItem { Visible = false };

        public AxisItem Y { get; } = new AxisItem();

        public AxisItem Y2 { get; } = new AxisItem { Visible = false };

        public AxisItem Z { get; } = new AxisItem { Visible = false };

        public AxisItem Z2 { get; } = new AxisItem { Visible = false };
    }

    public class BorderAppearance
    {
        public int Thickness { get; set; }
    }

    public class ColorAppearance
    {
        public byte AlphaLevel { get; set; }

        public Color ColorBegin { get; set; }

        public Color ColorEnd { get; set; }

        public ColorModels ModelStyle { get; set; }

        public Color[] CustomPalette { get; set; }
    }

    public class TitleAppearance
    {
        public Font Font { get; set; }

        public string Text { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public bool Visible { get; set; }
    }

    public class TooltipsAppearance
    {
        public string FormatString { get; set; }

        public Color HighlightFillColor { get; set; }

        public Color HighlightOutlineColor { get; set; }
    }

    public class ChartLayerAppearance
    {
        private ChartType _chartType;

        public ChartType ChartType
        {
            get => _chartType;
            set
            {
                _chartType = value;
                // In this stub, any chart type but LineChart leaves ChartTypeAppearance null,
                // while UltraChart gives a layer an appearance object that matches its chart type.
                ChartTypeAppearance = value == ChartType.LineChart ? new LineChartAppearance() : null;
            }
        }

        public object ChartTypeAppearance { get; private set; }

        public ChartArea ChartArea { get; set; }

        public Infragistics.UltraChart.Data.Series.SeriesCollection Series { get; } = new Infragistics.UltraChart.Data.Series.SeriesCollection();

        public AxisItem AxisX { get; set; }

        public AxisItem AxisY { get; set; }

        public AxisItem AxisY2 { get; set; }
    }

    public class CompositeChartAppearance
    {
        public ChartLayerCollection ChartLayers { get; } = new ChartLayerCollection();

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();

        public List<CompositeLegend> Legends { get; } = new List<CompositeLegend>();
    }

    public class ChartLayerCollection : List<ChartLayerAppearance>
    {
    }

    public class LineChartAppearance
    {
        public LineDrawStyle DrawStyle { get; set; }
    }

    /// <summary>A plotting surface of a composite chart; Bounds in percent of the chart where BoundsMeasureType says so.</summary>
    public class ChartArea
    {
        public MeasureType BoundsMeasureType { get; set; }

        public Rectangle Bounds { get; set; }

        public List<AxisItem> Axes { get; } = new List<AxisItem>();
    }

    public class CompositeLegend : System.IDisposable
    {
        public void Dispose() => LabelStyle.Font?.Dispose();

        public List<ChartLayerAppearance> ChartLayers { get; } = new List<ChartLayerAppearance>();

        public Infragistics.UltraChart.Core.Primitives.LabelStyle LabelStyle { get; } = new Infragistics.UltraChart.Core.Primitives.LabelStyle();

        public MeasureType BoundsMeasureType { get; set; }

        public BorderAppearance Border { get; } = new BorderAppearance();

        public bool Visible { get; set; } = true;

        public Rectangle Bounds { get; set; }
    }
}
