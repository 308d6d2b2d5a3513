using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView
{
    /// <summary>
    /// The interface for the thermal bridge grid list view.
    /// </summary>
    public interface IThermalBridgeGridListView : IGridListViewBase<ThermalBridge>, IView
    {
        /// <summary>
        /// Gets or sets the EPG space data source.
        /// </summary>
        /// <value>
        /// The EPG space data source.
        /// </value>
        IAssociationCollection<EpgSpace> EpgSpaceDataSource { get; set; }

        /// <summary>
        /// Gets or sets the room data source.
        /// </summary>
        /// <value>
        /// The room data source.
        /// </value>
        IAssociationCollection<Room> RoomDataSource { get; set; }

        /// <summary>
        /// Shows the epg space column in the view.
        /// </summary>
        /// <param name="isShown">Show the column.</param>
        void ShowEpgSpace(bool isShown);

        /// <summary>
        /// Shows the room column in the view.
        /// </summary>
        /// <param name="isShown">Show the column.</param>
        void ShowRoom(bool isShown);
    }
}
