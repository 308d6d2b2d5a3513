// Stand-in for WW.Math.Vector2D of the WW.Cad library, which can't be had.
using System;

namespace WW.Math
{
    public struct Vector2D
    {
        public double X;
        public double Y;

        public static readonly Vector2D YAxis = new Vector2D(0, 1);

        public Vector2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double GetLength()
        {
            return System.Math.Sqrt(X * X + Y * Y);
        }

        public double GetLengthSquared()
        {
            return X * X + Y * Y;
        }

        public void Normalize()
        {
            var length = GetLength();
            if (length > 0)
            {
                X /= length;
                Y /= length;
            }
        }

        public static double DotProduct(Vector2D a, Vector2D b)
        {
            return a.X * b.X + a.Y * b.Y;
        }

        public static Vector2D operator +(Vector2D a, Vector2D b)
        {
            return new Vector2D(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2D operator -(Vector2D a, Vector2D b)
        {
            return new Vector2D(a.X - b.X, a.Y - b.Y);
        }

        public static Vector2D operator -(Vector2D a)
        {
            return new Vector2D(-a.X, -a.Y);
        }

        public static Vector2D operator *(double f, Vector2D a) => a * f;

        public static Vector2D operator *(Vector2D a, double f)
        {
            return new Vector2D(a.X * f, a.Y * f);
        }

        public static explicit operator double[](Vector2D v)
        {
            return new[] { v.X, v.Y };
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({X}, {Y})");
        }
    }
}
