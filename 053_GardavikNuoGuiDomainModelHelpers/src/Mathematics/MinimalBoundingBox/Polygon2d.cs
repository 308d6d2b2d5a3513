using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    public class Polygon2d
    {
        /// <summary>
        /// A list of points that span the polygon (and that are representing its shape).
        /// </summary>
        public List<Vector2d> Points { get; set; } = new List<Vector2d>();
    }
}
