using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using WW.Math;
using WW.Math.Geometry;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics
{
    /// <summary>
    /// Helper functions for math related stuff.
    /// </summary>
    public static class MathSupplements
    {
        /// <summary> The tolerance to be used for comparing two 2D-vectors. </summary>
        public const double Vector2DTolerance = 0.0005;

        /// <summary> The tolerance to be used for comparing two 3D-vectors. </summary>
        public const double Vector3DTolerance = 0.0005;

        /// <summary> The tolerance to be used for comparing two 3D-planes. </summary>
        public const double PlaneTolerance = 0.0009;

        /// <summary> The tolerance to be used for comparing two 3D-normals. </summary>
        public const double NormalsTolerance = 0.0005;

        /// <summary> The tolerance to be used for comparing lengths of Cross Products. </summary>
        public const double CrossProductLengthTolerance = 0.000001;

        /// <summary> Tolerantie voor het vergelijken van verschillen. </summary>
        private const double DeltaTolerance = Vector3DTolerance;

        /// <summary> Constante voor het bepalen van de stapgrootte. </summary>
        private const double ShrinkStepFactor = 0.1;

        /// <summary> Het aantal stappen dat gedaan mag worden, voordat er omgekeerd wordt gewerkt. </summary>
        private const int ShrinkSwitchTimes = 5000;

        /// <summary> De hoek-grens voor het verwijderen van lijnen zonder toevoeging. </summary>
        private const double StripRedundantAngle = 179;

        /// <summary>
        /// Converteert graden naar radialen.
        /// </summary>
        /// <param name="angle">The angle.</param>
        /// <returns>De hoek in radialen.</returns>
        public static double Degree2Radian(double angle)
        {
            // For example, 180 degrees gives π.
            return angle * Math.PI / 180;
        }

        /// <summary>
        /// Converteert radialen naar graden.
        /// </summary>
        /// <param name="radian">The angle.</param>
        /// <returns>De hoek in graden.</returns>
        public static double Radian2Degree(double radian)
        {
            // For example, π/2 gives 90 degrees.
            return radian * (180 / Math.PI);
        }

        /// <summary>
        /// Berekent de Quaternion die overeenkomt met de rotatie van de vector from naar de vector destination.
        /// </summary>
        /// <param name="from">The from.</param>
        /// <param name="destination">The destination.</param>
        /// <returns>De overeenkomstige Quaternion.</returns>
        public static QuaternionD GetRotationTo(Vector3D from, Vector3D destination)
        {
            return GetRotationTo(from, destination, Vector3D.Zero);
        }

        /// <summary>
        /// Berekent de Quaternion die overeenkomt met de rotatie van de vector from naar de vector destination.
        /// </summary>
        /// <param name="from">The from.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="fallbackAxis">The fallbackAxis.</param>
        /// <returns>De overeenkomstige Quaternion.</returns>
        public static QuaternionD GetRotationTo(Vector3D from, Vector3D destination, Vector3D fallbackAxis)
        {
            // Builds the shortest-arc quaternion. With theta the angle between the vectors, the
            // axis part is sin(theta/2) times the rotation axis and W is cos(theta/2).
            QuaternionD q;
            var v0 = from;
            var v1 = destination;
            v0.Normalize();
            v1.Normalize();

            double d = Vector3D.DotProduct(v0, v1);
            // Vectors that already point the same way need no rotation.
            if (d >= 1.0)
            {
                return QuaternionD.Identity;
            }

            // If the vectors are completely opposite, any axis with an angle of pi will do.
            // (Actually all we know is that the result will be a XYZ combination (not scalar) that is perpendicular to the from vector.)
            if (d < (1e-6f - 1.0f))
            {
                // A caller-supplied axis lets a half turn around a known direction be chosen, for
                // example one that stays within a plane.
                if (fallbackAxis != Vector3D.Zero)
                {
                    // just use the fallback
                    q = QuaternionD.FromAxisAngle(fallbackAxis, Math.PI);
                }
                else
                {
                    // OK, looks like we have to generate an arbitrary axis.
                    // Use cross product because that accounts for either of v0, v1 being 0 (no need to test)
                    Vector3D perpendicular = Vector3D.CrossProduct(Vector3D.XAxis, from);
                    if (perpendicular == Vector3D.Zero)
                    {
                        // Collinear too; this time use y axis (x and y can't be collinear or they would be parallel, and have failed the 'parallel' test at the start)
                        perpendicular = Vector3D.CrossProduct(Vector3D.YAxis, from);
                    }

                    // Normalize
                    perpendicular.Normalize();
                    q = QuaternionD.FromAxisAngle(perpendicular, Math.PI);
                }
            }
            else
            {
                // s equals 2cos(theta/2), because 2(1+cos theta) = 4cos²(theta/2). Dividing the
                // cross product (length sin theta) by s gives sin(theta/2). For vectors at 90
                // degrees: d=0, s=√2, and W=0.7071.
                var s = Math.Sqrt((1 + d) * 2);
                double f = 1 / s;

                var c = Vector3D.CrossProduct(v0, v1);

                q.X = c.X * f;
                q.Y = c.Y * f;
                q.Z = c.Z * f;
                q.W = s * 0.5;

                q.Normalize();
            }

            return q;
        }

        /// <summary>
        /// Rond een Point2D af op het gegeven aantal cijfers achter de komma.
        /// </summary>
        /// <param name="point">The point to be rounded.</param>
        /// <param name="digits">The number of digits to be used rounded after the comma.</param>
        /// <returns>De afgeronde punt.</returns>
        public static Point2D Round(Point2D point, int digits)
        {
            return new Point2D(Math.Round(point.X, digits), Math.Round(point.Y, digits));
        }

        /// <summary>
        /// Detecteert of twee punten binnen de standaard nauwkeurigheid op dezelfde plaats liggen.
        /// </summary>
        /// <param name="p1">Het eerste punt.</param>
        /// <param name="p2">Het tweede punt.</param>
        /// <returns> True indien de twee punten binnen de standaard nauwkeurigheid op dezelfde plaats liggen. </returns>
        public static bool IsSimular(Point3D p1, Point3D p2)
        {
            return IsSimular(p1, p2, Vector3DTolerance);
        }

        /// <summary>
        /// Detecteert of twee punten binnen een gegeven nauwkeurigheid op dezelfde plaats liggen.
        /// </summary>
        /// <param name="p1">Het eerste punt.</param>
        /// <param name="p2">Het tweede punt.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns> True indien de twee punten binnen de gegeven nauwkeurigheid op dezelfde plaats liggen. </returns>
        public static bool IsSimular(Point3D p1, Point3D p2, double tolerance)
        {
            // The 10 percent margin makes the test stricter. The distance must be below 0.9 times
            // the tolerance, so for the default of 0.0005 it must be under 0.00045.
            double localTolerance = tolerance * ShrinkStepFactor;
            var v = p2 - p1;
            return ((v.GetLength()) + localTolerance) < tolerance;
        }

        /// <summary>
        /// Rond een Point3D af op het gegeven aantal cijfers achter de komma.
        /// </summary>
        /// <param name="point">The point to be rounded.</param>
        /// <param name="digits">The number of digits to be used rounded after the comma.</param>
        /// <returns>De afgeronde punt.</returns>
        public static Point3D Round(Point3D point, int digits)
        {
            return new Point3D(Math.Round(point.X, digits), Math.Round(point.Y, digits), Math.Round(point.Z, digits));
        }

        /// <summary>
        /// Bepaalt de hoek in radialen tussen de twee gegeven vectoren.
        /// </summary>
        /// <param name="v1">De eerste vector.</param>
        /// <param name="v2">De tweede vector.</param>
        /// <returns>De hoek in radialen tussen de twee gegeven vectoren.</returns>
        public static double Angle(Vector3D v1, Vector3D v2)
        {
            Vector3D vn1 = new Vector3D(v1);
            Vector3D vn2 = new Vector3D(v2);
            vn1.Normalize();
            vn2.Normalize();
            // Both vectors are normalised first, so their lengths do not affect the angle. The
            // result lies in 0..π.
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, Vector3D.DotProduct(vn1, vn2))));
        }

        /// <summary>
        /// Bepaalt de hoek in graden tussen de twee gegeven vectoren.
        /// </summary>
        /// <param name="v1">De eerste vector.</param>
        /// <param name="v2">De tweede vector.</param>
        /// <returns>De hoek in graden tussen de twee gegeven vectoren.</returns>
        public static double AngleInDegrees(Vector3D v1, Vector3D v2)
        {
            return Radian2Degree(Angle(v1, v2));
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn-segment ligt.
        /// </summary>
        /// <param name="segment">Het lijn-segment.</param>
        /// <param name="point">Het punt.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn-segment ligt.</returns>
        public static bool IsPointOnSegment(Segment2D segment, Point2D point)
        {
            return IsPointOnSegment(segment, point, Vector2DTolerance);
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn-segment ligt.
        /// </summary>
        /// <param name="segment">Het lijn-segment.</param>
        /// <param name="point">Het punt.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn-segment ligt met een nauwkeurigheid opgegeven door tolerace.</returns>
        public static bool IsPointOnSegment(Segment2D segment, Point2D point, double tolerance)
        {
            Vector2D v = segment.End - segment.Start;
            // t is the negated projection parameter of the point onto the segment direction.
            // Adding t*v to (point - start) therefore leaves only the perpendicular offset from
            // the segment's line.
            double t = (v.X * (segment.Start.X - point.X) + v.Y * (segment.Start.Y - point.Y)) / (Vector2D.DotProduct(v, v));
            Vector2D line = new Vector2D((point.X + t * v.X) - segment.Start.X, (point.Y + t * v.Y) - segment.Start.Y);
            double localTolerance = tolerance * ShrinkStepFactor;
            double x = line.GetLength();
            // First rule: the point must lie within 0.9 times the tolerance of the infinite line.
            if ((x + localTolerance) > tolerance)
            {
                return false;
            }

            double x1 = (segment.Start - point).GetLength();
            double x2 = (segment.End - point).GetLength();
            // A point within tolerance of either endpoint counts as on the segment, even slightly
            // beyond it.
            if ((x1 + localTolerance) < tolerance || (x2 + localTolerance) < tolerance)
            {
                return true;
            }

            x = v.GetLength();
            // A point on the line lies between the endpoints only if it is no farther from either
            // end than the segment is long.
            if (x1 > x || x2 > x)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn ligt.
        /// </summary>
        /// <param name="line">De lijn.</param>
        /// <param name="point">Het punt.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn ligt.</returns>
        public static bool IsPointOnLine(Line3D line, Point3D point)
        {
            return IsPointOnLine(line, point, Vector3DTolerance);
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn ligt.
        /// </summary>
        /// <param name="line">De lijn.</param>
        /// <param name="point">Het punt.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn-segment ligt met een nauwkeurigheid opgegeven door tolerace.</returns>
        public static bool IsPointOnLine(Line3D line, Point3D point, double tolerance)
        {
            // Perpendicular offset of the point from the line, computed the same way as for
            // segments. The direction does not need to be unit length because t is divided by its
            // squared length.
            double t = (line.Direction.X * (line.Origin.X - point.X) + line.Direction.Y * (line.Origin.Y - point.Y) + line.Direction.Z * (line.Origin.Z - point.Z)) / (Vector3D.DotProduct(line.Direction, line.Direction));
            Vector3D v = new Vector3D((point.X + t * line.Direction.X) - line.Origin.X, (point.Y + t * line.Direction.Y) - line.Origin.Y, (point.Z + t * line.Direction.Z) - line.Origin.Z);
            double localTolerance = tolerance * ShrinkStepFactor;
            if (((v.GetLength()) + localTolerance) < tolerance)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Bepaalt het snijpunt tussen de gegeven lijnen.
        /// </summary>
        /// <param name="own">De eerste lijn.</param>
        /// <param name="other">De tweede lijn.</param>
        /// <param name="v">Het snijpunt.</param>
        /// <returns> True indien er een snijpunt is tussen de gegeven lijnen. </returns>
        public static bool Intersection(Line3D own, Line3D other, out Point3D v)
        {
            v = new Point3D(0.0, 0.0, 0.0);

            double[] directionP1 = { own.Direction.X, own.Direction.Y, own.Direction.Z };
            double[] directionP2 = { other.Direction.X, other.Direction.Y, other.Direction.Z };
            int i1 = 0;
            int i2 = 0;
            double d = 0;
            // Picks the first coordinate pair (XY, then YZ, then ZX) in which the two directions
            // are not parallel, so that the 2D system can be solved by Cramer's rule. If all three
            // determinants are within 0.0005 of zero, the lines count as parallel, false is
            // returned, and v stays at the origin.
            for (int i = 0; i < 3 && Math.Abs(d) <= Vector3DTolerance; i++)
            {
                i1 = i;
                i2 = i < 2 ? i + 1 : 0;
                d = (directionP1[i1] * directionP2[i2]) - (directionP1[i2] * directionP2[i1]);
            }

            if (Math.Abs(d) > Vector3DTolerance)
            {
                double tolerance = 0.00005;
                double[] origP1 = { own.Origin.X, own.Origin.Y, own.Origin.Z };
                double[] origP2 = { other.Origin.X, other.Origin.Y, other.Origin.Z };
                // t1 and t2 are the parameters of the crossing on each line within the chosen
                // coordinate plane.
                double t1 = ((directionP2[i2] * (origP2[i1] - origP1[i1])) - (directionP2[i1] * (origP2[i2] - origP1[i2]))) / d;
                double t2 = ((directionP1[i2] * (origP2[i1] - origP1[i1])) - (directionP1[i1] * (origP2[i2] - origP1[i2]))) / d;

                int i3 = i2 < 2 ? i2 + 1 : 0;
                // In 3D the lines meet only if they also agree on the remaining coordinate, to
                // within 0.0005 - 0.00005 = 0.00045. Otherwise they are skew.
                if (Math.Abs((origP1[i3] + (t1 * directionP1[i3])) - origP2[i3] - (t2 * directionP2[i3])) + tolerance < Vector3DTolerance)
                {
                    v.X = origP1[0] + (t1 * directionP1[0]);
                    v.Y = origP1[1] + (t1 * directionP1[1]);
                    v.Z = origP1[2] + (t1 * directionP1[2]);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn-segment ligt.
        /// </summary>
        /// <param name="segment">Het lijn-segment.</param>
        /// <param name="point">Het punt.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn-segment ligt.</returns>
        public static bool IsPointOnSegment(Segment3D segment, Point3D point)
        {
            return IsPointOnSegment(segment, point, Vector3DTolerance);
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven lijn-segment ligt.
        /// </summary>
        /// <param name="segment">Het lijn-segment.</param>
        /// <param name="point">Het punt.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns>True indien het gegeven punt op het gegeven lijn-segment ligt met een nauwkeurigheid opgegeven door tolerace.</returns>
        public static bool IsPointOnSegment(Segment3D segment, Point3D point, double tolerance)
        {
            Vector3D v = segment.End - segment.Start;
            // Same projection as the 2D overload. The line vector is the perpendicular offset of
            // the point from the segment's line.
            double t = (v.X * (segment.Start.X - point.X) + v.Y * (segment.Start.Y - point.Y) + v.Z * (segment.Start.Z - point.Z)) / (Vector3D.DotProduct(v, v));
            Vector3D line = new Vector3D((point.X + (t * v.X)) - segment.Start.X, (point.Y + (t * v.Y)) - segment.Start.Y, (point.Z + (t * v.Z)) - segment.Start.Z);
            double localTolerance = tolerance * ShrinkStepFactor;
            double x = line.GetLength();
            if ((x + localTolerance) > tolerance)
            {
                return false;
            }

            double x1 = (segment.Start - point).GetLength();
            double x2 = (segment.End - point).GetLength();
            if ((x1 + localTolerance) < tolerance || (x2 + localTolerance) < tolerance)
            {
                return true;
            }

            x = v.GetLength();
            if (x1 > x || x2 > x)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bepaalt het snijpunt tussen de gegeven lijnen.
        /// </summary>
        /// <param name="own">De eerste lijn.</param>
        /// <param name="other">De tweede lijn.</param>
        /// <param name="v">Het snijpunt.</param>
        /// <returns> True indien er een snijpunt is tussen de gegeven lijnen. </returns>
        public static bool Intersection(Segment3D own, Segment3D other, out Point3D v)
        {
            v = new Point3D(0.0, 0.0, 0.0);
            Line3D line1 = new Line3D(own.Start, own.End - own.Start);
            Line3D line2 = new Line3D(other.Start, other.End - other.Start);

            // The crossing of the carrier lines must lie on both segments within tolerance.
            if (line1.Intersection(line2, out v) && own.IsPointOnSegment(v) && other.IsPointOnSegment(v))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven vlak ligt.
        /// </summary>
        /// <param name="plane">Het vlak.</param>
        /// <param name="point">Het punt.</param>
        /// <returns> True indien het gegeven punt op het gegeven vlak ligt. </returns>
        public static bool IsPointOnPlane(Plane3D plane, Point3D point)
        {
            return IsPointOnPlane(plane, point, Vector3DTolerance);
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven vlak ligt.
        /// </summary>
        /// <param name="plane">Het vlak.</param>
        /// <param name="point">Het punt.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns> True indien het gegeven punt op het gegeven vlak ligt met een nauwkeurigheid zoals opgegeven in de tolerance parameter. </returns>
        public static bool IsPointOnPlane(Plane3D plane, Point3D point, double tolerance)
        {
            // The point is projected along the plane normal. It lies on the plane when it is
            // within tolerance of its own projection.
            Point3D? projectionPoint = GetProjectionPoint(plane, point);
            if (projectionPoint == null || !point.IsSimilar(projectionPoint.Value, tolerance))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Detecteert of een gegeven segment op een gegeven vlak ligt.
        /// </summary>
        /// <param name="plane">Het vlak.</param>
        /// <param name="segment">Het segment.</param>
        /// <returns> True indien het gegeven segment op het gegeven vlak ligt. </returns>
        public static bool IsSegmentOnPlane(Plane3D plane, Segment3D segment)
        {
            return IsSegmentOnPlane(plane, segment, Vector3DTolerance);
        }

        /// <summary>
        /// Detecteert of een gegeven segment op een gegeven vlak ligt.
        /// </summary>
        /// <param name="plane">Het vlak.</param>
        /// <param name="segment">Het segment.</param>
        /// <param name="tolerance">De nauwkeurigheid die gewenst is.</param>
        /// <returns> True indien het gegeven segment op het gegeven vlak ligt met een nauwkeurigheid zoals opgegeven in de tolerance parameter. </returns>
        public static bool IsSegmentOnPlane(Plane3D plane, Segment3D segment, double tolerance)
        {
            return IsPointOnPlane(plane, segment.Start, tolerance) && IsPointOnPlane(plane, segment.End, tolerance);
        }

        /// <summary>
        /// Berekent het punt Pn dat op het gegeven vlak ligt, en waarvoor het verschil tussen het punt Pn en het gegeven punt point bepaald wordt door een lijn met een richting die overeenkomt met de normaal van het gegeven vlak.
        /// </summary>
        /// <param name="plane">Het vlak waarop het punt te projecteren valt.</param>
        /// <param name="point">Het punt waarvan de projectie op plane bepaald wordt.</param>
        /// <returns> Het punt Pn dat op het gegeven vlak ligt, en waarvoor het verschil tussen het punt Pn en het gegeven punt point bepaald wordt door een lijn met een richting die overeenkomt met de normaal van het gegeven vlak. </returns>
        public static Point3D? GetProjectionPoint(Plane3D plane, Point3D point)
        {
            return plane.GetIntersection(new Line3D(point, plane.Normal));
        }

        /// <summary>
        /// Converteert een 3D polygon naar een 2D polygon op basis van een gegeven 4D matrix.
        /// </summary>
        /// <param name="polygon">De te converteren polygon.</param>
        /// <param name="matrix">De te gebruiken 4D matrix.</param>
        /// <returns>De geconverteerde polygom.</returns>
        public static Polygon2D Polygon3D2Polygon2D(Polygon3D polygon, Matrix4D matrix)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            return polygon.GetProjection2D(matrix);
        }

        /// <summary>
        /// Converteert een 2D polygon naar een 3D polygon op basis van een gegeven 4D matrix.
        /// </summary>
        /// <param name="polygon">De te converteren polygon.</param>
        /// <param name="matrix">De te gebruiken 4D matrix.</param>
        /// <returns>De geconverteerde polygom.</returns>
        public static Polygon3D Polygon2D2Polygon3D(Polygon2D polygon, Matrix4D matrix)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            var result = new Polygon3D();

            foreach (var p in polygon)
            {
                // The inverse of the 3D-to-2D matrix maps points back onto the original plane.
                result.Add(matrix.GetInverse().TransformTo3D(p));
            }

            return result;
        }

        /// <summary>
        /// Rond een Polygon2D af op het gegeven aantal cijfers achter de komma.
        /// </summary>
        /// <param name="polygon">The polygon to be rounded.</param>
        /// <param name="digits">The number of digits to be used rounded after the comma.</param>
        public static void Round(Polygon2D polygon, int digits)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            for (int i = 0; i < polygon.Count; i++)
            {
                polygon[i] = Round(polygon[i], digits);
            }
        }

        /// <summary>
        /// Berekent de omtrek van de gegeven polygon.
        /// </summary>
        /// <param name="polygon">De polygon.</param>
        /// <returns>De omtrek.</returns>
        public static double GetPerimeter(Polygon2D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            double result = 0;
            int l = polygon.Count;

            if (l > 0)
            {
                // Starting from the last point includes the closing edge. An empty polygon gives
                // 0.
                Point2D previousP = polygon[l - 1];
                foreach (Point2D p in polygon)
                {
                    result += (p - previousP).GetLength();
                    previousP = p;
                }
            }

            return result;
        }

        /// <summary>
        /// Detecteert of een gegeven punt op de rand van een gegeven polygon ligt.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <param name="point">Het gegeven punt.</param>
        /// <returns>True indien het gegeven punt op de rand van de gegeven polygon ligt; anders false.</returns>
        public static bool IsPointOnEdge(Polygon2D polygon, Point2D point)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int l = polygon.Count;
            // i trails j by one, starting at the last point, so the closing edge is tested too.
            int i = l - 1;
            for (int j = 0; j < l; ++j)
            {
                if (new Segment2D(polygon[i], polygon[j]).IsPointOnSegment(point))
                {
                    return true;
                }

                i = j;
            }

            return false;
        }

        /// <summary>
        /// Bepaalt de kleinste x-coördinaat van de opgegeven polygon.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>De kleinste x-coördinaat.</returns>
        public static double GetMinimumX(Polygon2D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            // An empty polygon returns double.MaxValue.
            double result = double.MaxValue;
            foreach (var p in polygon)
            {
                if (p.X < result)
                {
                    result = p.X;
                }
            }

            return result;
        }

        /// <summary>
        /// Bepaalt de grootste x-coördinaat van de opgegeven polygon.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>De grootste x-coördinaat.</returns>
        public static double GetMaximumX(Polygon2D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            // An empty polygon returns double.MinValue.
            double result = double.MinValue;
            foreach (var p in polygon)
            {
                if (p.X > result)
                {
                    result = p.X;
                }
            }

            return result;
        }

        /// <summary>
        /// Bepaalt de kleinste y-coördinaat van de opgegeven polygon.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>De kleinste y-coördinaat.</returns>
        public static double GetMinimumY(Polygon2D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            // An empty polygon returns double.MaxValue.
            double result = double.MaxValue;
            foreach (var p in polygon)
            {
                if (p.Y < result)
                {
                    result = p.Y;
                }
            }

            return result;
        }

        /// <summary>
        /// Bepaalt de grootste y-coördinaat van de opgegeven polygon.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>De grootste y-coördinaat.</returns>
        public static double GetMaximumY(Polygon2D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            // An empty polygon returns double.MinValue.
            double result = double.MinValue;
            foreach (var p in polygon)
            {
                if (p.Y > result)
                {
                    result = p.Y;
                }
            }

            return result;
        }

        /// <summary>
        /// Detecteert of een gegeven polygon child binnen de gegeven polygon parent ligt.
        /// </summary>
        /// <param name="parent">De polygon waarbinnen polygon child moet liggen.</param>
        /// <param name="child">De polygon waarvan gedetecteerd moet worden of hij wel of niet binnen polygon parent ligt.</param>
        /// <param name="includeBorder">Gaf om te detecteren of polygon parent en polygon child elkaar mogen berouren (true), of niet (false).</param>
        /// <returns> True indien polygon child binnen polygon parent ligt. </returns>
        public static bool IsInside(Polygon2D parent, Polygon2D child, bool includeBorder)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            if (child == null)
            {
                throw new ArgumentNullException("child");
            }

            // Only the vertices of child are tested. With includeBorder false, a vertex on
            // parent's edge makes the result false.
            foreach (var p in child)
            {
                if (!parent.IsInside(p))
                {
                    return false;
                }
                else if (!includeBorder && parent.IsPointOnEdge(p))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Detecteert of twee gegeven polygons overlapt.
        /// </summary>
        /// <param name="parent">De eerste polygon.</param>
        /// <param name="child">De tweede polygon.</param>
        /// <returns> True indien polygon child overlapt met polygon parent.</returns>
        public static bool IsOverlap(Polygon2D parent, Polygon2D child)
        {
            return Polygon2D.GetIntersection(new[] { parent }, new[] { child }).Count > 0;
        }

        /// <summary>
        /// Bepaalt de voor projectie benodigde Matrix voor een polygon en schuine buitenrichting.
        /// </summary>
        /// <param name="polygon">De polygon.</param>
        /// <param name="unitVector">De schuine buitenrichting.</param>
        /// <returns>De voor projectie benodigde Matrix.</returns>
        public static Matrix4D GetProjectionMatrix(Polygon3D polygon, Vector3D unitVector)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            // Fewer than 3 points give no normal, so no projection is applied.
            if (polygon.Count < 3)
            {
                return Matrix4D.Identity;
            }

            var matrix = Matrix4D.Identity;
            // Translation moves polygon[0] to the origin. The rotation then turns the polygon
            // normal onto unitVector. With Z as unitVector the polygon ends up in the z=0 plane,
            // so its X and Y are usable as 2D coordinates.
            matrix.M03 = -polygon[0].X;
            matrix.M13 = -polygon[0].Y;
            matrix.M23 = -polygon[0].Z;

            return Matrix4D.Multiply(QuaternionD.QuaternionToMatrix(MathSupplements.GetRotationTo(polygon.GetNormal(), unitVector)), matrix);
        }

        /// <summary>
        /// Bepaalt de voor projectie benodigde Matrix voor een polygon, schuine buitenrichting en xrichting (as).
        /// </summary>
        /// <param name="polygon">De polygon.</param>
        /// <param name="unitVector">De schuine buitenrichting.</param>
        /// <param name="right">De xrichting (as).</param>
        /// <returns>De voor projectie benodigde Matrix.</returns>
        public static Matrix4D GetProjectionMatrix(Polygon3D polygon, Vector3D unitVector, Vector3D right)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            if (polygon.Count < 3)
            {
                return Matrix4D.Identity;
            }

            Matrix4D matrix = MathSupplements.GetProjectionMatrix(polygon, unitVector);

            // An in-plane direction perpendicular to unitVector is turned onto right to fix the
            // rotation about the normal. When the normal is already parallel to unitVector this
            // direction has no length and the step is skipped.
            Vector3D p = Vector3D.CrossProduct(unitVector, polygon.GetNormal());
            if (p.GetLength() >= CrossProductLengthTolerance)
            {
                matrix = Matrix4D.Multiply(QuaternionD.QuaternionToMatrix(MathSupplements.GetRotationTo(p, right)), matrix);
            }

            return matrix;
        }

        /// <summary>
        /// Rond een Polygon3D af op het gegeven aantal cijfers achter de komma.
        /// </summary>
        /// <param name="polygon">The polygon to be rounded.</param>
        /// <param name="digits">The number of digits to be used rounded after the comma.</param>
        public static void Round(Polygon3D polygon, int digits)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            for (int i = 0; i < polygon.Count; i++)
            {
                polygon[i] = Round(polygon[i], digits);
            }
        }

        /// <summary>
        /// Detecteert of een gegeven punt op een gegeven polygon ligt.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <param name="searchPoint">Het punt.</param>
        /// <returns>True indien het punt op de polygon ligt.</returns>
        public static bool Exists(Polygon3D polygon, Point3D searchPoint)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            foreach (var point in polygon)
            {
                if (point.IsSimilar(searchPoint))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Detecteert of twee polygons (ongeveer) identiek zijn.
        /// </summary>
        /// <param name="polygon">De ene polygon.</param>
        /// <param name="other">De andere polygon.</param>
        /// <returns>True indien polygon (ongeveer) identiek is aan de polygon other.</returns>
        public static bool IsSimular(Polygon3D polygon, Polygon3D other)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            if (!polygon.HasSamePlane(other))
            {
                return false;
            }

            polygon.GetArea();
            other.GetArea();

            // Equal plane and equal area, with every vertex of this polygon on a vertex or edge of
            // the other, counts as the same shape.
            if (Math.Abs(polygon.GetArea() - other.GetArea()) > CrossProductLengthTolerance)
            {
                return false;
            }

            foreach (var p in polygon)
            {
                if (!Exists(other, p) && !IsPointOnEdge(other, p))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Detecteert of een gegeven punt op de rand van een gegeven polygon ligt.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <param name="point">Het gegeven punt.</param>
        /// <returns>True indien point op de rand van polygon ligt.</returns>
        public static bool IsPointOnEdge(Polygon3D polygon, Point3D point)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int l = polygon.Count;
            // i trails j by one, starting at the last point, so the closing edge is tested too.
            int i = l - 1;
            for (int j = 0; j < l; ++j)
            {
                if (IsPointOnSegment(new Segment3D(polygon[i], polygon[j]), point))
                {
                    return true;
                }

                i = j;
            }

            return false;
        }

        /// <summary>
        /// Detecteert of een gegeven lijn segment samenvalt met de rand van de gegeven polygon.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <param name="segment">Het lijn-segment.</param>
        /// <param name="bidirectional">Indien true, telt het segment ook wanneer het in tegengestelde richting op de rand ligt.</param>
        /// <returns>True indien segment samenvalt met een rand van de polygon.</returns>
        public static bool IsSegmentOnEdge(Polygon3D polygon, Segment3D segment, bool bidirectional)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int l = polygon.Count;
            int i = l - 1;
            for (int j = 0; j < l; ++j)
            {
                // Edge i to j is matched in polygon order. The reverse order matches only when
                // bidirectional is set.
                if (IsSimular(polygon[i], segment.Start) && IsSimular(polygon[j], segment.End))
                {
                    return true;
                }
                else if (bidirectional && IsSimular(polygon[j], segment.Start) && IsSimular(polygon[i], segment.End))
                {
                    return true;
                }

                i = j;
            }

            return false;
        }

        /// <summary>
        /// Checkt of een lijnsegment de polygon in twee delen snijdt. Hierbij moet dit segment bij voorkeur op de polygon liggen, maar dat hoeft niet.
        /// </summary>
        /// <param name="polygon">De polygon.</param>
        /// <param name="segment">Het segment.</param>
        /// <returns>True indien het segment de polygon in tweeen snijd.</returns>
        public static bool IsSegmentCuttingPolygon(Polygon3D polygon, Segment3D segment)
        {
            // A segment that matches an edge in either direction does not split the polygon.
            if (IsSegmentOnEdge(polygon, segment, true))
            {
                return false; //// Ligt op de rand, dan niet.
            }

            // The segment cuts only when both ends are polygon vertices and its midpoint lies
            // inside, which makes it a diagonal across the interior.
            if (Exists(polygon, segment.Start) && Exists(polygon, segment.End))
            {
                if (IsInside(polygon, segment.GetCenter()))
                {
                    return true; //// Punt erop en midden in polygon, dan wel.
                }
            }

            return false;
        }

        /// <summary>
        /// Detecteert of een gegeven punt binnen een gegeven polygon ligt.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <param name="point">Het punt.</param>
        /// <returns>True indien het punt binnen de polygon ligt.</returns>
        public static bool IsInside(Polygon3D polygon, Point3D point)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            var matrix = MathSupplements.GetProjectionMatrix(polygon, Vector3D.ZAxis);
            // The test runs in 2D after flattening the polygon onto the z=0 plane.
            return polygon.GetProjection2D(matrix).IsInside(matrix.TransformTo2D(point));
        }

        /// <summary>
        /// Detecteert of de gegeven polygon een planaire polygon is.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>True indien de gegeven polygon een planaire polygon is.</returns>
        public static bool IsPlane(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int l = polygon.Count;
            // Fewer than 3 points span no plane, and 3 points always do.
            if (l < 3)
            {
                return false;
            }
            else if (l == 3)
            {
                return true;
            }

            Plane3D? plane = polygon.GetPlaneII();
            if (plane == null)
            {
                return false;
            }

            Vector3D normal = polygon.GetNormal();
            double min = double.MaxValue;
            double max = double.MinValue;

            foreach (Point3D point in polygon)
            {
                Line3D line = new Line3D(point, normal);
                double? coeff = plane.Value.GetIntersectionCoefficient(line);
                if (coeff != null)
                {
                    if (coeff.Value < min)
                    {
                        min = coeff.Value;
                    }

                    if (coeff.Value > max)
                    {
                        max = coeff.Value;
                    }
                }
            }

            // The spread of the vertex distances along the normal must stay below 0.0009 - 0.00009
            // = 0.00081.
            double tolerance = 0.00009;
            if ((max - min + tolerance) > PlaneTolerance)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Detecteert of een polygon twee punten heeft die samenvallen.
        /// </summary>
        /// <param name="polygon">De te bekijken polygon.</param>
        /// <returns>True indien de opgegeven poylgon twee punten heeft die samenvallen.</returns>
        public static bool HasDoublePoints(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int n = polygon.Count;
            for (int i = 0; i < n - 1; i++)
            {
                for (int j = i + 1; j < n; j++)
                {
                    if (polygon[i].IsSimilar(polygon[j]))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Detecteert of twee polygons in dezelfde plane liggen.
        /// </summary>
        /// <param name="pg1">De ene polygon.</param>
        /// <param name="pg2">De andere polygon.</param>
        /// <returns>True indien beide polygons in dezelfde plane liggen.</returns>
        public static bool HasSamePlane(Polygon3D pg1, Polygon3D pg2)
        {
            if (pg1 == null)
            {
                throw new ArgumentNullException("pg1");
            }

            if (pg2 == null)
            {
                throw new ArgumentNullException("pg2");
            }

            if (pg1.Count < 3 || pg2.Count < 3)
            {
                return false;
            }

            Vector3D vec1 = pg1.GetNormal();
            Vector3D vec2 = pg2.GetNormal();

            // Opposite normals still describe the same plane, so orientation does not matter here.
            if (!Vector3D.AreApproxEqual(vec1, vec2, NormalsTolerance) && !Vector3D.AreApproxEqual(vec1, -vec2, NormalsTolerance))
            {
                return false;
            }

            Line3D line = new Line3D(new Point3D(pg2[0].X, pg2[0].Y, pg2[0].Z), new Vector3D(vec2.X, vec2.Y, vec2.Z));

            // Distance along pg2's normal from pg2's first vertex to pg1's plane. If it is zero
            // within tolerance, the planes coincide.
            double? intersectionCoefficient = pg1.GetPlaneII().Value.GetIntersectionCoefficient(line);

            return intersectionCoefficient != null && Math.Abs(intersectionCoefficient.Value) < Vector3DTolerance;
        }

        /// <summary>
        /// Berekent het snijden- en aftrekken-resultaat van twee gegeven 3D polygons.
        /// </summary>
        /// <param name="pg3D1">De eerste 3D polygon.</param>
        /// <param name="pg3D2">De tweede 3D polygon.</param>
        /// <param name="countIntersection">De output parameter die het aantal resultaat polygons van het snijden-resultaat bijhoudt.</param>
        /// <param name="countDifference">De output parameter die het aantal resultaat polygons van het aftrekken-resultaat bijhoudt.</param>
        /// <returns>De lijst van resultaat polygons van het snijden-resultaat, gevolgd door de lijst van resultaat polygons van het aftrekken-resultaat.</returns>
        public static IList<Polygon3D> GetSection(Polygon3D pg3D1, Polygon3D pg3D2, out int countIntersection, out int countDifference)
        {
            var result = new List<Polygon3D>();
            countIntersection = 0;
            countDifference = 0;
            if (!pg3D1.HasSamePlane(pg3D2))
            {
                return result;
            }

            // Both polygons are flattened with pg1's matrix so that they share one 2D coordinate
            // system.
            Matrix4D matrix = MathSupplements.GetProjectionMatrix(pg3D1, Vector3D.ZAxis);
            Polygon2D pg1 = pg3D1.GetPolygon2D(matrix);
            Polygon2D pg2 = pg3D2.GetPolygon2D(matrix);
            int c1 = 0;
            int c2 = 0;

            var pg1IsClockwise = pg1.IsClockwise();
            var pg2IsClockwise = pg2.IsClockwise();

            // Counts vertices strictly inside the other polygon, excluding those on its edges. If
            // every vertex of one polygon is strictly inside the other, the situation is reported
            // as a diagnostic error.
            foreach (var p in pg2)
            {
                if (pg1.IsInside(p) && !pg1.IsPointOnEdge(p))
                {
                    c1++;
                }
            }

            foreach (var p in pg1)
            {
                if (pg2.IsInside(p) && !pg2.IsPointOnEdge(p))
                {
                    c2++;
                }
            }

            if (c1 == pg2.Count || c2 == pg1.Count)
            {
                throw new DiagnosticException(ErrorKey.Poly2DPolo2DIe1Ie2EqPo21);
            }

            // Clockwise inputs are reversed before the 2D boolean operations, and the results are
            // reversed back below when pg1 was clockwise.
            if (pg1IsClockwise)
            {
                pg1.Reverse();
            }

            if (pg2IsClockwise)
            {
                pg2.Reverse();
            }

            // Result order is fixed: intersection pieces first, then difference pieces.
            // countIntersection and countDifference tell callers where one list ends.
            var intersection = Polygon2D.GetIntersection(new[] { pg1 }, new[] { pg2 }, 0.000000000001);
            countIntersection = intersection.Count;

            try
            {
                intersection.AddRange(Polygon2D.GetDifference(new[] { pg1 }, new[] { pg2 }, 0.000000000001));
                countDifference = intersection.Count - countIntersection;
            }
            catch (KeyNotFoundException)
            {
                // If the difference fails and there is no intersection, pg1 itself is returned as
                // the single intersection piece. If there is an intersection, it is kept and
                // countDifference stays 0.
                if (countIntersection == 0)
                {
                    result.Add(new Polygon3D(pg3D1));
                    countIntersection = 1;
                    return result;
                }
            }

            foreach (var p in intersection)
            {
                var p3D = new Polygon3D();

                if (pg1IsClockwise)
                {
                    p.Reverse();
                }

                foreach (var p2 in p)
                {
                    p3D.Add(matrix.GetInverse().TransformTo3D(p2));
                }

                result.Add(p3D);
            }

            return result;
        }

        /// <summary>
        /// Berekent de totale oppervlakte van een 3D polygon.
        /// </summary>
        /// <param name="polygon">De te berekenen 3D polygon.</param>
        /// <returns>De totale oppervlakte van de opgegeven 3D polygon.</returns>
        public static double GetArea(Polygon3D polygon)
        {
            // The absolute value is used because the signed 2D area depends on vertex orientation.
            var matrix = MathSupplements.GetProjectionMatrix(polygon, Vector3D.ZAxis);
            return Math.Abs(polygon.GetPolygon2D(matrix).GetArea());
        }

        /// <summary>
        /// Berekent de omtrek van de gegeven polygon.
        /// </summary>
        /// <param name="polygon">De polygon.</param>
        /// <returns>De omtrek.</returns>
        public static double GetPerimeter(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            double result = 0;
            int l = polygon.Count;

            if (l > 0)
            {
                // Starting from the last point includes the closing edge. An empty polygon gives
                // 0.
                Point3D previousP = polygon[l - 1];
                foreach (Point3D p in polygon)
                {
                    result += (p - previousP).GetLength();
                    previousP = p;
                }
            }

            return result;
        }

        /// <summary>
        /// Verkleint de gegeven polygon.
        /// </summary>
        /// <param name="polygon">De te verkleinen polygon.</param>
        /// <param name="percentage">Het percentage van de oorspronkelijke oppervlakte dat het resultaat moet worden.</param>
        /// <returns>True indien verkleinen en/of vervormen gelukt is.</returns>
        public static bool Shrink(Polygon3D polygon, double percentage)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int c = polygon.Count;
            if (c <= 0)
            {
                return false;
            }

            // A zero or negative area gives no usable target, so nothing is changed.
            double inputValue = polygon.GetArea();
            if (inputValue <= 0)
            {
                return false;
            }

            // Nearly collinear points are removed first. Fewer than 3 points left means there is
            // no area to shrink.
            polygon.StripRedundantPoints();
            c = polygon.Count;

            if (c < 3)
            {
                return false;
            }

            Vector3D normalVector = polygon.GetNormal();
            var vectors1 = new List<Vector3D>();
            var vectors2 = new List<Vector3D>();

            Vector3D vec1, vec2, vec, vec3;
            Point3D point; Point3D prev;

            // Precompute two lists per vertex. vectors1 holds the bisector direction along which
            // the vertex moves. vectors2 holds the original direction of the outgoing edge.
            for (int i = 0; i < c; i++)
            {
                point = polygon[i];
                prev = polygon[i == 0 ? c - 1 : i - 1];
                vec1 = (polygon[i + 1 == c ? 0 : i + 1] - point);
                vec2 = prev - point;

                vectors2.Add(vec1);

                vec = Vector3D.CrossProduct(vec1, vec2);
                // On a straight-through vertex the two edges are collinear, so there is no
                // bisector. A direction perpendicular to the edge within the plane is used
                // instead. A test point 0.005 away (10 times the tolerance) decides which side is
                // inside, and the direction is flipped if that point falls outside.
                if (vec.GetLength() < CrossProductLengthTolerance)
                {
                    vec3 = Vector3D.CrossProduct(vec1, normalVector);
                    vec3.Normalize();
                    var newPoint = new Point3D(point) + vec3 * Vector3DTolerance * 10;
                    if (!polygon.IsInside(newPoint))
                    {
                        vec3 = Vector3D.CrossProduct(-vec1, normalVector);
                        vec3.Normalize();
                    }

                    vectors1.Add(vec3);
                }
                else
                {
                    vec.Normalize();
                    // The cross product points along or against the polygon normal depending on
                    // whether the corner turns one way or the other. The edge vectors are flipped
                    // in the second case so that every bisector points to the same side of the
                    // outline.
                    if (!Vector3D.AreApproxEqual(vec, normalVector, Vector3DTolerance))
                    {
                        vec1 = -vec1;
                        vec2 = -vec2;
                    }

                    vec1.Normalize();
                    vec2.Normalize();

                    Vector3D resultingVector = vec1 + vec2;

                    resultingVector.Normalize();
                    vectors1.Add(resultingVector);
                }
            }

            // The percentage is of the current area. For example, an area of 10 at 80 percent
            // gives a target of 8.
            double wantedValue = inputValue * (percentage / 100);
            bool plus = true;
            double step = ShrinkStepFactor;
            int max = ShrinkSwitchTimes;
            // Search loop for the target area. Vertex 0 moves along its bisector by step, and the
            // step shrinks by a factor of 0.1 every time the direction reverses: 0.1 first, then
            // 0.01, then 0.001. The loop ends when the area is within 0.0005 of the target. It
            // returns false if the polygon starts intersecting itself or if 5000 iterations pass
            // without reaching the target.
            while (Math.Abs(inputValue - wantedValue) > Vector3DTolerance)
            {
                if (wantedValue < inputValue)
                {
                    if (!plus)
                    {
                        step *= ShrinkStepFactor;
                        plus = true;
                    }

                    // Only vertex 0 is moved directly. The loop below places every other vertex
                    // from it.
                    polygon[0] = new Point3D(
                        polygon[0].X + (vectors1[0].X * step),
                        polygon[0].Y + (vectors1[0].Y * step),
                        polygon[0].Z + (vectors1[0].Z * step));
                }
                else
                {
                    if (plus)
                    {
                        step *= ShrinkStepFactor;
                        plus = false;
                    }

                    polygon[0] = new Point3D(
                        polygon[0].X - (vectors1[0].X * step),
                        polygon[0].Y - (vectors1[0].Y * step),
                        polygon[0].Z - (vectors1[0].Z * step));
                }

                // Each vertex i is placed where the previous edge line meets vertex i's own
                // bisector. The previous edge line runs through the new vertex i-1 in the original
                // edge direction. This keeps every edge parallel to its original, so the result is
                // an offset of the polygon and not a scaled copy. Vertices are placed in index
                // order because each one depends on the one before it.
                for (int i = 1; i < c; i++)
                {
                    var line1 = new Line3D(polygon[i - 1], vectors2[i - 1]);
                    var line2 = new Line3D(polygon[i], vectors1[i]);

                    Point3D intersectionPoint;
                    if (line1.Intersection(line2, out intersectionPoint))
                    {
                        polygon[i] = intersectionPoint;
                    }
                }

                inputValue = polygon.GetArea();
                if (!polygon.IsDisfigured())
                {
                    if (--max == 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Verwijderd punten op een rechte lijn.
        /// </summary>
        /// <param name="polygon">De gewenste polygon.</param>
        public static void StripRedundantPoints(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int c = polygon.Count;
            if (c < 3)
            {
                return;
            }

            int j = c - 2;
            int i = c - 1;

            for (int k = 0; k < c; k++)
            {
                var vec1 = polygon[i] - polygon[j];
                var vec2 = polygon[i] - polygon[k];
                // At vertex i, an angle above 179 degrees between the vectors to its neighbours j
                // and k means the vertex lies almost on a straight line and adds no corner.
                if (AngleInDegrees(vec1, vec2) > StripRedundantAngle)
                {
                    polygon.RemoveAt(i);
                    j = k;
                    i = j + 1;
                    k++;
                    c--;
                }
                else
                {
                    j = i;
                    i = k;
                }
            }
        }

        /// <summary>
        /// Detecteert of de gegeven polygon een vervormde polygon is.
        /// </summary>
        /// <param name="polygon">De gegeven polygon.</param>
        /// <returns>True indien de gegeven polygon een vervormde polygon is.</returns>
        public static bool IsDisfigured(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            int c = polygon.Count;
            // Two or fewer points cannot form an area. A triangle can never intersect itself.
            if (c <= 2)
            {
                return true;
            }
            else if (c == 3)
            {
                return false;
            }

            Point3D resultPoint;

            // Every edge is tested against every later edge that does not share a vertex with it.
            // A crossing between such edges means the outline intersects itself.
            for (int i = 0; i < c - 2; i++)
            {
                int j = i + 1;
                var p1 = new Point3D(polygon[i].X, polygon[i].Y, polygon[i].Z);
                var p2 = new Point3D(polygon[j].X, polygon[j].Y, polygon[j].Z);
                var segment1 = new Segment3D(p1, p2);

                for (int k = i + 2; k < c; k++)
                {
                    int l = k + 1 == c ? 0 : k + 1;

                    // The last edge ends at vertex 0. When the first edge starts there, the two
                    // are adjacent and are skipped.
                    if (l != i)
                    {
                        p1 = new Point3D(polygon[k].X, polygon[k].Y, polygon[k].Z);
                        p2 = new Point3D(polygon[l].X, polygon[l].Y, polygon[l].Z);
                        Segment3D segment2 = new Segment3D(p1, p2);

                        if (segment1.Intersection(segment2, out resultPoint))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Berekent het Plane3D-object van een polygon.
        /// </summary>
        /// <param name="polygon">De gewenste polygon.</param>
        /// <returns>De berekende Plane3D.</returns>
        public static Plane3D? GetPlaneII(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            if (polygon.Count < 3)
            {
                return null;
            }

            // The plane passes through the first vertex with the Newell normal.
            return new Plane3D(polygon.GetNormal(), polygon[0]);
        }

        /// <summary>
        /// Berekent de normaalvector van een polygon.
        /// </summary>
        /// <param name="polygon">De te gebruiken polygon.</param>
        /// <returns>De normaalvector.</returns>
        public static Vector3D GetNormal(Polygon3D polygon)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            var vec = Vector3D.Zero;
            int c = polygon.Count;
            int j = c - 1;

            for (int i = 0; i < c; i++)
            {
                // Newell's method sums over every edge, from previous vertex j to current vertex
                // i. It also tolerates collinear and slightly non-planar vertices. The result
                // follows the right-hand rule on vertex order, so a counter-clockwise square in
                // the XY plane gives +Z.
                vec.X += (polygon[j].Y - polygon[i].Y) * (polygon[j].Z + polygon[i].Z);
                vec.Y += (polygon[j].Z - polygon[i].Z) * (polygon[j].X + polygon[i].X);
                vec.Z += (polygon[j].X - polygon[i].X) * (polygon[j].Y + polygon[i].Y);
                j = i;
            }

            vec.Normalize();

            return vec;
        }

        /// <summary>
        /// Converteert een lijst van 3D polygons naar een lijst in een driehoeksformaat.
        /// </summary>
        /// <param name="polygons">De lijst met te converteren 3D polygons.</param>
        /// <param name="resultingTriangles">De uitkomstelijst van de te converteren lijst.</param>
        /// <param name="points">De punten van de resultaat driehoeken.</param>
        public static void Triangulate(IList<Polygon3D> polygons, out IList<Triangulator2D.Triangle> resultingTriangles, out IList<Point3D> points)
        {
            if (polygons == null)
            {
                throw new ArgumentNullException("polygons");
            }

            points = new List<Point3D>();

            // All polygons use the projection of the first one, so they must be coplanar with it.
            // An empty list fails here.
            Matrix4D matrix = MathSupplements.GetProjectionMatrix(polygons[0], Vector3D.ZAxis);
            IList<IList<Point2D>> pg2Ds = new List<IList<Point2D>>();
            bool iqIsClockWise = true;

            foreach (var pg3D in polygons)
            {
                var pg2D = pg3D.GetPolygon2D(matrix);
                // Every outline is made clockwise before triangulation. Only the orientation of
                // the first polygon is remembered.
                if (!pg2D.IsClockwise())
                {
                    if (pg2Ds.Count == 0)
                    {
                        iqIsClockWise = false;
                    }

                    pg2D.Reverse();
                }

                pg2Ds.Add(pg2D);
            }

            List<Point2D> pg2ds;
            MathSupplements.Triangulate(pg2Ds, out resultingTriangles, out pg2ds);

            // When the first polygon was counter-clockwise, swapping I0 and I2 restores that
            // winding in the output triangles.
            if (!iqIsClockWise)
            {
                foreach (var t in resultingTriangles)
                {
                    var l = t.I0;
                    t.I0 = t.I2;
                    t.I2 = l;
                }
            }

            // Output points come back in the order of the 2D points, so triangle indices stay
            // valid for the 3D list.
            foreach (var p in pg2ds)
            {
                points.Add(matrix.GetInverse().TransformTo3D(p));
            }
        }

        /// <summary>
        /// Converteert een lijst van 2D polygons naar een lijst in een driehoeksformaat.
        /// </summary>
        /// <param name="polygons">De lijst met te converteren 2D polygons.</param>
        /// <param name="resultingTriangles">De uitkomstelijst van de te converteren lijst.</param>
        /// <param name="points">De punten van de resultaat driehoeken.</param>
        public static void Triangulate(IList<IList<Point2D>> polygons, out IList<Triangulator2D.Triangle> resultingTriangles, out List<Point2D> points)
        {
            resultingTriangles = new List<Triangulator2D.Triangle>();
            points = new List<Point2D>();
            try
            {
                Triangulator2D.Triangulate(polygons, resultingTriangles, points);
            }
            catch
            {
            }
        }
    }
}
