/*
 * Unit tests of the 3D vector, line and polygon types. They cover cross and dot products, angles
 * and tolerant equality, and intersection of infinite lines against bounded pieces. They also
 * cover polygon area and normal, inside/border/outside classification of points, and hashing that
 * agrees with equality. Square gives a fixed polygon for several tests.
 */
using Gardavik.Elements.ExternalSystems.Shared3D;
using Xunit;

namespace Gardavik.Foundation2.Tests
{
    public class Geometry3DTests
    {
        /// <summary>
        /// Builds a square in the z = 0 plane, with one corner at the origin and sides of the given
        /// size, its corners in counter-clockwise order seen from +z.
        /// </summary>
        private static Polygon3D Square(double size)
        {
            return new Polygon3D(new[]
            {
                new Vector3D(0, 0, 0), new Vector3D(size, 0, 0), new Vector3D(size, size, 0), new Vector3D(0, size, 0)
            });
        }

        [Fact]
        public void VectorProducts()
        {
            var x = new Vector3D(1, 0, 0);
            var y = new Vector3D(0, 1, 0);
            Assert.Equal(new Vector3D(0, 0, 1), x.CrossProduct(y));
            Assert.Equal(0.0, x.DotProduct(y));
            Assert.Equal(90.0, x.AngleInDegrees(y), 6);
            // Vectors 0.0005 apart in x compare equal with ==, so the equality has a tolerance at
            // least that large.
            Assert.True(new Vector3D(1, 2, 3) == new Vector3D(1.0005, 2, 3));
        }

        [Fact]
        public void LinesIntersectOnlyWithinTheirPieces()
        {
            var a = new Line3D(new Vector3D(0, 0, 0), new Vector3D(4, 4, 0));
            var b = new Line3D(new Vector3D(0, 4, 0), new Vector3D(4, 0, 0));
            // The diagonals of the 4 x 4 square cross at (2, 2, 0), inside both pieces.
            Assert.True(a.IntersectionLinePiece(b, out var p));
            Assert.Equal(new Vector3D(2, 2, 0), p);

            // shortB runs from (0, 4) to (1, 3) on the line x + y = 4. That line meets a at (2,
            // 2), past shortB's end, so the infinite lines meet but the pieces do not.
            var shortB = new Line3D(new Vector3D(0, 4, 0), new Vector3D(1, 3, 0));
            Assert.True(a.Intersection(shortB, out _));
            Assert.False(a.IntersectionLinePiece(shortB, out _));

            // Same direction as b but lifted to z = 1, so it never meets a, which lies at z = 0.
            var skew = new Line3D(new Vector3D(0, 4, 1), new Vector3D(4, 0, 1));
            Assert.False(a.Intersection(skew, out _));
        }

        [Fact]
        public void PolygonAreaNormalAndPointInPolygon()
        {
            var square = Square(2);
            Assert.Equal(4.0, square.Area(), 6);
            var tilted = new Polygon3D(new[]
            {
                new Vector3D(0, 0, 0), new Vector3D(2, 0, 0), new Vector3D(2, 1, 1), new Vector3D(0, 1, 1)
            });
            // The edges are 2 along x and (0, 1, 1) of length √2, so the area is 2√2.
            Assert.Equal(2 * System.Math.Sqrt(2), tilted.Area(), 6);
            var normal = square.Normal();
            // The normal is not unit length: its size is twice the area, for example 8 for this
            // square of area 4. Its sign follows the winding, hence Abs.
            Assert.Equal(2 * square.Area(), System.Math.Abs(normal.Z), 6);
            Assert.Equal(0.0, normal.X, 6);

            Assert.Equal(Polygon3D.PointInPolygonType.Inside, square.PointInPolygon(new Vector3D(0.5, 1.2, 0)));
            Assert.Equal(Polygon3D.PointInPolygonType.Border, square.PointInPolygon(new Vector3D(2, 1, 0)));
            Assert.Equal(Polygon3D.PointInPolygonType.Outside, square.PointInPolygon(new Vector3D(3, 1, 0)));
            // (1, 1, 1) lies over the square's inside but off its plane, and counts as Outside.
            Assert.Equal(Polygon3D.PointInPolygonType.Outside, square.PointInPolygon(new Vector3D(1, 1, 1)));
        }

        [Fact]
        public void APointHalfwayAlongTheFirstEdgeIsOnTheBorder()
        {
            Assert.Equal(Polygon3D.PointInPolygonType.Border, Square(2).PointInPolygon(new Vector3D(1, 0, 0)));
        }

        [Fact]
        public void EqualVectorsAndLinesMatchInHashedCollections()
        {
            var v = new Vector3D(1, 2, 3);
            Assert.True(new System.Collections.Generic.HashSet<Vector3D> { v }.Contains(v.Clone()));
            var line = new Line3D(new Vector3D(0, 0, 0), new Vector3D(4, 0, 0));
            Assert.True(new System.Collections.Generic.HashSet<Line3D> { line }.Contains(line.Clone()));
        }

        [Fact]
        public void ParallelVectorsMakeNoAngle()
        {
            // (0, 6, 8) is twice (0, 3, 4): the dot product is 50 and the lengths are 5 and 10, so
            // the cosine is exactly 1 and the angle is 0.
            Assert.Equal(0.0, new Vector3D(0, 3, 4).AngleInDegrees(new Vector3D(0, 6, 8)), 6);
        }

        [Fact]
        public void PerpendicularVectorsWithARoundingResidueArePerpendicular()
        {
            // The dot product 0.1 + 0.2 - 0.3 leaves a residue of about 5.6e-17 in doubles, which
            // must still count as perpendicular. The second pair's dot product is 0.1, which must
            // not.
            Assert.True(new Vector3D(1, 1, 1).IsPerpendicular(new Vector3D(0.1, 0.2, -0.3)));
            Assert.False(new Vector3D(1, 0, 0).IsPerpendicular(new Vector3D(0.1, 1, 0)));
        }
    }
}
