// Stand-in for ShadingCalcClr's ModelBuilder and Model: collects cells, their faces and the shading polygons into a shading model.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShadingCalcClr
{
    public class ModelBuilder : IDisposable
    {
        private readonly List<int> _cells = new List<int>();
        private readonly List<Surface> _surfaces = new List<Surface>();

        public ulong addCell(int id)
        {
            _cells.Add(id);
            return (ulong)(_cells.Count - 1);
        }

        public void addFace(Polygon3d polygon, ulong cell, int number, bool isWindow)
        {
            _surfaces.Add(new Surface(polygon, (long)cell, number, isWindow, true, 0));
        }

        public void addWindowWithDepth(Polygon3d polygon, ulong cell, int number, double depth)
        {
            _surfaces.Add(new Surface(polygon, (long)cell, number, true, true, depth));
        }

        public void addInnerFace(Polygon3d polygon, ulong cell, int number, ulong otherCell, int otherNumber, bool isWindow)
        {
            _surfaces.Add(new Surface(polygon, (long)cell, number, isWindow, false, 0));
            _surfaces.Add(new Surface(polygon, (long)otherCell, otherNumber, isWindow, false, 0));
        }

        public void addInnerFace(Polygon3d polygon, ulong cell, int number, bool isWindow)
        {
            _surfaces.Add(new Surface(polygon, (long)cell, number, isWindow, false, 0));
        }

        /// <summary>
        /// Shading polygons only cast shade; they belong to no cell and get no results.
        /// </summary>
        public void addShading(Polygon3d polygon, bool onlyReceiving)
        {
            _surfaces.Add(new Surface(polygon, -1, 0, false, false, 0));
        }

        public Model createModel()
        {
            return new Model(_surfaces.ToList());
        }

        public void Dispose()
        {
            _cells.Clear();
            _surfaces.Clear();
        }
    }

    public class Model : IDisposable
    {
        internal const int RaysInLine = 10;

        internal Model(List<Surface> surfaces)
        {
            Surfaces = surfaces;
            foreach (var surface in surfaces)
                surface.CreateSamples(RaysInLine);
            foreach (var cell in surfaces.Where(s => s.Cell >= 0).GroupBy(s => s.Cell))
                OrientOutward(cell.ToList());
            foreach (var window in surfaces.Where(s => s.Depth > 0))
                AddReveals(window);
        }

        internal List<Surface> Surfaces { get; private set; }

        /// <summary>
        /// A ray from a face that leaves a closed cell crosses the cell's other faces an even number of times. A cell
        /// that no ray crosses (such as loose panels) is open: its faces look upwards.
        /// </summary>
        private static void OrientOutward(List<Surface> cellSurfaces)
        {
            foreach (var surface in cellSurfaces.Where(s => s.Samples.Count > 0))
            {
                var origin = surface.Samples[0];
                var others = cellSurfaces.Where(s => s != surface && !ReferenceEquals(s.Polygon, surface.Polygon)).ToList();
                var forward = others.Count(s => s.Hit(origin, surface.Normal).HasValue);
                var backward = others.Count(s => s.Hit(origin, surface.Normal * -1).HasValue);
                if (forward == 0 && backward == 0 ? surface.Normal.z < 0 : forward % 2 == 1)
                    surface.Flip();
            }
        }

        /// <summary>
        /// A window set back by its depth is shaded by the reveals of its opening: one side per edge, from the facade
        /// plane back to the glass.
        /// </summary>
        private static void AddReveals(Surface window)
        {
            var points = window.Polygon.Outer.Points.Select(V3.From).ToList();
            var back = window.Normal * -window.Depth;
            for (var i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                if ((b - a).Length < 1e-9)
                    continue;
                var side = new Polygon3d();
                side.Outer.Points.AddRange(new[] { a, b, b + back, a + back }.Select(p => p.ToVector3()));
                window.Reveals.Add(new Surface(side, -1, 0, false, false, 0));
            }
            for (var i = 0; i < window.Samples.Count; i++)
                window.Samples[i] = window.Samples[i] + back;
        }

        public void Dispose()
        {
            Surfaces = new List<Surface>();
        }
    }
}
