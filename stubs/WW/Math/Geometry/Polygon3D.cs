// Stand-in for WW.Math.Geometry.Polygon3D of the WW.Cad library, which can't be had.
using System.Collections.Generic;

namespace WW.Math.Geometry
{
    public class Polygon3D : List<Point3D>
    {
        public Polygon3D()
        {
        }

        public Polygon3D(IEnumerable<Point3D> points)
            : base(points)
        {
        }

        /// <summary>
        /// Each point transformed by the matrix, its Z dropped.
        /// </summary>
        /// <summary>
        /// The area centroid of the planar polygon and its plane (normal by Newell's method);
        /// null for both when the polygon has no area.
        /// </summary>
        public Point3D? GetCentroid(out Plane3D? plane)
        {
            plane = null;
            if (Count < 3)
            {
                return null;
            }

            var normal = new Vector3D(0, 0, 0);
            for (var i = 0; i < Count; i++)
            {
                Point3D a = this[i], b = this[(i + 1) % Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            if (normal.GetLength() < 1e-12)
            {
                return null;
            }
            normal.Normalize();

            double totalArea = 0, x = 0, y = 0, z = 0;
            for (var i = 1; i < Count - 1; i++)
            {
                var area = Vector3D.DotProduct(Vector3D.CrossProduct(this[i] - this[0], this[i + 1] - this[0]), normal) / 2;
                totalArea += area;
                x += area * (this[0].X + this[i].X + this[i + 1].X) / 3;
                y += area * (this[0].Y + this[i].Y + this[i + 1].Y) / 3;
                z += area * (this[0].Z + this[i].Z + this[i + 1].Z) / 3;
            }
            var centroid = new Point3D(x / totalArea, y / totalArea, z / totalArea);
            plane = new Plane3D(normal, centroid);
            return centroid;
        }

        /// <summary>
        /// The smallest axis-aligned box holding all points; throws for an empty polygon.
        /// </summary>
        public Bounds3D GetBounds()
        {
            if (Count == 0)
            {
                throw new System.InvalidOperationException("The polygon has no points.");
            }
            Point3D min = this[0], max = this[0];
            foreach (var p in this)
            {
                min = new Point3D(System.Math.Min(min.X, p.X), System.Math.Min(min.Y, p.Y), System.Math.Min(min.Z, p.Z));
                max = new Point3D(System.Math.Max(max.X, p.X), System.Math.Max(max.Y, p.Y), System.Math.Max(max.Z, p.Z));
            }
            return new Bounds3D(min, max);
        }

        public Polygon2D GetProjection2D(Matrix4D matrix)
        {
            var result = new Polygon2D();
            foreach (var p in this)
            {
                result.Add(matrix.TransformTo2D(p));
            }
            return result;
        }
    }
}
