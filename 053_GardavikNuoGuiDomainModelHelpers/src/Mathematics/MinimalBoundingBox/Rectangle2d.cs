using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    /// <summary>
    /// An axis-aligned rectangle from its lowest to its highest corner.
    /// </summary>
    public class Rectangle2d
    {
        public Rectangle2d(Vector2d min, Vector2d max)
        {
            Min = min;
            Max = max;
        }

        public Vector2d Min { get; }

        public Vector2d Max { get; }

        public Vector2d Size
        {
            get { return Max - Min; }
        }

        public double Area
        {
            get { return Size.X * Size.Y; }
        }

        /// <summary>
        /// The corners, counter-clockwise from Min.
        /// </summary>
        public IEnumerable<Vector2d> Points
        {
            get
            {
                yield return Min;
                yield return new Vector2d(Max.X, Min.Y);
                yield return Max;
                yield return new Vector2d(Min.X, Max.Y);
            }
        }
    }
}
