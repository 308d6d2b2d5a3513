// Stand-in for WW.Math.Geometry.Line3D of the WW.Cad library, which can't be had.
namespace WW.Math.Geometry
{
    public struct Line3D
    {
        public Point3D Origin;
        public Vector3D Direction;

        public Line3D(Point3D origin, Vector3D direction)
        {
            Origin = origin;
            Direction = direction;
        }
    }
}
