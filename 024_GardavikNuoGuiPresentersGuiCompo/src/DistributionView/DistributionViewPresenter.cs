/*
 * Presents a distribution net library item and keeps its generation lookup in step with the chosen
 * distribution type. The constructor binds the distribution net library and the full generation
 * library for the view's input mode, and FilterLookupList later replaces that lookup with only the
 * generations whose type CheckGenerationConfiguration accepts. Project settings are read through a
 * ProjectManager resolved from the service locator.
 */
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
    public class DistributionViewPresenter : PresenterBase
    {
        public DistributionViewPresenter(IDistributionView view)
            : base(view)
        {
            var libraries = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);

            view.SetSource(libraries.DistributionNetLibrary);
            view.GenerationBindingSource = new BindingSource(libraries.GenerationLibrary, "");
        }

        public ProjectSettings ProjectSettings
        {
            get
            {
                return CurrentProjectVersion.Settings;
            }
        }

        // Limits the generation lookup list to generations that fit the distribution type
        public void FilterLookupList(DistributionType type)
        {
            IDistributionView view = (IDistributionView)View;
            var libraries = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);
            // Rebuilds the lookup from the full library each call, so an earlier filter never
            // narrows a later one.
            view.GenerationBindingSource.DataSource = libraries.GenerationLibrary.Where(gen => DistributionNetData.CheckGenerationConfiguration(type, gen.Data.GenerationType));
        }
        #region License

        protected ProjectVersion CurrentProjectVersion
        {
            get
            {
                // Resolves the ProjectManager on every access, so it reflects whichever project
                // version is current at that moment.
                return Gardavik.Elements.Common.ServiceLocator.Container.Resolve<ProjectManager>().CurrentProjectVersion;
            }
        }

        #endregion License
    }
}
