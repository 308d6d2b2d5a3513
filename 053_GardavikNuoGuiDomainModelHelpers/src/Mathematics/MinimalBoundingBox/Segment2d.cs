namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    /// <summary>
    /// Holds its two endpoints without checking them; A and B may coincide.
    /// </summary>
    public class Segment2d
    {
        /// <summary>
        /// The point of the beginning of the segment
        /// </summary>
        public Vector2d A { get; }

        /// <summary>
        /// The point of the ending of the segment
        /// </summary>
        public Vector2d B { get; }

        public Segment2d(Vector2d point1, Vector2d point2)
        {
            A = point1;
            B = point2;
        }
    }
}
