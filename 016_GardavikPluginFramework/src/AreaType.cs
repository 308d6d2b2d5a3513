namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The dimensions (or measures) that should be used to calculate surface area or volume.
    /// </summary>
    public enum AreaType
    {
        /// <summary>
        /// Center-to-center dimensions (sizes from the middle of one construction to the middle of the next).
        /// </summary>
        CentreToCentreDimensions,
        /// <summary>
        /// Internal dimensions, including the plenum between a suspended ceiling and the higher ceiling/floor.
        /// </summary>
        InternalDimensionsIncludingPlenum,
        /// <summary>
        /// Internal dimensions, excluding the plenum between a suspended ceiling and the higher ceiling/floor.
        /// </summary>
        InternalDimensionsBelowPlenum,
        /// <summary>
        /// External dimensions.
        /// </summary>
        ExternalDimensions,
        /// <summary>
        /// Ventilation dimensions, e.g. all construction elements until the plenum on both sides if technical floors are present.
        /// </summary>
        VentilationDimensions,
        /// <summary>
        /// Internal heat gain dimensions.
        /// Determined by the thermal mass of a room, e.g. considering wall thickness and capacity for internal heat gain.
        /// </summary>
        InternalHeatGainDimensions,
        /// <summary>
        /// Facade dimensions (surface area and/or height of the facade).
        /// </summary>
        FacadeDimensions
    }
}
