/*
 * A zone view presenter that passes its dependencies, including the module host provider, to the
 * base presenter and tells the view its source type is EpgSpace.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    public class ZoneViewPresenter : PresenterBase
    {
        public ZoneViewPresenter(IZoneView view, IProjectManager projectManager, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
            view.SetSource(typeof(EpgSpace));
        }
    }
}
