/*
 * Binds the consultant view to the current project's data and moves the consultant between that
 * data and a file through the CRM import/export agent. InitView binds once and throws on a second
 * call. Export and import look up the current project version through the project manager each
 * time they run, so they act on whichever version is current then.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.ExternalSystems.Crm;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    public class ProjectConsultantViewPresenter : Presenter<IProjectConsultantView>
    {
        private bool _isViewInitialized;
        private readonly IProjectManager _projectManager;

        public ProjectConsultantViewPresenter(IProjectConsultantView view, IProjectManager projectManager)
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

            // The flag is set before binding, so if binding throws, a retry still reports that the
            // object is already initialized.
            _isViewInitialized = true;

            View.SetBindingSource(_projectManager.CurrentProjectVersion.Project.ProjectData);
        }

        public void ExportConsultant(string filePath)
        {
            var consultant = _projectManager.CurrentProjectVersion.Project.ProjectData.Consultant;

		    CrmImportExportAgent.WriteConsultant(filePath, consultant);
        }

        public void ImportConsultant(string filePath)
        {
            // Assigns a new consultant object read from the file in place of the current one.
            _projectManager.CurrentProjectVersion.Project.ProjectData.Consultant = CrmImportExportAgent.ReadConsultant(filePath);
        }
    }
}
