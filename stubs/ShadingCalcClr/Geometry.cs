// Stand-in for ShadingCalcClr's geometry types: points, polygon rings and polygons with holes, as handed to the shading model.
using System.Collections.Generic;

namespace ShadingCalcClr
{
    public struct Vector3
    {
        public double x;
        public double y;
        public double z;

        public Vector3(double xVal, double yVal, double zVal)
        {
            x = xVal;
            y = yVal;
            z = zVal;
        }
    }

    internal struct V3
    {
        public double x;
        public double y;
        public double z;

        public V3(double xVal, double yVal, double zVal)
        {
            x = xVal;
            y = yVal;
            z = zVal;
        }

        public static V3 From(Vector3 p) => new V3(p.x, p.y, p.z);
        public Vector3 ToVector3() => new Vector3(x, y, z);
        public static V3 operator +(V3 a, V3 b) => new V3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static V3 operator -(V3 a, V3 b) => new V3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static V3 operator *(V3 a, double f) => new V3(a.x * f, a.y * f, a.z * f);
        public static double Dot(V3 a, V3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static V3 Cross(V3 a, V3 b) => new V3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public double Length => System.Math.Sqrt(Dot(this, this));
        public V3 Normalized => Length > 0 ? this * (1 / Length) : this;
    }

    /// <summary>
    /// A sun position: azimuth in degrees clockwise from north (east 90, south 180), height angle in degrees above the horizon.
    /// </summary>
    public struct SunPosition
    {
        public double azimuth;
        public double heightAngle;
    }

    public class Polygon3dRing
    {
        public List<Vector3> Points { get; set; } = new List<Vector3>();
    }

    public class Polygon3d
    {
        public Polygon3dRing Outer { get; set; } = new Polygon3dRing();

        public List<Polygon3dRing> Inners { get; set; } = new List<Polygon3dRing>();
    }
}
