using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
    /// <summary>
    /// Data class for building part change request delegate
    /// </summary>
    public class LoadBearingData
    {
        /// <summary>
        /// Specifies if the load bearing type was overridden
        /// </summary>
        public bool OverrideLoadBearing { get; set; }
        /// <summary>
        /// Load bearing type of the building part
        /// </summary>
        public LoadBearingType LoadBearing { get; set; }
    }
}
