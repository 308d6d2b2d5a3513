/*
 * Tests the polygon helpers on simple axis-aligned and diagonal cases. One test sections a wall
 * face by an overlapping window face, and the other strips a collinear point from a polygon in
 * place.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using WW.Math;
using WW.Math.Geometry;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Library.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Builds a rectangle from x0 to x1 and from z0 to z1 at y = 2, so the section test works
        /// outside the horizontal plane.
        /// </summary>
        private static Polygon3D WallFace(double x0, double x1, double z0, double z1)
        {
            // A face in the vertical plane y = 2.
            return new Polygon3D(new[]
            {
                new Point3D(x0, 2, z0), new Point3D(x1, 2, z0), new Point3D(x1, 2, z1), new Point3D(x0, 2, z1),
            });
        }

        [Fact]
        public void SectionOfOverlappingFacesSplitsIntoIntersectionAndDifference()
        {
            var wall = WallFace(0, 4, 0, 3);
            var window = WallFace(3, 6, 1, 2);

            int countIntersection, countDifference;
            // The wall spans 0..4 by 0..3 and the window spans 3..6 by 1..2. Their overlap is 1 by
            // 1, which leaves 12 − 1 = 11 of wall. The intersection pieces come first in the
            // result, followed by the difference pieces.
            var pieces = wall.GetSection(window, out countIntersection, out countDifference);

            Assert.Equal(1, countIntersection);
            Assert.Equal(1, countDifference);
            Assert.Equal(1.0, pieces[0].GetArea(), 6);
            Assert.Equal(11.0, pieces[1].GetArea(), 6);
            // Every point of every piece must stay in the plane y = 2.
            Assert.All(pieces.SelectMany(p => p), p => Assert.Equal(2.0, p.Y, 6));
        }

        [Fact]
        public void APointOnAStraightDiagonalEdgeIsStripped()
        {
            var polygon = new Polygon3D(new[] { new Point3D(0, 0, 0), new Point3D(1, 1, 1), new Point3D(2, 2, 2), new Point3D(0, 0, 5) });

            // The point (1,1,1) lies on the straight edge from (0,0,0) to (2,2,2), so it is
            // removed from the polygon itself.
            MathSupplements.StripRedundantPoints(polygon);

            Assert.Equal(new[] { new Point3D(0, 0, 0), new Point3D(2, 2, 2), new Point3D(0, 0, 5) }, polygon);
        }
    }
}
