namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    // dimensions of the floor or the roof
    public enum PerimeterType
    {
        /// <summary>
        /// Has the measuring bases of AreaType that apply to perimeters.
        /// </summary>
        CentreToCentreDimensions,
        InternalDimensionsIncludingPlenum,
        InternalDimensionsBelowPlenum,
        ExternalDimensions,
        VentilationDimensions,
        FacadeDimensions
    }
}
