// Stand-in for WW.Math.Point2D of the WW.Cad library, which can't be had.
using System;

namespace WW.Math
{
    public struct Point2D : IEquatable<Point2D>
    {
        public double X;
        public double Y;

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static explicit operator Point3D(Point2D p) => new Point3D(p.X, p.Y, 0);

        public static Vector2D operator -(Point2D a, Point2D b)
        {
            return new Vector2D(a.X - b.X, a.Y - b.Y);
        }

        public static Point2D operator +(Point2D a, Vector2D b)
        {
            return new Point2D(a.X + b.X, a.Y + b.Y);
        }

        public static Point2D operator -(Point2D a, Vector2D b)
        {
            return new Point2D(a.X - b.X, a.Y - b.Y);
        }

        public static bool operator ==(Point2D a, Point2D b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Point2D a, Point2D b)
        {
            return !(a == b);
        }

        public bool Equals(Point2D other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Point2D && this == (Point2D)obj;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() * 397 ^ Y.GetHashCode();
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({X}, {Y})");
        }
    }
}
