using System;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.NewProject.WizardPages;

namespace Gardavik.NuoGui.Wizards.NewProject
{
    /// <summary>
    /// New project wizard: project data, library profiles, custom library copy and the geometry
    /// input that follows. The project is created through NewProject when the first step is left.
    /// </summary>
    public class WizardNewProjectForm : WizardBaseForm
    {
        public event EventHandler<NewProjectEventArgs> NewProject;

        public WizardNewProjectForm(IViewBase view) : base(view)
        {
            Text = WizardNewProjectFormResources.NewProject;
            WizardDataObject = new NewProjectData();
            WizardDataObject.SetDefaultValues();

            AddUserControl(new UctrlWizardStep1ProjectData(), WizardNewProjectFormResources.ProjectData);
            AddUserControl(new UctrlWizardStep2SelectProfiles(), WizardNewProjectFormResources.Profiles);
            AddUserControl(new UctrlWizardStep3CentralLibrary(), WizardNewProjectFormResources.CentralLibrary);
            AddUserControl(new UctrlWizardStep4Geometry(), WizardNewProjectFormResources.Geometry);
        }

        public Project Project { get; set; }

        public CentralLibrary CentralLibrary { get; set; }

        public void OnNewProject()
        {
            NewProject?.Invoke(this, new NewProjectEventArgs((NewProjectData)WizardDataObject));
        }
    }
}
