using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
    /// <summary>
    /// Data class for building part change request delegate
    /// </summary>
    public class OtherSideData
    {
        /// <summary>
        /// Nothing here keeps this flag in step with BoundaryConditions, which may still be null.
        /// </summary>
        public bool HasBoundaryConditions { get; set; }

        public BoundaryConditions BoundaryConditions { get; set; }
    }
}
