// Stand-in for WW.Cad.Model.Entities.DxfCircle and DxfArc of the WW.Cad library, which can't be had; arc angles are in radians.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfCircle : DxfEntity
    {
        public DxfCircle()
        {
        }

        public DxfCircle(EntityColor color, Point2D center, double radius)
        {
            Color = color;
            Center = new Point3D(center.X, center.Y, 0);
            Radius = radius;
        }

        public Point3D Center { get; set; }

        public double Radius { get; set; }
    }

    public class DxfArc : DxfEntity
    {
        public Point3D Center { get; set; }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }
    }
}
