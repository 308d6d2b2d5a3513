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
