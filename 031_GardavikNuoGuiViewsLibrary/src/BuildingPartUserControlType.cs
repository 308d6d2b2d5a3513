namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Types of <see cref="BuildingPartAdd"/>.
    /// </summary>
    public enum BuildingPartUserControlType
    {
        /// <summary>
        /// Construction of building part.
        /// </summary>
        Construction,

        /// <summary>
        /// Boundary condition of building part.
        /// </summary>
        BoundaryConditions
    }
}
