namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    ///  Type for <see cref="OrganisationIntHeatGains"/>.
    /// </summary>
    public enum OrganisationIhgType
    {
        /// <summary>
        ///  Show Avarage.
        /// </summary>
        Average,

        /// <summary>
        ///  Show Summer.
        /// </summary>
        Summer
    }
}
