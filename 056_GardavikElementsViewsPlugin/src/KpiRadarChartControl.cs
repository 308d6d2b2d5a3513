/*
 * Draws a radar chart of KPI marks on a 0–10 scale, with one axis per entry, and lets the user
 * pick an entry by clicking its axis title. SetKpiResults fills a binding list; once OnLoad has
 * subscribed to it, changes to that list trigger a repaint. Each paint recomputes the geometry in
 * PaintCache and draws the axes, web rings, a reference polygon at mark 6 and the data polygon. It
 * also rebuilds the hit rectangles for titles and data points. Mouse handlers hit-test those
 * rectangles from the last paint to set the hovered title and point, which drive underlining, the
 * highlight ellipse, the tooltip and the click events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Views.Plugin
{
    public class KpiRadarChartControl : UserControl, IKpiAggregatedResultView
    {
        /// <summary>
        /// When false, hovering a title never makes it clickable, so clicks raise no events.
        /// </summary>
        private bool _allowClickOnData = true;
        private readonly KpiDashboardRadarChartDataSource _dataSource = new KpiDashboardRadarChartDataSource();
        private readonly PaintTools _paintTools = new PaintTools();
        private readonly PaintCache _paintCache = new PaintCache();
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Remembered from the last SetKpiResults so that click events report the level the chart
        /// was filled with.
        /// </summary>
        private KpiAggregationLevel _currentKpiAggregationLevel;
        private string _label;
        /// <summary>
        /// Entry whose title is under the mouse; its title is drawn underlined and a click reports
        /// it.
        /// </summary>
        private KpiDashboardRadarChartData _currentDataForClickAction;
        /// <summary>
        /// Entry whose data point is under the mouse; it gets an ellipse and a tooltip.
        /// </summary>
        private KpiDashboardRadarChartData _currentDataForEllipse;

        private KpiDashboardRadarChartDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Holds the Graphics of the paint in progress; the drawing helpers below rely on it being
        /// set by OnPaint.
        /// </summary>
        public Graphics Graphics { get; private set; }

        public string Label
        {
            get { return _label; }
            set
            {
                _label = value;
                Invalidate();
            }
        }

        public bool AllowClickOnData
        {
            get { return _allowClickOnData; }
            set
            {
                if (_allowClickOnData == value)
                {
                    return;
                }

                _allowClickOnData = value;
                // Turning clicks off also clears the current title hover, so its underline is
                // removed.
                if (!AllowClickOnData)
                {
                    SetCurrentDataForClick(null);
                }
            }
        }

        protected override bool DoubleBuffered
        {
            // The getter always reports true, so double buffering cannot be turned off through
            // this property.
            get { return true; }
            set { base.DoubleBuffered = value; }
        }

        public KpiRadarChartControl()
        {
            InitializeComponent();
            ResizeRedraw = true;
        }

        /// <summary>
        /// Called from OnLoad, so list changes made before the control loads raise no repaint from
        /// ListChanged. The underlined title font is derived as a side effect of setting TitleFont.
        /// </summary>
        private void Init()
        {
            DoubleBuffered = true;

            _paintTools.TitleFont = new Font(Font, FontStyle.Bold);

            DataSource.ListChanged += DataSource_ListChanged;
        }

        public event EventHandler<KpiAggregationLevelEventArgs> KpiSelected;

        public void SetKpiResults(IList<KpiAggregatedResultData> viewData, KpiAggregationLevel level)
        {
            // The level is stored and the list cleared before the null check, so passing null
            // empties the chart.
            _currentKpiAggregationLevel = level;

            DataSource.Clear();
            if (viewData == null)
            {
                // No data to set
                return;
            }

            switch (level)
            {
                case KpiAggregationLevel.Theme:
                    // At theme level the first entry's theme becomes the heading; at other levels
                    // no heading is drawn.
                    Label = viewData.Count > 0 ? viewData[0].Theme : string.Empty;
                    break;
                default:
                    Label = string.Empty;
                    break;
            }


            foreach (KpiAggregatedResultData entry in viewData)
            {
                // Root level plots one axis per theme and theme level one axis per KPI. Entries at
                // any other level are not added, but the padding below still counts viewData.
                switch (level)
                {
                    case KpiAggregationLevel.Root:
                        DataSource.Add(entry.Theme, (float) entry.MarkValue, entry.KpiThemeResult, entry.KpiResult);
                        break;
                    case KpiAggregationLevel.Theme:
                        DataSource.Add(entry.Kpi, (float) entry.MarkValue, entry.KpiThemeResult, entry.KpiResult);
                        break;
                }
            }

            // minimum 3
            for (int i = viewData.Count; i < 3; i++)
            {
                DataSource.Add(string.Empty, 0.0f, null, null);
            }
        }

        protected virtual void OnKpiDashboardRadarChartKpiNameSelected(KpiAggregationLevel level, KpiThemeResult theme, KpiResult kpi)
        {
            KpiSelected?.Invoke(this, new KpiAggregationLevelEventArgs(level, theme, kpi));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Init();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            KpiDashboardRadarChartDataLocation location;

            // Both lookups use rectangles cached by the last paint, so hovering matches exactly
            // what is on screen. The first rectangle containing the cursor wins.
            location = _paintCache.CoordinatenVanNamen.FirstOrDefault(dl => dl.Outline.Contains(e.Location));
            SetCurrentDataForClick(location?.Data);

            location = _paintCache.DataLocaties.FirstOrDefault(dl => dl.Outline.Contains(e.Location));
            SetCurrentDataForEllipse(location?.Data);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (_toolTip != null)
            {
                _toolTip.Hide(this);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            FireEventIfClickedOnLocation();
        }

        private void FireEventIfClickedOnLocation()
        {
            if (_currentDataForClickAction != null)
            {
                // Raises RadarDiagramDataClicked first and then KpiSelected with the stored level
                // and the entry's theme and KPI results.
                OnRadarDiagramDataClicked(_currentDataForClickAction);
                OnKpiDashboardRadarChartKpiNameSelected(_currentKpiAggregationLevel, _currentDataForClickAction.KpiThemeResult, _currentDataForClickAction.KpiResult);
            }
        }

        public void SetCurrentDataForClick(KpiDashboardRadarChartData data)
        {
            // Same-reference data is a no-op, which avoids repaints on every mouse move over the
            // same title.
            if (ReferenceEquals(_currentDataForClickAction, data))
            {
                return;
            }

            KpiDashboardRadarChartData previous = _currentDataForClickAction;
            _currentDataForClickAction = AllowClickOnData ? data : null;

            // Both the old and the new title rectangles are invalidated, so the underline moves
            // without a full repaint.
            InvalidateOutlineOfData(_paintCache.CoordinatenVanNamen, previous);
            InvalidateOutlineOfData(_paintCache.CoordinatenVanNamen, _currentDataForClickAction);
        }

        public void SetCurrentDataForEllipse(KpiDashboardRadarChartData data)
        {
            if (ReferenceEquals(_currentDataForEllipse, data))
            {
                return;
            }

            KpiDashboardRadarChartData previous = _currentDataForEllipse;
            _currentDataForEllipse = data;

            // The old and new point rectangles are repainted so the highlight ellipse moves with
            // the cursor.
            InvalidateOutlineOfData(_paintCache.DataLocaties, previous);
            InvalidateOutlineOfData(_paintCache.DataLocaties, _currentDataForEllipse);

            UpdateToolTip();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Forms.ToolTip.Show(System.String,System.Windows.Forms.IWin32Window,System.Drawing.Point)", Justification = "String format is suitable for all (western) languages.")]
        private void UpdateToolTip()
        {
            if (_currentDataForEllipse == null)
            {
                _toolTip.Hide(this);
                return;
            }

            // Places the tooltip 20 pixels below the cursor. With the current culture, a mark of
            // 6.2 reads "Name: 6.2" and a mark of 7 reads "Name: 7".
            Point location = PointToClient(Cursor.Position);
            location.Y += 20;
            string toolTip = string.Format(CultureInfo.CurrentCulture, "{0}: {1:#0.#}", _currentDataForEllipse.Name, _currentDataForEllipse.Mark);
            _toolTip.Show(toolTip, this, location);
        }

        /// <summary>
        /// Holds the pens, brushes, fonts and string formats for the whole control lifetime, so
        /// painting allocates none of them.
        /// </summary>
        private class PaintTools : IDisposable
        {
            private Font _titleFont;

            public const int DashLength = 8;

            public Font TitleFont
            {
                get { return _titleFont; }
                set
                {
                    _titleFont = value;
                    // Setting the title font also creates its bold underlined variant used for the
                    // hovered title.
                    TitleFontUnderlined = new Font(TitleFont, FontStyle.Bold | FontStyle.Underline);
                }
            }

            public Font TitleFontUnderlined { get; private set; }

            /// <summary>
            /// These two pens come from the shared Pens class, so Dispose leaves them alone and
            /// disposes only the objects created here.
            /// </summary>
            public readonly Pen PenWeb = Pens.DarkGray;
            public readonly Pen PenAxis = Pens.Gray;
            public readonly Pen PenDash = new Pen(Color.Black, 2.0f);
            public readonly Brush BrushNorm = new SolidBrush(Color.FromArgb(127, Color.Gray));
            public readonly Brush BrushCijfer = new SolidBrush(Color.FromArgb(150, 243, 123, 33)); // orange
            public readonly Pen PenPolygon = new Pen(Color.FromArgb(127, Color.Black), 2.0f);
            public readonly StringFormat FormatRightCenter = new StringFormat();
            private readonly StringFormat _formatCenter = new StringFormat();

            public PaintTools()
            {
                FormatRightCenter.Alignment = StringAlignment.Far;
                FormatRightCenter.LineAlignment = StringAlignment.Center;

                _formatCenter.Alignment = StringAlignment.Center;
                _formatCenter.LineAlignment = StringAlignment.Center;
            }

            public void Dispose()
            {
                PenDash.Dispose();
                BrushNorm.Dispose();
                BrushCijfer.Dispose();
                PenPolygon.Dispose();
                FormatRightCenter.Dispose();
                _formatCenter.Dispose();
            }
        }

        /// <summary>
        /// Geometry and hit-test data recomputed on every paint and read by the mouse handlers
        /// between paints.
        /// </summary>
        private class PaintCache
        {
            public PointF Center;
            public double AnglePerItemInDeg;
            public float Length;
            /// <summary>
            /// Rebuilt while the titles are drawn, in each paint.
            /// </summary>
            public readonly List<KpiDashboardRadarChartDataLocation> CoordinatenVanNamen = new List<KpiDashboardRadarChartDataLocation>();
            /// <summary>
            /// Replaced wholesale with the result of drawing the data polygon.
            /// </summary>
            public List<KpiDashboardRadarChartDataLocation> DataLocaties = new List<KpiDashboardRadarChartDataLocation>();
        }

        public event EventHandler<KpiDashboardRadarChartDataEventArgs> RadarDiagramDataClicked;

        protected virtual void OnRadarDiagramDataClicked(KpiDashboardRadarChartData data)
        {
            RadarDiagramDataClicked?.Invoke(this, new KpiDashboardRadarChartDataEventArgs(data));
        }

        private class KpiDashboardRadarChartDataSource : BindingList<KpiDashboardRadarChartData>
        {
            public void Add(string name, float mark, KpiThemeResult kpiThemeResult, KpiResult kpiResult)
            {
                Add(new KpiDashboardRadarChartData(name, mark, kpiThemeResult, kpiResult));
            }
        }

        #region RadarDiagram

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            Invalidate();
        }

        private void InvalidateOutlineOfData(IEnumerable<KpiDashboardRadarChartDataLocation> items, KpiDashboardRadarChartData data)
        {
            if (data == null)
            {
                return;
            }

            // Only the first location holding this exact data instance is invalidated, after which
            // the loop returns.
            foreach (KpiDashboardRadarChartDataLocation locatie in items.Where(locatie => locatie.Data == data))
            {
                using (var area = new Region(locatie.Outline))
                {
                    Invalidate(area);
                }

                return;
            }
        }

        #endregion

        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // InitPaint must run before drawing because every point position depends on the
            // centre, radius and angle it caches.
            Graphics = e.Graphics;
            InitPaint();

            Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            try
            {
                DrawItems();
            }
            finally
            {
                // Restores the default smoothing even when drawing throws, because this Graphics
                // belongs to the paint event.
                Graphics.SmoothingMode = SmoothingMode.Default;
            }
        }

        private void InitPaint()
        {
            // With the default size 304×253 the centre is (152, 126.5) and the radius is 126.5 −
            // 30 = 96.5. Five entries give 72 degrees per axis.
            _paintCache.Center = new PointF(Width / 2.0f, Height / 2.0f);
            _paintCache.Length = Math.Min(_paintCache.Center.X, _paintCache.Center.Y) - 30;
            _paintCache.AnglePerItemInDeg = 360.0f / DataSource.Count;
        }

        private void DrawItems()
        {
            DrawAxesAndTitles();

            // Ring spacing follows the radius: 115 or more draws every mark, 35 or more every
            // second and smaller every fifth. For a radius of 96.5 this gives rings at 0, 2, 4, 6,
            // 8 and 10, and the ring values are labelled because 96.5 exceeds 65.
            int cijferIndexIncrement = _paintCache.Length >= 115 ? 1 : _paintCache.Length >= 35 ? 2 : 5;
            for (int i = 0; i <= 10; i += cijferIndexIncrement)
            {
                DrawLinesBetweenAxes(i);
                if (_paintCache.Length > 65)
                {
                    DrawAxisValue(i);
                }
            }

            // The grey reference polygon at mark 6 is drawn before the orange data polygon, so the
            // data lies on top. Its entries are new objects, so it never gets the hover ellipse.
            DrawPolygonData(GetDataSourceWithCijfer(6.0f), _paintTools.BrushNorm);
            _paintCache.DataLocaties = DrawPolygonData(DataSource, _paintTools.BrushCijfer);

            DrawTitle();
        }

        /// <summary>
        /// Builds one nameless entry per axis with the same mark, giving a regular polygon at that
        /// level.
        /// </summary>
        private List<KpiDashboardRadarChartData> GetDataSourceWithCijfer(float mark)
        {
            var result = new List<KpiDashboardRadarChartData>();
            for (int i = 0; i < DataSource.Count; i++)
            {
                result.Add(new KpiDashboardRadarChartData(string.Empty, mark, null, null));
            }

            return result;
        }

        private List<KpiDashboardRadarChartDataLocation> DrawPolygonData(IList<KpiDashboardRadarChartData> dataSource, Brush brush)
        {
            var result = new List<KpiDashboardRadarChartDataLocation>();

            if (dataSource.Count == 0)
            {
                return result;
            }

            var points = new PointF[dataSource.Count];
            RectangleF outline = RectangleF.Empty;
            for (int i = 0; i < dataSource.Count; i++)
            {
                KpiDashboardRadarChartData data = dataSource[i];

                points[i] = GetTarget(i, data.Mark);

                result.Add(new KpiDashboardRadarChartDataLocation(data, points[i]));
                // The hovered point is found by reference, so only the data polygon can match it.
                if (ReferenceEquals(_currentDataForEllipse, data))
                {
                    outline = KpiDashboardRadarChartDataLocation.GetOutlineFromPoint(points[i]);
                }
            }

            Graphics.FillPolygon(brush, points);

            Graphics.DrawPolygon(_paintTools.PenPolygon, points);

            if (!outline.IsEmpty)
            {
                Graphics.DrawEllipse(_paintTools.PenPolygon, outline);
            }

            return result;
        }

        private void DrawAxesAndTitles()
        {
            _paintCache.CoordinatenVanNamen.Clear();

            for (int i = 0; i < DataSource.Count; i++)
            {
                KpiDashboardRadarChartData data = DataSource[i];

                double angel;
                // Mark 10 gives the axis end on the outer ring, where the title is anchored.
                PointF anderePunt = GetTarget(i, 10, out angel);

                Graphics.DrawLine(_paintTools.PenAxis, _paintCache.Center, anderePunt);

                DrawAndCacheTitle(data, angel, anderePunt);
            }
        }

        private void DrawAndCacheTitle(KpiDashboardRadarChartData data, double angleDeg, PointF point)
        {
            if (string.IsNullOrEmpty(data.Name))
            {
                // No title means also no outline, skip
                return;
            }

            using (StringFormat stringFormat = CreateStringFormatFromAngle(angleDeg))
            {
                double cos = Math.Cos(angleDeg);
                double sin = Math.Sin(angleDeg);

                // For an axis pointing almost straight up, as index 0 does, the title is lifted 50
                // pixels so it clears the top of the axis.
                if (sin <= -0.5 && Math.Abs(cos) < 0.1)
                {
                    point.Y -= 50;
                }

                // The rectangle is measured with the regular title font, so the underlined font
                // draws in the same area.
                RectangleF location = GetOutline(point, data.Name, stringFormat);

                Font font = ReferenceEquals(data, _currentDataForClickAction) ? _paintTools.TitleFontUnderlined : _paintTools.TitleFont;

                Graphics.DrawString(data.Name, font, Brushes.Black, location, stringFormat);

                // Stores the drawn rectangle so the mouse handlers can hit-test this title.
                _paintCache.CoordinatenVanNamen.Add(new KpiDashboardRadarChartDataLocation(data, location));
            }
        }

        /// <summary>
        /// The caller owns the returned StringFormat and disposes it after drawing.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "StringFormat is disposed in calling method. Ownership is returned to calling method.")]
        private static StringFormat CreateStringFormatFromAngle(double angleRad)
        {
            StringFormat stringFormat = new StringFormat();

            double cos = Math.Cos(angleRad);
            double sin = Math.Sin(angleRad);

            if (sin <= -0.5)
            {
                stringFormat.LineAlignment = StringAlignment.Far; // bottom
            }
            else if (sin <= 0.5)
            {
                stringFormat.LineAlignment = StringAlignment.Far; // bottom
            }

            if (Math.Abs(cos) < 0.1)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }
            else if (cos < 0)
            {
                stringFormat.Alignment = StringAlignment.Far;
            }

            return stringFormat;
        }

        /// <summary>
        /// Measures the title, moves the rectangle so the anchor point matches the alignment and
        /// then keeps it within the client area.
        /// </summary>
        public RectangleF GetOutline(PointF location, string title, StringFormat stringFormat)
        {
            var textSize = Graphics.MeasureString(title, _paintTools.TitleFont);

            RectangleF outline = new RectangleF(location, textSize);
            outline = OffsetOutlineWithStringFormat(outline, stringFormat);
            outline = EnsureOutlineWithinView(outline);

            return outline;
        }

        private static RectangleF OffsetOutlineWithStringFormat(RectangleF outline, StringFormat stringFormat)
        {
            float dx = 0.0f;
            float dy = 0.0f;

            // Far alignment puts the anchor at the text's right or bottom edge. For example, a
            // title 40 wide gets dx = −40, so it ends at the axis point.
            switch (stringFormat.Alignment)
            {
                case StringAlignment.Center:
                    dx = -outline.Size.Width / 2.0f;
                    break;
                case StringAlignment.Far:
                    dx = -outline.Size.Width;
                    break;
            }

            switch (stringFormat.LineAlignment)
            {
                case StringAlignment.Center:
                    dy = -outline.Size.Height / 2.0f;
                    break;
                case StringAlignment.Far:
                    dy = -outline.Size.Height;
                    break;
            }

            outline.Offset(dx, dy);
            return outline;
        }

        private RectangleF EnsureOutlineWithinView(RectangleF outline)
        {
            // The edges are corrected in the order left, top, right, bottom. A rectangle wider or
            // taller than the view ends up aligned to the right or bottom edge.
            if (outline.Left < DisplayRectangle.Left)
            {
                outline.Offset(DisplayRectangle.Left - outline.Left, 0.0f);
            }
            if (outline.Top < DisplayRectangle.Top)
            {
                outline.Offset(0.0f, DisplayRectangle.Top - outline.Top);
            }
            if (outline.Right > DisplayRectangle.Right)
            {
                outline.Offset(DisplayRectangle.Right - outline.Right, 0.0f);
            }
            if (outline.Bottom > DisplayRectangle.Bottom)
            {
                outline.Offset(0.0f, DisplayRectangle.Bottom - outline.Bottom);
            }

            return outline;
        }

        private void DrawLinesBetweenAxes(float cijfer)
        {
            for (int i = 0; i < DataSource.Count; i++)
            {
                // Joins each axis to the previous one at the same mark, wrapping index 0 to the
                // last axis, to close the ring.
                PointF p = GetTarget(i > 0 ? i - 1 : DataSource.Count - 1, cijfer);
                double angel;
                PointF anderePunt = GetTarget(i, cijfer, out angel);
                Graphics.DrawLine(_paintTools.PenWeb, p, anderePunt);
                // Adds an 8-pixel tick at a right angle to the axis, a quarter turn
                // counter-clockwise, at each ring crossing.
                PointF punt2 = GetLocation(angel - (Math.PI / 2.0), PaintTools.DashLength);
                Graphics.DrawLine(_paintTools.PenDash, anderePunt.X, anderePunt.Y, anderePunt.X + punt2.X, anderePunt.Y + punt2.Y);
            }
        }

        private PointF GetTarget(int index, float cijfer)
        {
            double radians;
            return GetTarget(index, cijfer, out radians);
        }

        private PointF GetTarget(int index, float cijfer, out double angleRad)
        {
            // Axis 0 starts at −90°, which points up because screen Y grows downward, and the axes
            // follow clockwise. With 72 degrees per axis, index 1 lies at −18°.
            angleRad = ((index * _paintCache.AnglePerItemInDeg) - 90) * Math.PI / 180.0;
            // Mark scales linearly from the centre to the full radius. With a radius of 96.5, mark
            // 6 lies 57.9 pixels out.
            float waarde = (cijfer / 10f) * _paintCache.Length;
            return GetLocation(angleRad, waarde, _paintCache.Center);
        }

        private static PointF GetLocation(double angleRad, float length)
        {
            return GetLocation(angleRad, length, PointF.Empty);
        }

        private static PointF GetLocation(double angleRad, float length, PointF offset)
        {
            var x = length * (float) Math.Cos(angleRad) + offset.X;
            var y = length * (float) Math.Sin(angleRad) + offset.Y;

            return new PointF(x, y);
        }

        private void DrawAxisValue(float cijfer)
        {
            // Ring values are written along axis 0, 8 pixels to the left and right-aligned, so
            // they sit beside the axis line.
            PointF location = GetTarget(0, cijfer);
            location.X -= 8;

            string value = cijfer.ToString("#0", CultureInfo.CurrentCulture);
            Graphics.DrawString(value, _paintTools.TitleFont, Brushes.Black, location, _paintTools.FormatRightCenter);
        }

        private void DrawTitle()
        {
            if (string.IsNullOrEmpty(Label))
            {
                return;
            }

            // The heading font is created and disposed on each paint, at 14 points bold, in the
            // title font's family.
            using (Font font = new Font(_paintTools.TitleFont.FontFamily, 14.0f, FontStyle.Bold))
            {
                var rectangle = new RectangleF(10, 0, Width, font.Height + 15);
                Graphics.DrawString(Label, font, Brushes.Black, rectangle);
            }
        }

        #endregion

        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            // The paint tools are disposed only inside this check, together with the designer
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
                if (_paintTools != null)
                {
                    _paintTools.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SuspendLayout();
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // KpiRadarChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "KpiRadarChartControl";
            this.Size = new System.Drawing.Size(304, 253);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private UltraToolTipManager ultraToolTipManager1;

        #endregion
    }

    public class KpiDashboardRadarChartDataEventArgs : EventArgs
    {
        public KpiDashboardRadarChartData Data { get; private set; }

        public KpiDashboardRadarChartDataEventArgs(KpiDashboardRadarChartData data)
        {
            Data = data;
        }
    }

    /// <summary>
    /// Pairs an entry with the screen rectangle used to hit-test it, either a title's text area or
    /// a square around a data point.
    /// </summary>
    public class KpiDashboardRadarChartDataLocation
    {
        public KpiDashboardRadarChartData Data { get; private set; }
        public RectangleF Outline { get; private set; }
        private const int PointSize = 10;

        public KpiDashboardRadarChartDataLocation(KpiDashboardRadarChartData data, PointF location) : this(data, GetOutlineFromPoint(location))
        {
        }

        public KpiDashboardRadarChartDataLocation(KpiDashboardRadarChartData data, RectangleF outline)
        {
            Data = data;
            Outline = outline;
        }

        public static RectangleF GetOutlineFromPoint(PointF location)
        {
            // Makes a 10×10 square centred on the point; for (100, 50) this gives (95, 45, 10,
            // 10).
            return new RectangleF(location.X - PointSize / 2.0f, location.Y - PointSize / 2.0f, PointSize, PointSize);
        }
    }

    /// <summary>
    /// Mark is plotted on the chart's 0–10 scale; the theme and KPI results are carried through to
    /// the click events.
    /// </summary>
    public class KpiDashboardRadarChartData
    {
        public string Name { get; set; }
        public float Mark { get; set; }

        public KpiThemeResult KpiThemeResult { get; set; }

        public KpiResult KpiResult { get; set; }

        public KpiDashboardRadarChartData(string name, float mark, KpiThemeResult kpiThemeResult, KpiResult kpiResult)
        {
            Name = name;
            Mark = mark;
            KpiThemeResult = kpiThemeResult;
            KpiResult = kpiResult;
        }
    }
}
