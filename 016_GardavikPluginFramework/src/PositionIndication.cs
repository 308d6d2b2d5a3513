namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Defines an indication of an input position within a range.
    /// </summary>
    public enum PositionIndication
    {
        /// <summary>
        /// The input is positioned at the minimum of the range.
        /// </summary>
        Minimum,

        /// <summary>
        /// The input is positioned in the middle of the range.
        /// </summary>
        Average,

        /// <summary>
        /// The input is positioned at the maximum of the range.
        /// </summary>
        Maximum
    }
}
