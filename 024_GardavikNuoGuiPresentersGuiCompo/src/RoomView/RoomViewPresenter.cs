/*
 * Presents the room view. Apart from passing its dependencies to the base presenter, it only tells
 * the view at construction that its source is the Room type.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomView
{
    public class RoomViewPresenter : PresenterBase
    {
        #region Constructors

        public RoomViewPresenter(
            IRoomView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
            // A Type is passed, not a Room instance, and nothing in this class changes it later.
            view.SetSource(typeof(Room));
        }

        #endregion
    }
}
