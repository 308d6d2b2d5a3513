/*
 * Runs the new-project wizard over a central library that holds two profile selections, Office and
 * Dwelling, and answers its NewProject event the way the main window would. Proceeding from the
 * first step raises that event. Its handler creates the project and hands both the project and the
 * library back to the form. The tests then check the step rules and the NewProjectData that the
 * wizard leaves in WizardDataObject.
 */
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.NewProject;
using Gardavik.NuoGui.Wizards.NewProject.WizardPages;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

namespace Gardavik.NuoGui.Wizards.Tests
{
    public class NewProjectWizardTests
    {
        private readonly ProjectManager _projectManager = Program.Start();
        /// <summary>
        /// Filled by the constructor with the two selections that the profile step lists; their
        /// names are what the tests match and compare.
        /// </summary>
        private readonly CentralLibrary _library = new CentralLibrary();

        public NewProjectWizardTests()
        {
            _library.CentralLibrariesSelections.Add(new CentralLibrariesSelection { Name = "Office" });
            _library.CentralLibrariesSelections.Add(new CentralLibrariesSelection { Name = "Dwelling" });
        }

        /// <summary>
        /// Returns the wizard already shown; the caller owns it and disposes it through using.
        /// </summary>
        private WizardNewProjectForm OpenWizard()
        {
            var form = new WizardNewProjectForm(null);
            // The handler reads the name from the event data, so the project gets whatever name
            // step 1 held when the event was raised.
            form.NewProject += (sender, e) =>
            {
                // As the main window does: create the project, then hand it and the central library on.
                _projectManager.CurrentProject = new Project { Name = ((NewProjectData)e.NewProjectData).Name };
                _projectManager.CentralLibrary = _library;
                // The project is set back on the form, and the first test reads it there as
                // form.Project right after step 1.
                form.Project = _projectManager.CurrentProject;
                form.CentralLibrary = _library;
            };
            form.Show();
            return form;
        }

        [Fact]
        public void WizardCreatesTheProjectWithTheCheckedProfileAndTheChosenGeometryInput()
        {
            using (var form = OpenWizard())
            {
                // The project name box is taken to be the last text box on step 1.
                Program.Find<TextBox>(Program.Step<UctrlWizardStep1ProjectData>(form)).Last().Text = "Town hall";
                form.ProceedToNextStep();
                Assert.Equal("Town hall", form.Project.Name);

                var profiles = Program.Find<UltraListView>(Program.Step<UctrlWizardStep2SelectProfiles>(form)).Single();
                // Profiles are matched by item Value, which holds the selection name.
                profiles.Items.Single(i => (string)i.Value == "Office").CheckState = CheckState.Checked;
                form.ProceedToNextStep();

                // With Office checked, one proceed from step 2 already shows the geometry page,
                // step 4. Its option set takes the caption "House wizard" as its value.
                Program.Find<UltraOptionSet>(Program.Step<UctrlWizardStep4Geometry>(form)).Single().Value = "House wizard";
                form.FinishWizard();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                var data = (NewProjectData)form.WizardDataObject;
                Assert.Equal("Town hall", data.Name);
                Assert.Equal(new[] { "Office" }, data.Profiles.Select(p => p.Name));
                Assert.Equal(GeometryInput.HouseWizard, data.GeometryInput);
            }
        }

        [Fact]
        public void StepRules_NameIsRequired_AProfileOrCustomSelectionIsRequired_CustomSelectionShowsTheLibraryStep()
        {
            using (var form = OpenWizard())
            {
                var name = Program.Find<TextBox>(Program.Step<UctrlWizardStep1ProjectData>(form)).Last();
                // A name of only blanks counts as empty and blocks step 1.
                name.Text = " ";
                Assert.False(form.CanProceed);
                name.Text = "Town hall";
                form.ProceedToNextStep();
                Assert.Equal(2, form.CurrentStep);

                // With no profile checked and no custom selection, step 2 blocks.
                Assert.False(form.CanProceed);
                var custom = Program.Find<UltraCheckEditor>(Program.Step<UctrlWizardStep2SelectProfiles>(form)).Single();
                custom.Checked = true;
                Assert.True(form.CanProceed);
                // A custom selection carries no profiles of its own. It still lets step 2 through
                // and adds the library page as step 3.
                Assert.Empty(((NewProjectData)form.WizardDataObject).Profiles);
                form.ProceedToNextStep();
                Assert.Equal(3, form.CurrentStep);
                Assert.True(form.CanProceed);
            }
        }
    }
}
