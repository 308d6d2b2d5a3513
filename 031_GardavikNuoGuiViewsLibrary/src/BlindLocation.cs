namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// The <see cref="BlindLocation"/> enum contains a subset of blind locations that are
    /// available in Gardavik.
    /// </summary>
    public enum BlindLocation
    {
        /// <summary>
        /// Represents the blind on the inside.
        /// </summary>
        Inside,

        /// <summary>
        /// Represents the blind on the outside.
        /// </summary>
        Outside
    }
}
