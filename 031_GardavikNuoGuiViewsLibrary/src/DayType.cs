namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Enum for Types of day or night.
    /// </summary>
    public enum DayType
    {
        /// <summary>
        /// For Day.
        /// </summary>
        Day,

        /// <summary>
        /// For night.
        /// </summary>
        Night
    }
}
