// Stand-in for the native ShadingCalc surface: one plane polygon with holes, its normal, sample points and a ray test.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShadingCalcClr
{
    internal sealed class Surface
    {
        private const double Eps = 1e-7;
        private readonly List<double[]> _outer2d;
        private readonly List<List<double[]>> _inners2d;
        private readonly V3 _u;
        private readonly V3 _v;
        private readonly V3 _center;
        private readonly double _radius;

        public Surface(Polygon3d polygon, long cell, int number, bool isWindow, bool isEnvelope, double depth)
        {
            Polygon = polygon;
            Cell = cell;
            Number = number;
            IsWindow = isWindow;
            IsEnvelope = isEnvelope;
            Depth = depth;

            var points = polygon.Outer.Points.Select(V3.From).ToList();
            // Newell's method gives the plane normal of any simple polygon, whichever way it winds.
            var normal = new V3(0, 0, 0);
            for (var i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                normal += new V3((a.y - b.y) * (a.z + b.z), (a.z - b.z) * (a.x + b.x), (a.x - b.x) * (a.y + b.y));
            }
            Area = normal.Length / 2;
            Normal = normal.Normalized;
            _center = points.Count == 0 ? new V3(0, 0, 0) : points.Aggregate(new V3(0, 0, 0), (s, p) => s + p) * (1.0 / points.Count);
            _radius = points.Count == 0 ? 0 : points.Max(p => (p - _center).Length);
            var axis = Math.Abs(Normal.z) < 0.9 ? new V3(0, 0, 1) : new V3(1, 0, 0);
            _u = V3.Cross(axis, Normal).Normalized;
            _v = V3.Cross(Normal, _u);
            _outer2d = To2d(polygon.Outer);
            _inners2d = polygon.Inners.Select(To2d).ToList();
        }

        public Polygon3d Polygon { get; }
        public long Cell { get; }
        public int Number { get; }
        public bool IsWindow { get; }
        public bool IsEnvelope { get; }
        public double Depth { get; }
        public double Area { get; }
        public V3 Normal { get; private set; }
        public List<V3> Samples { get; private set; } = new List<V3>();
        public List<Surface> Reveals { get; } = new List<Surface>();

        public void Flip()
        {
            Normal = Normal * -1;
        }

        /// <summary>
        /// The centres of a raysInLine by raysInLine grid over the polygon's extent that fall on the polygon.
        /// </summary>
        public void CreateSamples(int raysInLine)
        {
            Samples = new List<V3>();
            if (_outer2d.Count < 3)
                return;
            double minU = _outer2d.Min(p => p[0]), maxU = _outer2d.Max(p => p[0]);
            double minV = _outer2d.Min(p => p[1]), maxV = _outer2d.Max(p => p[1]);
            for (var i = 0; i < raysInLine; i++)
            for (var j = 0; j < raysInLine; j++)
            {
                var su = minU + (i + 0.5) * (maxU - minU) / raysInLine;
                var sv = minV + (j + 0.5) * (maxV - minV) / raysInLine;
                if (Contains2d(su, sv))
                    Samples.Add(_center + _u * su + _v * sv);
            }
            if (Samples.Count == 0)
                Samples.Add(_center);
        }

        /// <summary>
        /// Distance along the ray to this polygon, or null when the ray misses it.
        /// </summary>
        public double? Hit(V3 origin, V3 direction)
        {
            var oc = origin - _center;
            var b = V3.Dot(oc, direction);
            if (V3.Dot(oc, oc) - b * b > _radius * _radius + Eps && _radius > 0)
                return null;
            var denominator = V3.Dot(direction, Normal);
            if (Math.Abs(denominator) < 1e-12)
                return null;
            var t = V3.Dot(_center - origin, Normal) / denominator;
            if (t <= Eps)
                return null;
            var p = origin + direction * t - _center;
            return Contains2d(V3.Dot(p, _u), V3.Dot(p, _v)) ? t : (double?)null;
        }

        private List<double[]> To2d(Polygon3dRing ring)
        {
            return ring.Points.Select(V3.From).Select(p => new[] { V3.Dot(p - _center, _u), V3.Dot(p - _center, _v) }).ToList();
        }

        private bool Contains2d(double u, double v)
        {
            return Inside(_outer2d, u, v) && !_inners2d.Any(ring => Inside(ring, u, v));
        }

        private static bool Inside(List<double[]> ring, double u, double v)
        {
            var inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                if ((ring[i][1] > v) != (ring[j][1] > v) &&
                    u < (ring[j][0] - ring[i][0]) * (v - ring[i][1]) / (ring[j][1] - ring[i][1]) + ring[i][0])
                    inside = !inside;
            }
            return inside;
        }
    }
}
