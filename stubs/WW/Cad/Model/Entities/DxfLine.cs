// Stand-in for WW.Cad.Model.Entities.DxfLine of the WW.Cad library, which can't be had.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfLine : DxfEntity
    {
        public DxfLine()
        {
        }

        public DxfLine(Point2D start, Point2D end)
        {
            Start = new Point3D(start.X, start.Y, 0);
            End = new Point3D(end.X, end.Y, 0);
        }

        public DxfLine(EntityColor color, Point2D start, Point2D end) : this(start, end)
        {
            Color = color;
        }

        public Point3D Start { get; set; }

        public Point3D End { get; set; }
    }
}
