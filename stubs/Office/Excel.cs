// Stand-in for the Microsoft Excel interop library (no COM or Excel here): plain chart objects that keep what is set on them.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlChartType { xlLine }
    public enum XlAxisGroup { xlPrimary }
    public enum XlAxisType { xlCategory, xlValue }
    public enum XlDataLabelsType { xlDataLabelsShowValue, xlDataLabelsShowPercent }
    public enum XlDataLabelPosition { xlLabelPositionCenter }
    public enum XlTickLabelPosition { xlTickLabelPositionLow }
    public enum XlColorIndex { }
    public enum Constants { xlNone }

    public class Application
    {
        public object ActiveSheet { get; }
    }

    public class Worksheet
    {
        private readonly ChartObjects _chartObjects = new ChartObjects();

        public Range Cells => new Range(1, 1, int.MaxValue, int.MaxValue);

        public object ChartObjects(object Index) => _chartObjects;

        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1, b = (Range)Cell2;
            return new Range(Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.Row, b.Row), Math.Max(a.Column, b.Column));
        }
    }

    public class Range
    {
        internal readonly int LastRow, LastColumn;

        internal Range(int row, int column, int lastRow, int lastColumn) { Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn; }

        public int Row { get; }
        public int Column { get; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row + Convert.ToInt32(RowIndex) - 1, column = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(row, column, row, column);
            }
        }
    }

    public class ChartObjects
    {
        private readonly List<ChartObject> _items = new List<ChartObject>();

        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            var item = new ChartObject();
            _items.Add(item);
            return item;
        }
    }

    public class ChartObject
    {
        public Chart Chart { get; } = new Chart();

        public object Activate() => true;
    }

    public class Chart
    {
        private readonly Axes _axes = new Axes();
        private readonly ChartGroup _group = new ChartGroup();
        private SeriesCollection _series = new SeriesCollection(0, 0);

        public XlChartType ChartType { get; set; }
        public bool HasTitle { get; set; }
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        public bool HasLegend { get; set; }
        public bool HasDataTable { get; set; }
        public PlotArea PlotArea { get; } = new PlotArea();
        public ChartArea ChartArea { get; } = new ChartArea();

        public void SetSourceData(Range Source, object PlotBy)
        {
            _series = new SeriesCollection(Source.LastColumn - Source.Column + 1, Source.LastRow - Source.Row + 1);
        }

        public object Axes(object Type, XlAxisGroup AxisGroup) => _axes;

        public object SeriesCollection(object Index) => Index is int i ? (object)_series.Item(i) : _series;

        public object ChartGroups(object Index) => _group;

        public void ApplyDataLabels(XlDataLabelsType Type, object LegendKey, object AutoText, object HasLeaderLines) { }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class Axes
    {
        private readonly Dictionary<XlAxisType, Axis> _items = new Dictionary<XlAxisType, Axis>();

        public Axis Item(XlAxisType Type, XlAxisGroup AxisGroup)
        {
            if (!_items.TryGetValue(Type, out Axis axis))
                _items[Type] = axis = new Axis();
            return axis;
        }
    }

    public class Axis
    {
        public bool HasTitle { get; set; }
        public AxisTitle AxisTitle { get; } = new AxisTitle();
        public bool HasMajorGridlines { get; set; }
        public Gridlines MajorGridlines { get; } = new Gridlines();
        public TickLabels TickLabels { get; } = new TickLabels();
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public int TickLabelSpacing { get; set; }
        public XlTickLabelPosition TickLabelPosition { get; set; }
    }

    public class AxisTitle
    {
        public string Text { get; set; }
    }

    public class Gridlines
    {
        public Border Border { get; } = new Border();
    }

    public class TickLabels
    {
        public string NumberFormat { get; set; }
    }

    public class SeriesCollection
    {
        private readonly List<Series> _items = new List<Series>();

        internal SeriesCollection(int series, int points)
        {
            for (int i = 0; i < series; i++)
                _items.Add(new Series(points));
        }

        public int Count => _items.Count;

        public Series Item(int Index) => _items[Index - 1];
    }

    public class Series
    {
        private readonly List<Point> _points = new List<Point>();
        private readonly List<DataLabel> _labels = new List<DataLabel>();

        internal Series(int points)
        {
            for (int i = 0; i < points; i++)
            {
                _points.Add(new Point());
                _labels.Add(new DataLabel());
            }
        }

        public object Points(object Index) => _points[Convert.ToInt32(Index) - 1];

        public object DataLabels(object Index) => Index is int i ? (object)_labels[i - 1] : new DataLabels(_labels.Count);
    }

    public class Point
    {
        public Interior Interior { get; } = new Interior();
    }

    public class DataLabels
    {
        internal DataLabels(int count) { Count = count; }

        public int Count { get; }
    }

    public class DataLabel
    {
        public XlDataLabelPosition Position { get; set; }
    }

    public class ChartGroup
    {
        public int GapWidth { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
        public object ColorIndex { get; set; }
    }

    public class Border
    {
        public object LineStyle { get; set; }
        public object ColorIndex { get; set; }
    }

    public class PlotArea
    {
        public Interior Interior { get; } = new Interior();
        public Border Border { get; } = new Border();
    }

    public class ChartArea
    {
        public Interior Interior { get; } = new Interior();
        public Border Border { get; } = new Border();

        public object Copy() => true;
    }
}
