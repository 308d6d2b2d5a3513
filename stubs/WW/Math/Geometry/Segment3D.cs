// Stand-in for WW.Math.Geometry.Segment3D of the WW.Cad library, which can't be had.
namespace WW.Math.Geometry
{
    public struct Segment3D
    {
        public Point3D Start;
        public Point3D End;

        public Segment3D(Point3D start, Point3D end)
        {
            Start = start;
            End = end;
        }

        public Point3D GetCenter()
        {
            return new Point3D((Start.X + End.X) / 2, (Start.Y + End.Y) / 2, (Start.Z + End.Z) / 2);
        }
    }
}
