using System;
using System.Drawing;
using System.Linq;
using WW.Cad.Base;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Drawing helpers of the wizard previews: outlines, filled shapes and dimension lines with
    /// their captions, in pixel coordinates.
    /// </summary>
    public static class Draw
    {
        private const float TickSize = 3;
        private static readonly Font CaptionFont = new Font(FontFamily.GenericSansSerif, 7f);

        public static void DrawLine(Graphics g, Pen pen, double x1, double y1, double x2, double y2)
        {
            g.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
        }

        public static void DrawRectangle(Graphics g, Pen pen, double x, double y, double width, double height, Color fillColor)
        {
            using (var brush = new SolidBrush(fillColor))
                g.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height);
            g.DrawRectangle(pen, (float)x, (float)y, (float)width, (float)height);
        }

        public static void DrawPath(Graphics g, Pen pen, PointD[] points)
        {
            g.DrawPolygon(pen, ToPointFs(points));
        }

        public static void DrawPath(Graphics g, Pen pen, PointD[] points, Color fillColor)
        {
            using (var brush = new SolidBrush(fillColor))
                g.FillPolygon(brush, ToPointFs(points));
            DrawPath(g, pen, points);
        }

        /// <summary>
        /// Draws a dimension line of the given length from (x, y), along X for a caption at the top
        /// or bottom and along Y for one at the left or right, with the caption beside it on that
        /// side. The short caption replaces the caption when that does not fit along the line.
        /// </summary>
        public static void DrawUnitLine(Graphics g, double x, double y, double length, StringLocation location, string caption, string shortCaption = "", bool drawLine = true)
        {
            DrawUnitLine(g, x, y, length, location, caption, shortCaption, Color.Black, drawLine);
        }

        public static void DrawUnitLine(Graphics g, double x, double y, double length, StringLocation location, string caption, string shortCaption, Color color)
        {
            DrawUnitLine(g, x, y, length, location, caption, shortCaption, color, true);
        }

        private static void DrawUnitLine(Graphics g, double x, double y, double length, StringLocation location, string caption, string shortCaption, Color color, bool drawLine)
        {
            var horizontal = location == StringLocation.Top || location == StringLocation.Bottom;
            float x1 = (float)x, y1 = (float)y;
            float x2 = horizontal ? (float)(x + length) : x1, y2 = horizontal ? y1 : (float)(y + length);

            using (var pen = new Pen(color))
            using (var brush = new SolidBrush(color))
            {
                if (drawLine)
                {
                    g.DrawLine(pen, x1, y1, x2, y2);
                    if (horizontal)
                    {
                        g.DrawLine(pen, x1, y1 - TickSize, x1, y1 + TickSize);
                        g.DrawLine(pen, x2, y2 - TickSize, x2, y2 + TickSize);
                    }
                    else
                    {
                        g.DrawLine(pen, x1 - TickSize, y1, x1 + TickSize, y1);
                        g.DrawLine(pen, x2 - TickSize, y2, x2 + TickSize, y2);
                    }
                }

                var text = caption ?? string.Empty;
                var size = g.MeasureString(text, CaptionFont);
                if (size.Width > Math.Abs(length) && !string.IsNullOrEmpty(shortCaption))
                {
                    text = shortCaption;
                    size = g.MeasureString(text, CaptionFont);
                }

                var state = g.Save();
                g.TranslateTransform((x1 + x2) / 2, (y1 + y2) / 2);
                if (!horizontal)
                    g.RotateTransform(location == StringLocation.Left ? -90 : 90);
                // The caption lies outside its line: above it at the top, and beyond it at the left
                // and right, where the turned text's top faces outward.
                var above = location != StringLocation.Bottom;
                g.DrawString(text, CaptionFont, brush, -size.Width / 2, above ? -size.Height - 1 : 1);
                g.Restore(state);
            }
        }

        /// <summary>
        /// Keeps a size between 0 and max.
        /// </summary>
        public static double NormalizeOffset(double value, double max)
        {
            return NormalizeOffset(value, 0, max);
        }

        public static double NormalizeOffset(double value, double min, double max)
        {
            return NormalizeOffset(value, min, max, true, true);
        }

        /// <summary>
        /// Keeps a value at or above min when limitMin holds and at or below max when limitMax holds.
        /// </summary>
        public static double NormalizeOffset(double value, double min, double max, bool limitMin, bool limitMax)
        {
            if (limitMax && value > max) value = max;
            if (limitMin && value < min) value = min;
            return value;
        }

        public static float NormalizeOffset(float value, float max)
        {
            return (float)NormalizeOffset((double)value, 0, max);
        }

        public static float NormalizeOffset(float value, float min, float max)
        {
            return (float)NormalizeOffset((double)value, min, max);
        }

        private static PointF[] ToPointFs(PointD[] points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }
    }
}
