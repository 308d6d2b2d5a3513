/*
 * Paints KPI marks in an Infragistics grid as shaded, rounded badges. GetPhasesToFilter asks for
 * the before-draw phase only on text editor elements. DrawElement then checks the cell's column
 * key against ColumnNames, which callers fill. For a numeric cell it paints a gray shadow, a
 * mark-colored badge and the centered text, and returns true so the grid skips its own drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Gardavik.Elements.Views.Plugin
{
    public class KpiMarkUltraGridDrawFilter : IUIElementDrawFilter
    {
        public HashSet<string> ColumnNames { get; }

        public KpiMarkUltraGridDrawFilter()
        {
            ColumnNames = new HashSet<string>();
        }

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // The cast relies on GetPhasesToFilter returning a phase only for
            // EditorWithTextUIElement. Cells in columns not listed keep the default drawing.
            var cell = (UltraGridCell)((EditorWithTextUIElement)drawParams.Element).GetContext(typeof(UltraGridCell));
            return ColumnNames.Contains(cell.Column.Key) && DrawElement(drawParams, cell);
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Only text editor elements are filtered, and only before their normal drawing.
            return drawParams.Element is EditorWithTextUIElement ? DrawPhase.BeforeDrawElement : DrawPhase.None;
        }

        #endregion

        private static bool DrawElement(UIElementDrawParams drawParams, UltraGridCell cell)
        {
            // Parsing uses the invariant culture, so the text must use a period as decimal point.
            // Text that does not parse returns false and the grid draws the cell normally.
            if (double.TryParse(cell.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
            {
                var kpiColor = KpiColors.DetermineMarkColor(value);
                // The colors are written to the cell's appearance and then read back below for the
                // fill and the text.
                cell.Appearance.BackColor = kpiColor;
                cell.Appearance.ForeColor = kpiColor.ToContrast();

                var originalRectangle = drawParams.Element.Rect;
                const float widthScalePercentage = 15;
                const float heightScalePercentage = 15;
                // Shrinks each side by 15 percent: a 100 x 20 cell gives Inflate(-15, -3), leaving
                // a 70 x 14 badge centered in the cell.
                var horizontalInflation = (originalRectangle.Width * (widthScalePercentage / 100));
                var verticalInflation = (originalRectangle.Height * (heightScalePercentage / 100));
                originalRectangle.Inflate((int)Math.Round(-horizontalInflation),
                                        (int)Math.Round(-verticalInflation));

                var shadowRectangle = originalRectangle;
                const int horizontalOffset = 2;
                const int verticalOffset = 2;
                // The shadow is the badge moved 2 pixels right and down. It is painted first, so
                // the badge covers all of it except the lower-right edge.
                shadowRectangle.Offset(horizontalOffset, verticalOffset);
                const int cornerRadius = 12;
                FillRoundedRectangle(drawParams.Graphics,
                                        shadowRectangle,
                                        cornerRadius,
                                        Color.Gray);
                FillRoundedRectangle(drawParams.Graphics,
                                        originalRectangle,
                                        cornerRadius,
                                        cell.Appearance.BackColor);
                using (var textBrush = new SolidBrush(cell.Appearance.ForeColor))
                using (var textFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    drawParams.Graphics.DrawString(cell.Text, drawParams.Font, textBrush, originalRectangle, textFormat);
                }

                // True tells the grid that this element has been fully drawn.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the outline from four quarter arcs of diameter cornerRadius, clockwise from the
        /// top-left corner; CloseAllFigures adds the straight edges between them. The gray outline
        /// is drawn before the fill, and antialiasing is on only for these two calls.
        /// </summary>
        private static void FillRoundedRectangle(Graphics graphics, Rectangle bounds, int cornerRadius, Color fillColor)
        {
            using (var rectanglePath = new GraphicsPath())
            {
                rectanglePath.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
                rectanglePath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
                rectanglePath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                rectanglePath.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                rectanglePath.CloseAllFigures();

                using (var fillBrush = new SolidBrush(fillColor))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.DrawPath(Pens.Gray, rectanglePath);
                    graphics.FillPath(fillBrush, rectanglePath);
                    graphics.SmoothingMode = SmoothingMode.Default;
                }
            }
        }
    }
}
