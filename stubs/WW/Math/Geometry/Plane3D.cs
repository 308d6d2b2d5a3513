// Stand-in for WW.Math.Geometry.Plane3D of the WW.Cad library, which can't be had.
namespace WW.Math.Geometry
{
    /// <summary>
    /// The plane through a point with the given normal: Normal . p = Distance.
    /// </summary>
    public struct Plane3D
    {
        public Vector3D Normal;
        public double Distance;

        public Plane3D(Vector3D normal, Point3D point)
        {
            Normal = normal;
            Distance = Vector3D.DotProduct(normal, point - new Point3D(0, 0, 0));
        }

        /// <summary>
        /// The t for which line.Origin + t * line.Direction lies on the plane; null when the line runs parallel to it.
        /// </summary>
        public double? GetIntersectionCoefficient(Line3D line)
        {
            var denominator = Vector3D.DotProduct(Normal, line.Direction);
            if (System.Math.Abs(denominator) < 1e-12)
            {
                return null;
            }
            return (Distance - Vector3D.DotProduct(Normal, line.Origin - new Point3D(0, 0, 0))) / denominator;
        }

        public Point3D? GetIntersection(Line3D line)
        {
            var t = GetIntersectionCoefficient(line);
            if (t == null)
            {
                return null;
            }
            return line.Origin + line.Direction * t.Value;
        }
    }
}
