// Stand-in for the Infragistics chart core (scene graph, primitives, layers, series and chart events): the chart hands its
// scene graph to FillSceneGraph and draws what the handlers add; composite charts draw their time series as lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core
{
    /// <summary>
    /// Each primitive draws itself onto a Graphics. Lines and polygon outlines take the paint
    /// element's stroke or black. Polygons fill with its fill or gray and are skipped below three
    /// points. Text uses its label style's colour or black. A GraphicsContext sets its clip, or
    /// clears the clip when none was set, for what is drawn after it. MappedAxis maps a value
    /// linearly between two pixel positions: with minimum 0, maximum 100 and pixels 50 to 250, the
    /// value 25 maps to 50 + 0.25 × 200 = 100. The chart core only holds the two layers'
    /// rectangles, and a time series hands out its own point list as its data points.
    /// </summary>
    public class SceneGraph : List<Primitive>
    {
    }

    /// <summary>An axis of the drawn chart: maps data values to pixels.</summary>
    public interface IAdvanceAxis
    {
        double Minimum { get; }

        double Maximum { get; }

        double Map(double value);
    }

    internal class MappedAxis : IAdvanceAxis
    {
        private readonly float _from;
        private readonly float _to;

        public MappedAxis(double minimum, double maximum, float from, float to)
        {
            Minimum = minimum;
            Maximum = maximum;
            _from = from;
            _to = to;
        }

        public double Minimum { get; }

        public double Maximum { get; }

        public double Map(double value) => _from + (value - Minimum) / (Maximum - Minimum) * (_to - _from);
    }

    public class ChartCore
    {
        private readonly Layers.ChartLayer _chartLayer;
        private readonly Layers.BorderLayer _borderLayer;

        internal ChartCore(Rectangle chartBounds, Rectangle outerBounds)
        {
            _chartLayer = new Layers.ChartLayer(chartBounds);
            _borderLayer = new Layers.BorderLayer(outerBounds);
        }

        public Layers.ChartLayer GetChartLayer() => _chartLayer;

        public Layers.BorderLayer GetBorderLayer() => _borderLayer;
    }
}

namespace Infragistics.UltraChart.Core.Layers
{
    public class ChartLayer
    {
        internal ChartLayer(Rectangle bounds)
        {
            OuterBound = bounds;
        }

        public Rectangle OuterBound { get; }
    }

    public class BorderLayer
    {
        private readonly Rectangle _bounds;

        internal BorderLayer(Rectangle bounds)
        {
            _bounds = bounds;
        }

        public Rectangle GetOuterBounds() => _bounds;
    }
}

namespace Infragistics.UltraChart.Core.Primitives
{
    public abstract class Primitive
    {
        public PaintElement PE { get; set; } = new PaintElement();

        internal abstract void Render(Graphics g);

        internal Pen StrokePen() => new Pen(PE.Stroke.IsEmpty ? Color.Black : PE.Stroke);
    }

    public struct DataPoint
    {
        public DataPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }
    }

    /// <summary>Clips the primitives drawn after it to its bounds.</summary>
    public class GraphicsContext : Primitive
    {
        private Rectangle? _clip;

        public void SetClipBounds(Rectangle bounds) => _clip = bounds;

        internal override void Render(Graphics g)
        {
            if (_clip.HasValue)
            {
                g.SetClip(_clip.Value);
            }
            else
            {
                g.ResetClip();
            }
        }
    }

    public class Line : Primitive
    {
        public Line(Point p1, Point p2)
        {
            P1 = p1;
            P2 = p2;
        }

        public Point P1 { get; set; }

        public Point P2 { get; set; }

        internal override void Render(Graphics g)
        {
            using (var pen = StrokePen())
            {
                g.DrawLine(pen, P1, P2);
            }
        }
    }

    public class Polygon : Primitive
    {
        public Polygon(DataPoint[] points)
        {
            Points = points;
        }

        public DataPoint[] Points { get; }

        internal override void Render(Graphics g)
        {
            if (Points.Length < 3)
            {
                return;
            }

            var points = Points.Select(p => new Point(p.X, p.Y)).ToArray();
            using (var brush = new SolidBrush(PE.Fill.IsEmpty ? Color.Gray : PE.Fill))
            using (var pen = StrokePen())
            {
                g.FillPolygon(brush, points);
                g.DrawPolygon(pen, points);
            }
        }
    }

    public class Text : Primitive
    {
        public Text(Point location, string value)
        {
            Location = location;
            Value = value;
        }

        public Point Location { get; set; }

        public string Value { get; set; }

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        internal override void Render(Graphics g)
        {
            using (var brush = new SolidBrush(LabelStyle.FontColor.IsEmpty ? Color.Black : LabelStyle.FontColor))
            {
                g.DrawString(Value, LabelStyle.Font, brush, Location);
            }
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);

        public Color FontColor { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }
    }
}

namespace Infragistics.UltraChart.Shared.Events
{
    public delegate void FillSceneGraphEventHandler(object sender, FillSceneGraphEventArgs e);

    public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);

    public class FillSceneGraphEventArgs : EventArgs
    {
        public FillSceneGraphEventArgs(Core.SceneGraph sceneGraph, Core.ChartCore chartCore, Hashtable grid)
        {
            SceneGraph = sceneGraph;
            ChartCore = chartCore;
            Grid = grid;
        }

        public Core.SceneGraph SceneGraph { get; }

        public Core.ChartCore ChartCore { get; }

        /// <summary>The drawn axes by key ("X", "Y").</summary>
        public Hashtable Grid { get; }
    }

    public class ChartDataInvalidEventArgs : EventArgs
    {
        public string Text { get; set; }

        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    public interface IProvideDataPoints
    {
        int Count { get; }

        object this[int index] { get; }
    }

    public interface ISeries
    {
        string Label { get; set; }

        IProvideDataPoints GetPoints();
    }

    public class SeriesCollection : List<ISeries>
    {
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    using Infragistics.UltraChart.Data.Series;

    public class NumericTimeDataPoint
    {
        public NumericTimeDataPoint()
        {
        }

        public NumericTimeDataPoint(DateTime timeValue, double numericValue, string label, bool empty)
        {
            TimeValue = timeValue;
            NumericValue = numericValue;
            Label = label;
            Empty = empty;
        }

        public DateTime TimeValue { get; set; }

        public double NumericValue { get; set; }

        public string Label { get; set; }

        public bool Empty { get; set; }
    }

    public class NumericTimeDataPointCollection : List<NumericTimeDataPoint>, IProvideDataPoints
    {
        object IProvideDataPoints.this[int index] => this[index];
    }

    public class NumericTimeSeries : ISeries
    {
        public NumericTimeDataPointCollection Points { get; } = new NumericTimeDataPointCollection();

        public string Label { get; set; }

        public List<PaintElement> PEs { get; } = new List<PaintElement>();

        public IProvideDataPoints GetPoints() => Points;
    }
}
