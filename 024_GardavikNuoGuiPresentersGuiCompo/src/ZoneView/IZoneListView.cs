namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;

    /// <summary>
    /// Definition of the zone list view.
    /// </summary>
    public interface IZoneListView : IViewComponentBase, IViewBindableBase
    {
        /// <summary>
        /// Shows the geometry support view.
        /// </summary>
        void ShowGeometrySupportView();

        /// <summary>
        /// Gets the choose alternative.
        /// </summary>
        IChooseAlternative<EpgSpace, Room> ChooseAlternative { get; }
    }
}
