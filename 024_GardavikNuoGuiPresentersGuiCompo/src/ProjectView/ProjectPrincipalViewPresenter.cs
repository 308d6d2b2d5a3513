/*
 * Binds the principal view to the current project's data and transfers the principal between that
 * data and a file through the CRM import/export agent. InitView binds once and throws on a second
 * call. Export and import look up the current project version each time they run, so they use
 * whichever version is current when called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.ExternalSystems.Crm;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    public class ProjectPrincipalViewPresenter : Presenter<IProjectPrincipalView>
    {
        private bool _isViewInitialized;
        private readonly IProjectManager _projectManager;

        public ProjectPrincipalViewPresenter(IProjectPrincipalView view, IProjectManager projectManager)
            :base(view)
        {
            _projectManager = projectManager;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The flag is set before binding, so a failed binding is not retried by a second
            // InitView call.
            _isViewInitialized = true;

            View.SetBindingSource(_projectManager.CurrentProjectVersion.Project.ProjectData);
        }

        public void ExportPrincipal(string filePath)
        {
            var principal = _projectManager.CurrentProjectVersion.Project.ProjectData.Principal;

		    CrmImportExportAgent.WritePrincipal(filePath, principal);
        }

        public void ImportPrincipal(string filePath)
        {
            // Assigns a new principal object read from the file in place of the current one.
            _projectManager.CurrentProjectVersion.Project.ProjectData.Principal = CrmImportExportAgent.ReadPrincipal(filePath);
        }
    }
}
