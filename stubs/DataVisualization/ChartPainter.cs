// Stand-in drawing of the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting): a legend at
// the right; a pie, or the first chart area's axes with columns, stacked columns and lines over a grid.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    internal sealed class ChartPainter
    {
        /// <summary>
        /// Every named Palette value uses these ten colours here. The Windows Forms chart has its
        /// own colour set for each named palette, with BrightPastel as the default.
        /// </summary>
        private static readonly Color[] OwnPalette =
        {
            Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.SlateBlue,
            Color.Goldenrod, Color.Teal, Color.Orchid, Color.Peru, Color.DimGray
        };

        private readonly Chart _chart;
        private readonly Graphics _graphics;
        private readonly Font _font;
        private readonly int _lineHeight;

        public ChartPainter(Chart chart, Graphics graphics)
        {
            _chart = chart;
            _graphics = graphics;
            _font = chart.Font;
            _lineHeight = (int)Math.Ceiling(_font.GetHeight(graphics));
        }

        private Color[] Palette => _chart.Palette == ChartColorPalette.None && _chart.PaletteCustomColors != null && _chart.PaletteCustomColors.Length > 0
            ? _chart.PaletteCustomColors
            : OwnPalette;

        public void Paint()
        {
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var bounds = Rectangle.Inflate(_chart.ClientRectangle, -8, -8);
            if (bounds.Width < 40 || bounds.Height < 40)
            {
                return;
            }
            var entries = LegendEntries();
            // The legend always sits at the right and takes every visible series. The Windows
            // Forms chart places each legend by its Docking and assigns series by their Legend
            // name.
            if (_chart.Legends.Count > 0 && entries.Count > 0)
            {
                var width = Math.Min(bounds.Width / 3, (int)entries.Max(entry => _graphics.MeasureString(entry.Text, _font).Width) + 30);
                DrawLegend(entries, new Rectangle(bounds.Right - width, bounds.Top, width, bounds.Height));
                bounds.Width -= width + 8;
            }
            var pie = _chart.Series.FirstOrDefault(series => series.ChartType == SeriesChartType.Pie);
            if (pie != null)
            {
                DrawPie(pie, bounds);
            }
            else
            {
                // Only the first chart area is drawn; the Windows Forms chart lays out and draws
                // every chart area.
                DrawAxesAndSeries(_chart.ChartAreas.Count > 0 ? _chart.ChartAreas[0] : new ChartArea(), bounds);
            }
        }

        #region Legend

        private sealed class LegendEntry
        {
            public string Text;
            public Color Color;
            public Series Line;
        }

        /// <summary>
        /// A pie lists its points, the other series list themselves.
        /// </summary>
        private List<LegendEntry> LegendEntries()
        {
            var entries = new List<LegendEntry>();
            for (var i = 0; i < _chart.Series.Count; i++)
            {
                var series = _chart.Series[i];
                if (!series.IsVisibleInLegend)
                {
                    continue;
                }
                if (series.ChartType == SeriesChartType.Pie)
                {
                    var total = PieTotal(series);
                    for (var j = 0; j < series.Points.Count; j++)
                    {
                        var text = string.IsNullOrEmpty(series.LegendText) ? "#VALX" : series.LegendText;
                        entries.Add(new LegendEntry { Text = Keywords(text, series.Points[j], total), Color = Palette[j % Palette.Length] });
                    }
                }
                else
                {
                    entries.Add(new LegendEntry
                    {
                        Text = string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText,
                        Color = SeriesColor(i),
                        Line = series.ChartType == SeriesChartType.Line ? series : null
                    });
                }
            }
            return entries;
        }

        private void DrawLegend(List<LegendEntry> entries, Rectangle bounds)
        {
            var rowHeight = _lineHeight + 4;
            var height = Math.Min(bounds.Height, entries.Count * rowHeight + 6);
            _graphics.DrawRectangle(Pens.LightGray, bounds.X, bounds.Y, bounds.Width - 1, height - 1);
            using (var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center })
            {
                for (var i = 0; i < entries.Count && (i + 1) * rowHeight <= height; i++)
                {
                    var entry = entries[i];
                    var middle = bounds.Y + 3 + i * rowHeight + rowHeight / 2;
                    if (entry.Line != null)
                    {
                        using (var pen = SeriesPen(entry.Line, entry.Color))
                        {
                            pen.Width = Math.Min(pen.Width, 3);
                            _graphics.DrawLine(pen, bounds.X + 4, middle, bounds.X + 22, middle);
                        }
                        DrawMarker(entry.Line, entry.Color, new PointF(bounds.X + 13, middle));
                    }
                    else
                    {
                        using (var brush = new SolidBrush(entry.Color))
                        {
                            _graphics.FillRectangle(brush, bounds.X + 6, middle - 5, 14, 10);
                        }
                    }
                    _graphics.DrawString(entry.Text, _font, Brushes.Black, new RectangleF(bounds.X + 26, middle - rowHeight / 2f, bounds.Width - 28, rowHeight), format);
                }
            }
        }

        #endregion

        #region Pie

        private static double PieTotal(Series series)
        {
            return series.Points.Where(point => !point.IsEmpty && point.YValues[0] > 0).Sum(point => point.YValues[0]);
        }

        /// <summary>
        /// Slices clockwise from the top in the order of the points, coloured from the palette;
        /// the labels sit inside the slices.
        /// </summary>
        private void DrawPie(Series series, Rectangle bounds)
        {
            var total = PieTotal(series);
            if (total <= 0)
            {
                return;
            }
            var size = Math.Min(bounds.Width, bounds.Height) - 8;
            var pie = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            var start = -90f;
            for (var i = 0; i < series.Points.Count; i++)
            {
                var point = series.Points[i];
                if (point.IsEmpty || point.YValues[0] <= 0)
                {
                    continue;
                }
                var sweep = (float)(point.YValues[0] / total * 360);
                using (var brush = new SolidBrush(Palette[i % Palette.Length]))
                {
                    _graphics.FillPie(brush, pie, start, sweep);
                }
                _graphics.DrawPie(Pens.White, pie, start, sweep);
                if (series.IsValueShownAsLabel)
                {
                    var angle = (start + sweep / 2) * Math.PI / 180;
                    var at = new PointF(pie.X + size / 2f + (float)(Math.Cos(angle) * size * 0.33), pie.Y + size / 2f + (float)(Math.Sin(angle) * size * 0.33));
                    DrawText(Keywords(string.IsNullOrEmpty(series.Label) ? "#VALY" : series.Label, point, total), at, 0, StringAlignment.Center, StringAlignment.Center);
                }
                start += sweep;
            }
        }

        #endregion

        #region Axes and series

        private sealed class Scale
        {
            public double Min;
            public double Max;
            public double Step;
            public float From;
            public float To;

            public float Map(double value)
            {
                return From + (float)((value - Min) / (Max - Min)) * (To - From);
            }

            public IEnumerable<double> Ticks()
            {
                var first = Math.Ceiling(Min / Step - 1e-9) * Step;
                for (var value = first; value <= Max + Step * 1e-9; value += Step)
                {
                    yield return Math.Round(value, 10);
                }
            }
        }

        /// <summary>
        /// The points are placed by their X values, or by their position when every X value is 0
        /// (then the axis labels of the points name the positions).
        /// </summary>
        private void DrawAxesAndSeries(ChartArea area, Rectangle bounds)
        {
            var series = _chart.Series.Where(s => s.Points.Count > 0).ToList();
            if (series.Count == 0)
            {
                return;
            }
            var byPosition = series.All(s => s.Points.All(point => point.XValue == 0));
            var hasColumns = series.Any(IsColumn);
            var primary = series.Where(s => s.YAxisType == AxisType.Primary).ToList();
            var secondary = series.Where(s => s.YAxisType == AxisType.Secondary).ToList();
            var y = ValueScale(area.AxisY, primary, byPosition);
            var y2 = secondary.Count > 0 ? ValueScale(area.AxisY2, secondary, byPosition) : null;

            // Margins: the value labels and titles beside the plot, the X labels below it.
            var yLabels = y.Ticks().Select(value => AxisText(value, area.AxisY)).ToList();
            var left = (int)yLabels.Max(text => _graphics.MeasureString(text, _font).Width) + 6 + (string.IsNullOrEmpty(area.AxisY.Title) ? 0 : _lineHeight + 4);
            var right = 12;
            if (y2 != null)
            {
                right = (int)y2.Ticks().Max(value => _graphics.MeasureString(AxisText(value, area.AxisY2), _font).Width) + 6 + (string.IsNullOrEmpty(area.AxisY2.Title) ? 0 : _lineHeight + 4);
            }
            var x = PositionScale(area.AxisX, series, byPosition, hasColumns);
            x.From = bounds.Left + left;
            x.To = bounds.Right - right;
            var xLabels = XLabels(area.AxisX, series, byPosition, x);
            var labelWidth = xLabels.Count == 0 ? 0 : xLabels.Max(label => _graphics.MeasureString(label.Value, _font).Width);
            var slot = xLabels.Count < 2 ? x.To - x.From : Math.Abs(x.Map(xLabels[1].Key) - x.Map(xLabels[0].Key));
            var upright = labelWidth + 4 > slot;
            var bottom = (upright ? (int)Math.Min(labelWidth, bounds.Height / 3) : _lineHeight) + 6 + (string.IsNullOrEmpty(area.AxisX.Title) ? 0 : _lineHeight + 4);
            var plot = Rectangle.FromLTRB((int)x.From, bounds.Top + _lineHeight / 2, (int)x.To, bounds.Bottom - bottom);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            foreach (var scale in new[] { y, y2 }.Where(scale => scale != null))
            {
                scale.From = plot.Bottom;
                scale.To = plot.Top;
            }

            DrawGrid(area, plot, x, xLabels, y, y2);
            var clip = _graphics.Clip;
            _graphics.SetClip(plot);
            DrawColumns(series, x, y, y2, byPosition);
            // Only Column, StackedColumn, Line and Pie series are drawn. Series of other chart
            // types, such as Bar, Area, Spline or Point, still widen the scales but stay
            // invisible, whereas the Windows Forms chart draws them.
            foreach (var line in series.Where(s => s.ChartType == SeriesChartType.Line))
            {
                DrawLine(line, x, line.YAxisType == AxisType.Secondary ? y2 : y, byPosition);
            }
            _graphics.Clip = clip;

            // Axes with their labels and titles.
            _graphics.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            _graphics.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            foreach (var value in y.Ticks())
            {
                DrawText(AxisText(value, area.AxisY), new PointF(plot.Left - 3, y.Map(value)), 0, StringAlignment.Far, StringAlignment.Center);
            }
            if (y2 != null)
            {
                _graphics.DrawLine(Pens.Black, plot.Right, plot.Top, plot.Right, plot.Bottom);
                foreach (var value in y2.Ticks())
                {
                    DrawText(AxisText(value, area.AxisY2), new PointF(plot.Right + 3, y2.Map(value)), 0, StringAlignment.Near, StringAlignment.Center);
                }
                DrawText(area.AxisY2.Title, new PointF(bounds.Right - _lineHeight / 2f, plot.Top + plot.Height / 2f), 90, StringAlignment.Center, StringAlignment.Center);
            }
            foreach (var label in xLabels)
            {
                var at = new PointF(x.Map(label.Key), plot.Bottom + 4);
                if (upright)
                {
                    DrawText(label.Value, at, -90, StringAlignment.Far, StringAlignment.Center);
                }
                else
                {
                    DrawText(label.Value, at, 0, StringAlignment.Center, StringAlignment.Near);
                }
            }
            DrawText(area.AxisY.Title, new PointF(bounds.Left + _lineHeight / 2f, plot.Top + plot.Height / 2f), -90, StringAlignment.Center, StringAlignment.Center);
            DrawText(area.AxisX.Title, new PointF(plot.Left + plot.Width / 2f, bounds.Bottom - _lineHeight / 2f), 0, StringAlignment.Center, StringAlignment.Center);
        }

        private static bool IsColumn(Series series)
        {
            return series.ChartType == SeriesChartType.Column || series.ChartType == SeriesChartType.StackedColumn;
        }

        private static double PositionOf(Series series, int index, bool byPosition)
        {
            return byPosition ? index + 1 : series.Points[index].XValue;
        }

        /// <summary>
        /// The range of the values, stacked columns summed per position (above and below zero
        /// apart), columns from zero; the axis's Minimum and Maximum win.
        /// </summary>
        private static Scale ValueScale(Axis axis, List<Series> series, bool byPosition)
        {
            var values = new List<double>();
            var above = new Dictionary<double, double>();
            var below = new Dictionary<double, double>();
            foreach (var s in series)
            {
                for (var i = 0; i < s.Points.Count; i++)
                {
                    var point = s.Points[i];
                    if (point.IsEmpty)
                    {
                        continue;
                    }
                    var value = point.YValues[0];
                    if (s.ChartType == SeriesChartType.StackedColumn)
                    {
                        var sums = value >= 0 ? above : below;
                        var position = PositionOf(s, i, byPosition);
                        sums.TryGetValue(position, out var sum);
                        sums[position] = sum + value;
                    }
                    else
                    {
                        values.Add(value);
                    }
                }
                if (IsColumn(s))
                {
                    values.Add(0);
                }
            }
            values.AddRange(above.Values);
            values.AddRange(below.Values);
            return NiceScale(values, axis);
        }

        private static Scale PositionScale(Axis axis, List<Series> series, bool byPosition, bool hasColumns)
        {
            if (byPosition)
            {
                var count = Math.Max(1, series.Max(s => (int?)s.Points.Count) ?? 1);
                return new Scale
                {
                    Min = double.IsNaN(axis.Minimum) ? 0.5 : axis.Minimum,
                    Max = double.IsNaN(axis.Maximum) ? count + 0.5 : axis.Maximum,
                    Step = 1
                };
            }
            var positions = series.SelectMany(s => s.Points.Select(point => point.XValue)).Distinct().OrderBy(value => value).ToList();
            var pad = hasColumns ? Unit(positions) / 2 : 0;
            var scale = NiceScale(new List<double> { positions.First() - pad, positions.Last() + pad }, axis);
            scale.Min = double.IsNaN(axis.Minimum) ? positions.First() - pad : axis.Minimum;
            scale.Max = double.IsNaN(axis.Maximum) ? positions.Last() + pad : axis.Maximum;
            if (scale.Max <= scale.Min)
            {
                scale.Max = scale.Min + 1;
            }
            return scale;
        }

        private static double Unit(List<double> positions)
        {
            var steps = positions.Zip(positions.Skip(1), (a, b) => b - a).Where(step => step > 0).ToList();
            return steps.Count > 0 ? steps.Min() : 1;
        }

        /// <summary>
        /// Rounded ends and a step of 1, 2 or 5 times a power of ten, about five steps; the axis's
        /// Minimum, Maximum and Interval win.
        /// </summary>
        private static Scale NiceScale(List<double> values, Axis axis)
        {
            var min = values.Count > 0 ? values.Min() : 0;
            var max = values.Count > 0 ? values.Max() : 1;
            if (!double.IsNaN(axis.Minimum))
            {
                min = axis.Minimum;
            }
            if (!double.IsNaN(axis.Maximum))
            {
                max = axis.Maximum;
            }
            if (max <= min)
            {
                max = min + (min == 0 ? 1 : Math.Abs(min));
            }
            var step = axis.Interval > 0 ? axis.Interval : NiceStep((max - min) / 5);
            return new Scale
            {
                Min = double.IsNaN(axis.Minimum) ? Math.Floor(min / step + 1e-9) * step : min,
                Max = double.IsNaN(axis.Maximum) ? Math.Ceiling(max / step - 1e-9) * step : max,
                Step = step
            };
        }

        private static double NiceStep(double rough)
        {
            var power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            var fraction = rough / power;
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * power;
        }

        /// <summary>
        /// By position: every position (or every LabelStyle or axis Interval) with the first axis
        /// label a series has there; by X value: the ticks of the scale.
        /// </summary>
        private static List<KeyValuePair<double, string>> XLabels(Axis axis, List<Series> series, bool byPosition, Scale scale)
        {
            var interval = axis.LabelStyle.Interval > 0 ? axis.LabelStyle.Interval : axis.Interval;
            if (interval > 0)
            {
                scale.Step = interval;
            }
            if (!byPosition)
            {
                return scale.Ticks().Select(value => new KeyValuePair<double, string>(value, AxisText(value, axis))).ToList();
            }
            var labels = new List<KeyValuePair<double, string>>();
            var step = Math.Max(1, (int)Math.Round(scale.Step));
            for (var index = 0; index < series.Max(s => s.Points.Count); index += step)
            {
                var text = series.Where(s => s.Points.Count > index).Select(s => s.Points[index].AxisLabel).FirstOrDefault(label => !string.IsNullOrEmpty(label));
                labels.Add(new KeyValuePair<double, string>(index + 1, text ?? string.Empty));
            }
            return labels;
        }

        private void DrawGrid(ChartArea area, Rectangle plot, Scale x, List<KeyValuePair<double, string>> xLabels, Scale y, Scale y2)
        {
            if (area.AxisX.MajorGrid.Enabled)
            {
                using (var pen = new Pen(area.AxisX.MajorGrid.LineColor))
                {
                    foreach (var label in xLabels)
                    {
                        _graphics.DrawLine(pen, x.Map(label.Key), plot.Top, x.Map(label.Key), plot.Bottom);
                    }
                }
            }
            DrawValueGrid(area.AxisY, plot, y);
            if (y2 != null)
            {
                DrawValueGrid(area.AxisY2, plot, y2);
            }
        }

        private void DrawValueGrid(Axis axis, Rectangle plot, Scale scale)
        {
            if (!axis.MajorGrid.Enabled)
            {
                return;
            }
            using (var pen = new Pen(axis.MajorGrid.LineColor))
            {
                foreach (var value in scale.Ticks())
                {
                    _graphics.DrawLine(pen, plot.Left, scale.Map(value), plot.Right, scale.Map(value));
                }
            }
        }

        /// <summary>
        /// Columns side by side within 80 % of a position's width, the stacked columns together as
        /// one column, stacked from zero upwards and downwards.
        /// </summary>
        private void DrawColumns(List<Series> series, Scale x, Scale y, Scale y2, bool byPosition)
        {
            var columns = series.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            var stacked = series.Where(s => s.ChartType == SeriesChartType.StackedColumn).ToList();
            var slots = columns.Count + (stacked.Count > 0 ? 1 : 0);
            if (slots == 0)
            {
                return;
            }
            var unit = byPosition ? 1 : Unit(series.SelectMany(s => s.Points.Select(point => point.XValue)).Distinct().OrderBy(value => value).ToList());
            var width = Math.Abs(x.Map(unit) - x.Map(0)) * 0.8f;
            var sums = new Dictionary<Tuple<double, AxisType, bool>, double>();
            foreach (var s in columns.Concat(stacked))
            {
                var slot = s.ChartType == SeriesChartType.StackedColumn ? slots - 1 : columns.IndexOf(s);
                var scale = s.YAxisType == AxisType.Secondary ? y2 : y;
                using (var brush = new SolidBrush(SeriesColor(_chart.Series.IndexOf(s))))
                {
                    for (var i = 0; i < s.Points.Count; i++)
                    {
                        var point = s.Points[i];
                        if (point.IsEmpty)
                        {
                            continue;
                        }
                        var position = PositionOf(s, i, byPosition);
                        var from = 0.0;
                        var key = Tuple.Create(position, s.YAxisType, point.YValues[0] >= 0);
                        if (s.ChartType == SeriesChartType.StackedColumn)
                        {
                            sums.TryGetValue(key, out from);
                            sums[key] = from + point.YValues[0];
                        }
                        var top = Math.Min(scale.Map(from), scale.Map(from + point.YValues[0]));
                        var height = Math.Abs(scale.Map(from + point.YValues[0]) - scale.Map(from));
                        var left = x.Map(position) - width / 2 + slot * width / slots;
                        _graphics.FillRectangle(brush, left, top, width / slots, height);
                        DrawValueLabel(s, point, new PointF(left + width / slots / 2, top));
                    }
                }
            }
        }

        /// <summary>
        /// The line passes over empty points in the series' empty point style, or leaves a gap
        /// where that style has no colour.
        /// </summary>
        private void DrawLine(Series series, Scale x, Scale y, bool byPosition)
        {
            var color = SeriesColor(_chart.Series.IndexOf(series));
            var emptyColor = series.EmptyPointStyle.Color;
            using (var pen = SeriesPen(series, color))
            using (var emptyPen = SeriesPen(series.EmptyPointStyle, emptyColor.IsEmpty ? Color.Transparent : emptyColor))
            {
                PointF? previous = null;
                var overEmpty = false;
                for (var i = 0; i < series.Points.Count; i++)
                {
                    var point = series.Points[i];
                    if (point.IsEmpty)
                    {
                        overEmpty = previous.HasValue;
                        continue;
                    }
                    var at = new PointF(x.Map(PositionOf(series, i, byPosition)), y.Map(point.YValues[0]));
                    if (previous.HasValue && !(overEmpty && emptyColor.IsEmpty))
                    {
                        _graphics.DrawLine(overEmpty ? emptyPen : pen, previous.Value, at);
                    }
                    previous = at;
                    overEmpty = false;
                }
                for (var i = 0; i < series.Points.Count; i++)
                {
                    var point = series.Points[i];
                    if (!point.IsEmpty)
                    {
                        var at = new PointF(x.Map(PositionOf(series, i, byPosition)), y.Map(point.YValues[0]));
                        DrawMarker(series, color, at);
                        DrawValueLabel(series, point, at);
                    }
                }
            }
        }

        private void DrawMarker(Series series, Color color, PointF at)
        {
            // Only Square markers are drawn, in the series colour with MarkerColor ignored.
            // Circle, Diamond, Triangle, Cross and the other marker styles draw nothing here,
            // unlike the Windows Forms chart.
            if (series.MarkerStyle == MarkerStyle.Square)
            {
                using (var brush = new SolidBrush(color))
                {
                    _graphics.FillRectangle(brush, at.X - series.MarkerSize / 2f, at.Y - series.MarkerSize / 2f, series.MarkerSize, series.MarkerSize);
                }
            }
        }

        private void DrawValueLabel(Series series, DataPoint point, PointF at)
        {
            if (series.IsValueShownAsLabel)
            {
                // The total passed is 0, so #PERCENT gives 0 for columns and lines; the Windows
                // Forms chart computes it from the series total for every chart type.
                DrawText(Keywords(string.IsNullOrEmpty(series.Label) ? "#VALY" : series.Label, point, 0), at, 0, StringAlignment.Center, StringAlignment.Far);
            }
        }

        #endregion

        #region Helpers

        private Color SeriesColor(int index)
        {
            var color = _chart.Series[index].Color;
            return color.IsEmpty ? Palette[index % Palette.Length] : color;
        }

        private static Pen SeriesPen(DataPointCustomProperties style, Color color)
        {
            // Only Dash is kept, so Dot, DashDot and DashDotDot draw solid lines here, while the
            // Windows Forms chart draws each of those dash styles.
            return new Pen(color, Math.Max(1, style.BorderWidth)) { DashStyle = style.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid };
        }

        private void DrawText(string text, PointF at, float angle, StringAlignment alignment, StringAlignment lineAlignment)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            var state = _graphics.Save();
            _graphics.TranslateTransform(at.X, at.Y);
            _graphics.RotateTransform(angle);
            using (var format = new StringFormat { Alignment = alignment, LineAlignment = lineAlignment, FormatFlags = StringFormatFlags.NoWrap })
            {
                // All text is drawn in black in the chart's Font. The Windows Forms chart uses
                // each element's own settings, such as the label style's Font and ForeColor, the
                // axis TitleFont and TitleForeColor, and the legend's Font.
                _graphics.DrawString(text, _font, Brushes.Black, 0, 0, format);
            }
            _graphics.Restore(state);
        }

        /// <summary>
        /// "€ {N2}" formats 1000 as "€ 1,000.00" (in the current culture), "N2" as "1,000.00".
        /// </summary>
        private static string AxisText(double value, Axis axis)
        {
            var format = axis.LabelStyle.Format;
            if (string.IsNullOrEmpty(format))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            return format.Contains("{")
                ? string.Format(CultureInfo.CurrentCulture, format.Replace("{", "{0:"), value)
                : value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Replaces #VALX (the axis label, else the X value), #VALY (the first Y value) and
        /// #PERCENT (the Y value's share of the total), each with its format in braces if given.
        /// </summary>
        internal static string Keywords(string text, DataPoint point, double total)
        {
            // Only #VALX, #VALY and #PERCENT are replaced. Other keywords such as #SERIESNAME,
            // #TOTAL, #INDEX and #AXISLABEL stay as written, whereas the Windows Forms chart
            // replaces them.
            return Regex.Replace(text, @"#(VALX|VALY|PERCENT)(\{([^}]*)\})?", match =>
            {
                var format = match.Groups[3].Value;
                switch (match.Groups[1].Value)
                {
                    case "VALX":
                        return string.IsNullOrEmpty(point.AxisLabel) ? point.XValue.ToString(format, CultureInfo.CurrentCulture) : point.AxisLabel;
                    case "VALY":
                        return point.YValues[0].ToString(format, CultureInfo.CurrentCulture);
                    default:
                        return (total > 0 ? point.YValues[0] / total : 0).ToString(string.IsNullOrEmpty(format) ? "P2" : format, CultureInfo.CurrentCulture);
                }
            });
        }

        #endregion
    }
}
