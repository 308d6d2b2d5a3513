// Stand-in for the Infragistics chart control: draws the numbers of its data table plainly (scatter points, or one bar per value with its item and value).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    public class ChartDataAppearance
    {
        private readonly UltraChart _chart;

        internal ChartDataAppearance(UltraChart chart)
        {
            _chart = chart;
        }

        public bool ZeroAligned { get; set; }

        public object DataSource
        {
            get => _chart.DataSource;
            set => _chart.DataSource = value;
        }

        public void DataBind() => _chart.Invalidate();
    }

    public class UltraChart : Control, ISupportInitialize
    {
        private object _dataSource;

        public UltraChart()
        {
            Data = new ChartDataAppearance(this);
            DoubleBuffered = true;
        }

        public event FillSceneGraphEventHandler FillSceneGraph;

        public event ChartDataInvalidEventHandler InvalidDataReceived;

        public ChartType ChartType { get; set; }

        public SeriesCollection Series { get; } = new SeriesCollection();

        public void DataBind() => Invalidate();

        public void InvalidateLayers() => Invalidate();

        public Image GetImage(int width, int height)
        {
            var image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (var g = Graphics.FromImage(image))
            {
                Draw(g, new Rectangle(0, 0, image.Width, image.Height));
            }

            return image;
        }

        public AxisAppearance Axis { get; } = new AxisAppearance();

        public BorderAppearance Border { get; } = new BorderAppearance();

        public ColorAppearance ColorModel { get; } = new ColorAppearance();

        public ChartDataAppearance Data { get; }

        public EffectsAppearance Effects { get; } = new EffectsAppearance();

        public ScatterChartAppearance ScatterChart { get; set; } = new ScatterChartAppearance();

        public CompositeChartAppearance CompositeChart { get; } = new CompositeChartAppearance();

        /// <summary>
        /// Titles are stored but never drawn in this stub, while UltraChart draws the text of each
        /// visible title along its edge of the chart.
        /// </summary>
        public TitleAppearance TitleTop { get; } = new TitleAppearance();

        public TitleAppearance TitleBottom { get; } = new TitleAppearance();

        public TitleAppearance TitleLeft { get; } = new TitleAppearance();

        public TitleAppearance TitleRight { get; } = new TitleAppearance();

        /// <summary>
        /// Tooltips are stored but never shown here, while UltraChart shows a tooltip over a data
        /// point when the mouse rests on it.
        /// </summary>
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();

        public View3DAppearance Transform3D { get; set; } = new View3DAppearance();

        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void RenderPdfFriendlyGraphics(Graphics g, int width, int height) => Draw(g, new Rectangle(0, 0, width, height));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private Color SeriesColor(int index)
        {
            var palette = ColorModel.CustomPalette;
            if (palette != null && palette.Length > 0)
            {
                return palette[index % palette.Length];
            }

            return ColorModel.ColorEnd.IsEmpty ? Color.Blue : ColorModel.ColorEnd;
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(Axis.BackColor.IsEmpty ? Color.White : Axis.BackColor);
            var area = Rectangle.Inflate(bounds, -Math.Max(Axis.Y.Extent, 10), -Math.Max(Axis.X.Extent, 10));
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }

            g.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            g.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            double minX, maxX, minY, maxY;
            var table = DataSource as DataTable;
            var labels = new List<Infragistics.UltraChart.Core.Primitives.Primitive>();
            if (CompositeChart.ChartLayers.Any(l => l.Series.Any()))
            {
                // Every layer's NumericTimeSeries is drawn as a plain line here, whatever that
                // layer's ChartType, and CompositeChart.Legends is never drawn. UltraChart draws
                // each layer in its own chart type and also draws the composite legends.
                DrawComposite(g, area, out minX, out maxX, out minY, out maxY);
            }
            else if (table == null || table.Rows.Count == 0)
            {
                DrawInvalidData(g, area);
                return;
            }
            else if (ChartType == ChartType.ScatterChart)
            {
                DrawScatter(g, area, table, out minX, out maxX, out minY, out maxY);
            }
            else
            {
                // In this stub every chart type but ScatterChart comes out as vertical bars.
                // UltraChart draws BarChart as horizontal bars, LineChart as lines and Bar3D in
                // three dimensions.
                DrawBars(g, area, table, labels, out minX, out maxX, out minY, out maxY);
            }

            // The chart's own primitives (its context and axis lines) lead the scene graph; custom layers insert after them.
            var sceneGraph = new SceneGraph
            {
                new Infragistics.UltraChart.Core.Primitives.GraphicsContext(),
                new Infragistics.UltraChart.Core.Primitives.Line(new Point(area.Left, area.Bottom), new Point(area.Right, area.Bottom)),
                new Infragistics.UltraChart.Core.Primitives.Line(new Point(area.Left, area.Top), new Point(area.Left, area.Bottom))
            };
            sceneGraph.AddRange(labels);
            var grid = new Hashtable
            {
                ["X"] = new MappedAxis(minX, maxX, area.Left, area.Right),
                ["Y"] = new MappedAxis(minY, maxY, area.Bottom, area.Top)
            };
            FillSceneGraph?.Invoke(this, new FillSceneGraphEventArgs(sceneGraph, new ChartCore(area, bounds), grid));
            var state = g.Save();
            foreach (var primitive in sceneGraph)
            {
                primitive.Render(g);
            }

            g.Restore(state);
        }

        private void DrawInvalidData(Graphics g, Rectangle area)
        {
            var e = new ChartDataInvalidEventArgs { Text = "No data" };
            InvalidDataReceived?.Invoke(this, e);
            using (var brush = new SolidBrush(e.LabelStyle.FontColor.IsEmpty ? Color.Black : e.LabelStyle.FontColor))
            using (var format = new StringFormat { Alignment = e.LabelStyle.HorizontalAlign, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(e.Text, e.LabelStyle.Font, brush, area, format);
            }
        }

        private void DrawComposite(Graphics g, Rectangle area, out double minX, out double maxX, out double minY, out double maxY)
        {
            var layers = CompositeChart.ChartLayers.Where(l => l.Series.Any()).ToArray();
            var points = layers.SelectMany(l => l.Series.OfType<NumericTimeSeries>()).SelectMany(s => s.Points).Where(p => !p.Empty).ToArray();
            Range(layers[0].AxisX ?? Axis.X, points.Select(p => (double)p.TimeValue.Ticks).ToArray(), out minX, out maxX);
            Range(layers[0].AxisY ?? Axis.Y, points.Select(p => p.NumericValue).ToArray(), out minY, out maxY);
            foreach (var layer in layers)
            {
                Range(layer.AxisX ?? Axis.X, points.Select(p => (double)p.TimeValue.Ticks).ToArray(), out var layerMinX, out var layerMaxX);
                Range(layer.AxisY ?? Axis.Y, points.Select(p => p.NumericValue).ToArray(), out var layerMinY, out var layerMaxY);
                var dash = (layer.ChartTypeAppearance as LineChartAppearance)?.DrawStyle == LineDrawStyle.Dash;
                foreach (var series in layer.Series.OfType<NumericTimeSeries>())
                {
                    var screen = series.Points.Where(p => !p.Empty).Select(p => new PointF(
                        area.Left + (float)((p.TimeValue.Ticks - layerMinX) / (layerMaxX - layerMinX) * area.Width),
                        area.Bottom - (float)((p.NumericValue - layerMinY) / (layerMaxY - layerMinY) * area.Height))).ToArray();
                    if (screen.Length < 2)
                    {
                        continue;
                    }

                    using (var pen = new Pen(series.PEs.Count > 0 ? series.PEs[0].Fill : SeriesColor(0)))
                    {
                        if (dash)
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        }

                        g.DrawLines(pen, screen);
                    }
                }
            }
        }

        /// <summary>The scatter chart counts its X and Y columns among the numeric columns; text columns are labels.</summary>
        private static DataColumn NumericColumn(DataTable table, int index)
            => table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(string)).ElementAtOrDefault(index) ?? table.Columns[index];

        private static double? ToDouble(object value) => value == null || value == DBNull.Value ? (double?)null : Convert.ToDouble(value);

        private static void Range(AxisItem axis, double[] values, out double min, out double max)
        {
            if (axis.RangeType == AxisRangeType.Custom)
            {
                min = axis.RangeMin;
                max = axis.RangeMax;
            }
            else
            {
                min = Math.Min(0, values.DefaultIfEmpty(0).Min());
                max = values.DefaultIfEmpty(1).Max();
            }

            if (max <= min)
            {
                max = min + 1;
            }
        }

        private void DrawScatter(Graphics g, Rectangle area, DataTable table, out double minX, out double maxX, out double minY, out double maxY)
        {
            var points = table.Rows.Cast<DataRow>()
                .Select(row => new { X = ToDouble(row[NumericColumn(table, ScatterChart.ColumnX)]), Y = ToDouble(row[NumericColumn(table, ScatterChart.ColumnY)]) })
                .Where(p => p.X.HasValue && p.Y.HasValue)
                .Select(p => new { X = p.X.Value, Y = p.Y.Value })
                .ToArray();
            Range(Axis.X, points.Select(p => p.X).ToArray(), out var x0, out var x1);
            Range(Axis.Y, points.Select(p => p.Y).ToArray(), out var y0, out var y1);
            minX = x0;
            maxX = x1;
            minY = y0;
            maxY = y1;
            var screen = points.Select(p => new PointF(
                area.Left + (float)((p.X - x0) / (x1 - x0) * area.Width),
                area.Bottom - (float)((p.Y - y0) / (y1 - y0) * area.Height))).ToArray();
            using (var pen = new Pen(SeriesColor(0)))
            {
                if (ScatterChart.ConnectWithLines && screen.Length > 1)
                {
                    g.DrawLines(pen, screen);
                }

                foreach (var p in screen)
                {
                    g.DrawLine(pen, p.X - 3, p.Y - 3, p.X + 3, p.Y + 3);
                    g.DrawLine(pen, p.X - 3, p.Y + 3, p.X + 3, p.Y - 3);
                }
            }
        }

        /// <summary>One bar per value, each labelled above with its item (its column's caption) and its value in the format of the value axis' labels.</summary>
        private void DrawBars(Graphics g, Rectangle area, DataTable table, List<Infragistics.UltraChart.Core.Primitives.Primitive> labels, out double minX, out double maxX, out double minY, out double maxY)
        {
            var columns = table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(string)).ToArray();
            var values = table.Rows.Cast<DataRow>().SelectMany(row => columns.Select(c => ToDouble(row[c]) ?? 0)).ToArray();
            minX = 0;
            maxX = Math.Max(values.Length, 1);
            Range(Axis.Y, values, out var min, out var max);
            var font = Axis.X.Labels.Font ?? Font;
            var label = Axis.X.Labels.Visible && area.Height > 4 * font.Height ? 2 * font.Height : 0;
            var format = System.Text.RegularExpressions.Regex.Match(Axis.X.Labels.ItemFormatString ?? string.Empty, "<DATA_VALUE:([^>]*)>").Groups[1].Value;
            minY = min;
            maxY = min + (max - min) * area.Height / (area.Height - label);
            if (values.Length == 0)
            {
                return;
            }

            var width = (float)area.Width / values.Length;
            for (var i = 0; i < values.Length; i++)
            {
                var height = (float)((values[i] - min) / (max - min) * (area.Height - label));
                using (var brush = new SolidBrush(SeriesColor(i)))
                {
                    g.FillRectangle(brush, area.Left + i * width + 1, area.Bottom - height, Math.Max(width - 2, 1), height);
                }

                if (label > 0)
                {
                    var text = new Infragistics.UltraChart.Core.Primitives.Text(Point.Empty, columns[i % columns.Length].Caption + "\n" + values[i].ToString(format));
                    var size = g.MeasureString(text.Value, font);
                    text.Location = new Point((int)(area.Left + i * width + (width - size.Width) / 2), (int)(area.Bottom - height - size.Height));
                    text.LabelStyle.Font = font;
                    text.LabelStyle.FontColor = Axis.X.Labels.FontColor;
                    labels.Add(text);
                }
            }
        }
    }
}
