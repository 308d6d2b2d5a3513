/*
 * Makes eight corner vertices, running from (x, y, 0) to (x + width, y + depth, height), then
 * turns each corner quadruple into a face of the cell before adding the cell to the geometry.
 * Example: x = y = 0, width 2, depth 3 puts c at (2, 3, 0) and g at (2, 3, height).
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.Tests
{
    /// <summary>
    /// A box-shaped cell (floor, four walls, roof) added to a geometry; the caller wraps it in its undo step.
    /// </summary>
    public static class Box
    {
        public static IList<MainFace> Add(Geometry geometry, Cell cell, double x, double y, double width, double depth, double height)
        {
            var a = new Vertex(geometry, x, y, 0);
            var b = new Vertex(geometry, x, y + depth, 0);
            var c = new Vertex(geometry, x + width, y + depth, 0);
            var d = new Vertex(geometry, x + width, y, 0);
            var e = new Vertex(geometry, x, y, height);
            var f = new Vertex(geometry, x + width, y, height);
            var g = new Vertex(geometry, x + width, y + depth, height);
            var h = new Vertex(geometry, x, y + depth, height);
            // Order is floor, walls at x, y + depth, x + width and y, then roof; the floor runs
            // clockwise and the roof anticlockwise seen from above, so both face outward.
            var faces = new[] { new[] { a, b, c, d }, new[] { a, e, h, b }, new[] { b, h, g, c }, new[] { c, g, f, d }, new[] { d, f, e, a }, new[] { e, f, g, h } }.Select(cell.CreateMainFace).ToList();
            // Added only after all six faces exist on the cell.
            geometry.AddCell(cell);
            return faces;
        }
    }
}
