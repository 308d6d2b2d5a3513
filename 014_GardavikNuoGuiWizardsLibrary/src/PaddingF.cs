namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Padding for floats.
    /// </summary>
    public struct PaddingF
    {
        /// <summary>
        /// Bottom
        /// </summary>
        public float Bottom;
        /// <summary>
        /// Top
        /// </summary>
        public float Top;
        /// <summary>
        /// Left
        /// </summary>
        public float Left;
        /// <summary>
        /// Right
        /// </summary>
        public float Right;

        /// <summary>
        /// Create padding for all sides with given amount.
        /// </summary>
        /// <param name="all"></param>
        public PaddingF(float all)
        {
            // All four sides get the same value, so new PaddingF(5) equals new PaddingF(5, 5, 5,
            // 5).
            Bottom = all;
            Top = all;
            Left = all;
            Right = all;
        }

        /// <summary>
        /// Create padding with given order.
        /// </summary>
        /// <param name="front">Bottom</param>
        /// <param name="rear">Top</param>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        public PaddingF(float front, float rear, float left, float right)
        {
            // Parameters run Bottom, Top, Left, Right, not clockwise: front sets Bottom and rear
            // sets Top.
            Bottom = front;
            Top = rear;
            Left = left;
            Right = right;
        }
    }
}
