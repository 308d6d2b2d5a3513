/*
 * Exposes MathSupplements geometry routines as extension methods on WW.Math points, vectors,
 * lines, segments, planes and polygons. Each method only forwards its arguments and passes back
 * the result or out values. Overloads without a tolerance pass a fixed 0.0005; callers that need
 * another tolerance use the overload that takes one. No state is kept here.
 */
using System.Collections.Generic;
using WW.Math;
using WW.Math.Geometry;
using static WW.Math.Geometry.Triangulator2D;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics
{
    public static class MathSupplementsExtensionMethods
    {
        /// <summary>
        /// The point overloads of Round return a rounded point, whereas the polygon overloads
        /// further down return nothing.
        /// </summary>
        public static Point2D Round(this Point2D point, int digits)
        {
            return MathSupplements.Round(point, digits);
        }

        public static bool IsSimilar(this Point3D p1, Point3D p2)
        {
            // This uses the default tolerance of 0.0005, the same default used by the other
            // tolerance-less overloads in this class.
            return MathSupplements.IsSimular(p1, p2, 0.0005);
        }

        public static bool IsSimilar(this Point3D p1, Point3D p2, double tolerance)
        {
            return MathSupplements.IsSimular(p1, p2, tolerance);
        }

        public static Point3D Round(this Point3D point, int digits)
        {
            return MathSupplements.Round(point, digits);
        }

        public static double Angle(this Vector3D v1, Vector3D v2)
        {
            // Angle and AngleInDegrees call separate MathSupplements methods; neither is converted
            // from the other here.
            return MathSupplements.Angle(v1, v2);
        }

        public static double AngleInDegrees(this Vector3D v1, Vector3D v2)
        {
            return MathSupplements.AngleInDegrees(v1, v2);
        }

        public static bool IsPointOnLine(this Line3D line, Point3D point)
        {
            // The line check uses the default 0.0005; the next overload lets the caller pass its
            // own tolerance.
            return MathSupplements.IsPointOnLine(line, point, 0.0005);
        }

        public static bool IsPointOnLine(this Line3D line, Point3D point, double tolerance)
        {
            return MathSupplements.IsPointOnLine(line, point, tolerance);
        }

        public static bool Intersection(this Line3D own, Line3D other, out Point3D v)
        {
            // The result is split between the returned bool and the out point, and MathSupplements
            // sets both.
            return MathSupplements.Intersection(own, other, out v);
        }

        public static bool IsPointOnSegment(this Segment2D segment, Point2D point)
        {
            // This 2D segment check uses the default tolerance; the 3D segment overloads below
            // follow the same pattern.
            return MathSupplements.IsPointOnSegment(segment, point, 0.0005);
        }

        public static bool IsPointOnSegment(this Segment2D segment, Point2D point, double tolerance)
        {
            return MathSupplements.IsPointOnSegment(segment, point, tolerance);
        }

        public static bool IsPointOnSegment(this Segment3D segment, Point3D point)
        {
            return MathSupplements.IsPointOnSegment(segment, point, 0.0005);
        }

        public static bool IsPointOnSegment(this Segment3D segment, Point3D point, double tolerance)
        {
            return MathSupplements.IsPointOnSegment(segment, point, tolerance);
        }

        public static bool Intersection(this Segment3D own, Segment3D other, out Point3D v)
        {
            // Segment counterpart of the line Intersection above, with the same shape of a bool
            // result plus an out point.
            return MathSupplements.Intersection(own, other, out v);
        }

        public static bool IsPointOnPlane(this Plane3D plane, Point3D point)
        {
            // There are plane checks for a single point and for a whole segment, each with either
            // the 0.0005 default or a caller-supplied tolerance.
            return MathSupplements.IsPointOnPlane(plane, point, 0.0005);
        }

        public static bool IsPointOnPlane(this Plane3D plane, Point3D point, double tolerance)
        {
            return MathSupplements.IsPointOnPlane(plane, point, tolerance);
        }

        public static bool IsSegmentOnPlane(this Plane3D plane, Segment3D segment)
        {
            return MathSupplements.IsSegmentOnPlane(plane, segment, 0.0005);
        }

        public static bool IsSegmentOnPlane(this Plane3D plane, Segment3D segment, double tolerance)
        {
            return MathSupplements.IsSegmentOnPlane(plane, segment, tolerance);
        }

        public static Point3D? GetProjectionPoint(this Plane3D plane, Point3D point)
        {
            // The nullable return type means callers must be ready for the case where no
            // projection point is returned.
            return MathSupplements.GetProjectionPoint(plane, point);
        }

        public static Polygon2D GetPolygon2D(this Polygon3D polygon, Matrix4D matrix)
        {
            // Converts through Polygon3D2Polygon2D using the given Matrix4D; GetPolygon3D below
            // goes the other way through Polygon2D2Polygon3D.
            return MathSupplements.Polygon3D2Polygon2D(polygon, matrix);
        }

        public static Polygon3D GetPolygon3D(this Polygon2D polygon, Matrix4D matrix)
        {
            return MathSupplements.Polygon2D2Polygon3D(polygon, matrix);
        }

        public static void Round(this Polygon2D polygon, int digits)
        {
            // Unlike the point overloads of Round, this returns nothing, so the caller keeps
            // working with its own polygon reference.
            MathSupplements.Round(polygon, digits);
        }

        public static double GetPerimeter(this Polygon2D polygon)
        {
            return MathSupplements.GetPerimeter(polygon);
        }

        public static bool IsPointOnEdge(this Polygon2D polygon, Point2D point)
        {
            return MathSupplements.IsPointOnEdge(polygon, point);
        }

        public static double GetMinimumX(this Polygon2D polygon)
        {
            // The four extent methods each forward separately, so getting all four bounds takes
            // four calls.
            return MathSupplements.GetMinimumX(polygon);
        }

        public static double GetMaximumX(this Polygon2D polygon)
        {
            return MathSupplements.GetMaximumX(polygon);
        }

        public static double GetMinimumY(this Polygon2D polygon)
        {
            return MathSupplements.GetMinimumY(polygon);
        }

        public static double GetMaximumY(this Polygon2D polygon)
        {
            return MathSupplements.GetMaximumY(polygon);
        }

        public static bool IsInside(this Polygon2D parent, Polygon2D child, bool includeBorder)
        {
            // includeBorder is passed through unchanged; IsOverlap below takes no such flag.
            return MathSupplements.IsInside(parent, child, includeBorder);
        }

        public static bool IsOverlap(this Polygon2D parent, Polygon2D child)
        {
            return MathSupplements.IsOverlap(parent, child);
        }

        public static Matrix4D GetProjectionMatrix(this Polygon3D polygon, Vector3D unitVector)
        {
            // There are two projection-matrix overloads: one takes only the unit vector and the
            // other also takes a right vector.
            return MathSupplements.GetProjectionMatrix(polygon, unitVector);
        }

        public static Matrix4D GetProjectionMatrix(this Polygon3D polygon, Vector3D unitVector, Vector3D right)
        {
            return MathSupplements.GetProjectionMatrix(polygon, unitVector, right);
        }

        public static void Round(this Polygon3D polygon, int digits)
        {
            MathSupplements.Round(polygon, digits);
        }

        /// <summary>
        /// Exists, IsPointOnEdge and IsInside each take a Point3D but forward to different
        /// MathSupplements checks.
        /// </summary>
        public static bool Exists(this Polygon3D polygon, Point3D point)
        {
            return MathSupplements.Exists(polygon, point);
        }

        public static bool IsSimilar(this Polygon3D polygon, Polygon3D other)
        {
            // Polygon comparison forwards to IsSimular and, unlike the point overloads, takes no
            // tolerance.
            return MathSupplements.IsSimular(polygon, other);
        }

        public static bool IsPointOnEdge(this Polygon3D polygon, Point3D point)
        {
            return MathSupplements.IsPointOnEdge(polygon, point);
        }

        public static bool IsSegmentOnEdge(this Polygon3D polygon, Segment3D segment, bool bidirectional)
        {
            // bidirectional is passed through unchanged.
            return MathSupplements.IsSegmentOnEdge(polygon, segment, bidirectional);
        }

        public static bool IsSegmentCuttingPolygon(this Polygon3D polygon, Segment3D segment)
        {
            return MathSupplements.IsSegmentCuttingPolygon(polygon, segment);
        }

        public static bool IsInside(this Polygon3D polygon, Point3D point)
        {
            return MathSupplements.IsInside(polygon, point);
        }

        public static bool IsPlane(this Polygon3D polygon)
        {
            return MathSupplements.IsPlane(polygon);
        }

        public static bool HasDoublePoints(this Polygon3D polygon)
        {
            return MathSupplements.HasDoublePoints(polygon);
        }

        public static bool HasSamePlane(this Polygon3D pg1, Polygon3D pg2)
        {
            return MathSupplements.HasSamePlane(pg1, pg2);
        }

        public static IList<Polygon3D> GetSection(this Polygon3D pg3D1, Polygon3D pg3D2, out int countIntersection, out int countDifference)
        {
            // Both counts come back through out parameters alongside the returned list of
            // polygons.
            return MathSupplements.GetSection(pg3D1, pg3D2, out countIntersection, out countDifference);
        }

        public static double GetArea(this Polygon3D polygon)
        {
            return MathSupplements.GetArea(polygon);
        }

        public static double GetPerimeter(this Polygon3D polygon)
        {
            return MathSupplements.GetPerimeter(polygon);
        }

        public static bool Shrink(this Polygon3D polygon, double percentage)
        {
            // percentage is passed on unchanged, and the bool result comes from MathSupplements.
            return MathSupplements.Shrink(polygon, percentage);
        }

        public static void StripRedundantPoints(this Polygon3D polygon)
        {
            // Returns nothing, like the polygon overloads of Round.
            MathSupplements.StripRedundantPoints(polygon);
        }

        public static bool IsDisfigured(this Polygon3D polygon)
        {
            return MathSupplements.IsDisfigured(polygon);
        }

        public static Plane3D? GetPlaneII(this Polygon3D polygon)
        {
            // The nullable return means callers must handle a polygon for which no plane is
            // returned.
            return MathSupplements.GetPlaneII(polygon);
        }

        public static Vector3D GetNormal(this Polygon3D polygon)
        {
            return MathSupplements.GetNormal(polygon);
        }

        public static void Triangulate(this IList<Polygon3D> polygons, out IList<Triangle> resultingTriangles, out IList<Point3D> points)
        {
            // The 3D overload outputs an IList<Point3D>, while the 2D overload, which takes lists
            // of Point2D, outputs a List<Point2D>. Both output the triangles as Triangle values
            // from Triangulator2D.
            MathSupplements.Triangulate(polygons, out resultingTriangles, out points);
        }

        public static void Triangulate(this IList<IList<Point2D>> polygons, out IList<Triangle> resultingTriangles, out List<Point2D> points)
        {
            MathSupplements.Triangulate(polygons, out resultingTriangles, out points);
        }
    }
}
