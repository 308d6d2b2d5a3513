/*
 * Each wrapper converts its arguments through X and Y and then calls the matching Graphics method.
 * All drawing therefore shares one static transform, and its identity defaults leave coordinates
 * unchanged.
 */
using System.Drawing;
using System.Linq;

namespace Gardavik.NuoGui.Views.Library.RoomDiagram
{
    /// <summary>
    /// Draws in the room diagram's fixed grid units: every coordinate and size is scaled by the factors and moved by the
    /// offsets that the diagram sets from its size before it paints.
    /// </summary>
    internal static class ScaleDraw
    {
        /// <summary>
        /// A factor of 1 and an offset of 0 draw in plain pixels until the diagram sets them.
        /// </summary>
        public static double FactorX { get; set; } = 1;

        public static double FactorY { get; set; } = 1;

        public static double OffsetX { get; set; }

        public static double OffsetY { get; set; }

        /// <summary>
        /// Maps a unit coordinate to pixels: with OffsetX 10 and FactorX 2, x = 5 becomes 20.
        /// </summary>
        private static float X(double x) => (float)(OffsetX + x * FactorX);

        private static float Y(double y) => (float)(OffsetY + y * FactorY);

        private static PointF Convert(Point point) => new PointF(X(point.X), Y(point.Y));

        /// <summary>
        /// Sizes are only scaled, never offset; a negative factor yields a negative width or
        /// height.
        /// </summary>
        public static RectangleF ConvertRectangle(double x, double y, double width, double height) => new RectangleF(X(x), Y(y), (float)(width * FactorX), (float)(height * FactorY));

        public static void DrawLine(Graphics g, Pen pen, double x1, double y1, double x2, double y2) => g.DrawLine(pen, X(x1), Y(y1), X(x2), Y(y2));

        public static void DrawRectangle(Graphics g, Pen pen, double x, double y, double width, double height)
        {
            RectangleF rectangle = ConvertRectangle(x, y, width, height);
            g.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static void FillRectangle(Graphics g, Brush brush, double x, double y, double width, double height) => g.FillRectangle(brush, ConvertRectangle(x, y, width, height));

        public static void DrawEllipse(Graphics g, Pen pen, double x, double y, double width, double height) => g.DrawEllipse(pen, ConvertRectangle(x, y, width, height));

        public static void FillEllipse(Graphics g, Brush brush, double x, double y, double width, double height) => g.FillEllipse(brush, ConvertRectangle(x, y, width, height));

        /// <summary>
        /// Each integer point is converted on its own through Convert, which gives float points.
        /// </summary>
        public static void FillPolygon(Graphics g, Brush brush, Point[] points) => g.FillPolygon(brush, points.Select(Convert).ToArray());

        public static void DrawBezier(Graphics g, Pen pen, Point p1, Point p2, Point p3, Point p4) => g.DrawBezier(pen, Convert(p1), Convert(p2), Convert(p3), Convert(p4));

        /// <summary>
        /// Only the text's anchor point is transformed; the font keeps its size whatever the
        /// factors are.
        /// </summary>
        public static void DrawString(Graphics g, string text, Font font, Brush brush, double x, double y) => g.DrawString(text, font, brush, X(x), Y(y));
    }
}
