namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Defines a strategy to determine the heat load and mass flow of a volume.
    /// </summary>
    public enum VolumeType
    {
        /// <summary>
        /// A volume's CentreToCentreDimensions will be used.
        /// </summary>
        CentreToCentreDimensions,

        /// <summary>
        /// The internal dimensions including plenum.
        /// </summary>
        InternalDimensionsIncludingPlenum,

        /// <summary>
        /// The internal dimensions below plenum.
        /// </summary>
        InternalDimensionsBelowPlenum,

        /// <summary>
        /// The external dimensions.
        /// </summary>
        ExternalDimensions,

        /// <summary>
        /// The ventilation dimensions.
        /// </summary>
        VentilationDimensions
    }
}
