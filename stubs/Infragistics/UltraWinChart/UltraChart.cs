// Stand-in for the Infragistics chart control: draws the numbers of its data table plainly (scatter points, or one bar per value).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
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

        public ChartType ChartType { get; set; }

        public AxisAppearance Axis { get; } = new AxisAppearance();

        public BorderAppearance Border { get; } = new BorderAppearance();

        public ColorAppearance ColorModel { get; } = new ColorAppearance();

        public ChartDataAppearance Data { get; }

        public EffectsAppearance Effects { get; } = new EffectsAppearance();

        public ScatterChartAppearance ScatterChart { get; set; } = new ScatterChartAppearance();

        public CompositeChartAppearance CompositeChart { get; } = new CompositeChartAppearance();

        public TitleAppearance TitleTop { get; } = new TitleAppearance();

        public TitleAppearance TitleBottom { get; } = new TitleAppearance();

        public TitleAppearance TitleLeft { get; } = new TitleAppearance();

        public TitleAppearance TitleRight { get; } = new TitleAppearance();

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
            if (!(DataSource is DataTable table) || table.Rows.Count == 0)
            {
                return;
            }

            if (ChartType == ChartType.ScatterChart)
            {
                DrawScatter(g, area, table);
            }
            else
            {
                DrawBars(g, area, table);
            }
        }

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

        private void DrawScatter(Graphics g, Rectangle area, DataTable table)
        {
            var points = table.Rows.Cast<DataRow>()
                .Select(row => new { X = ToDouble(row[ScatterChart.ColumnX]), Y = ToDouble(row[ScatterChart.ColumnY]) })
                .Where(p => p.X.HasValue && p.Y.HasValue)
                .Select(p => new { X = p.X.Value, Y = p.Y.Value })
                .ToArray();
            Range(Axis.X, points.Select(p => p.X).ToArray(), out var minX, out var maxX);
            Range(Axis.Y, points.Select(p => p.Y).ToArray(), out var minY, out var maxY);
            var screen = points.Select(p => new PointF(
                area.Left + (float)((p.X - minX) / (maxX - minX) * area.Width),
                area.Bottom - (float)((p.Y - minY) / (maxY - minY) * area.Height))).ToArray();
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

        private void DrawBars(Graphics g, Rectangle area, DataTable table)
        {
            var columns = table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(string)).ToArray();
            var values = table.Rows.Cast<DataRow>().SelectMany(row => columns.Select(c => ToDouble(row[c]) ?? 0)).ToArray();
            if (values.Length == 0)
            {
                return;
            }

            Range(Axis.Y, values, out var min, out var max);
            var width = (float)area.Width / values.Length;
            for (var i = 0; i < values.Length; i++)
            {
                var height = (float)((values[i] - min) / (max - min) * area.Height);
                using (var brush = new SolidBrush(SeriesColor(i)))
                {
                    g.FillRectangle(brush, area.Left + i * width + 1, area.Bottom - height, Math.Max(width - 2, 1), height);
                }
            }
        }
    }
}
