namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// The <see cref="TemperatureIndicationType"/> enum contains a subset of temperature indication types that are available in Gardavik.
    /// </summary>
    public enum TemperatureIndicationType
    {
        /// <summary>
        /// Select the default.
        /// </summary>
        Default,

        /// <summary>
        /// Select the constant curve.
        /// </summary>
        Constant,

        /// <summary>
        /// Select the curve.
        /// </summary>
        Curve
    }
}
