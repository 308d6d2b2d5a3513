/*
 * Collects a new project's name, description and reference number. The page counts as complete
 * only while the name has non-blank text. LoadData fills the text boxes from the wizard's shared
 * data object and refreshes that state. SaveData writes the values back and, on a forward move,
 * has the wizard form create the project.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.NewProject.WizardPages
{
    /// <summary>
    /// First page: the project's name, description and reference number; a name is required.
    /// Leaving it forward creates the project once.
    /// </summary>
    public class UctrlWizardStep1ProjectData : UctrlWizardStepBase
    {
        private readonly TextBox _txtName = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _txtDescription = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _txtReferenceNumber = new TextBox { Dock = DockStyle.Top };

        public UctrlWizardStep1ProjectData()
        {
            // Later-added top-docked controls sit higher, so rows are added in reverse: Name
            // appears first.
            AddRow(WizardNewProjectFormResources.ReferenceNumber, _txtReferenceNumber);
            AddRow(WizardNewProjectFormResources.Description, _txtDescription);
            AddRow(WizardNewProjectFormResources.Name, _txtName);
            _txtName.TextChanged += (sender, e) => UpdateFormOk();
        }

        /// <summary>
        /// Throws InvalidCastException if the wizard's data object is another type.
        /// </summary>
        private NewProjectData NewProjectData => (NewProjectData)WizardDataObject;

        public override bool ShowPreview => false;

        private void AddRow(string caption, TextBox textBox)
        {
            Controls.Add(textBox);
            Controls.Add(new Label { Text = caption, Dock = DockStyle.Top });
        }

        private void UpdateFormOk()
        {
            // A name of only spaces, such as "  ", leaves FormOk false.
            FormOk = !string.IsNullOrWhiteSpace(_txtName.Text);
        }

        public override void LoadData()
        {
            _txtName.Text = NewProjectData.Name;
            _txtDescription.Text = NewProjectData.Description;
            _txtReferenceNumber.Text = NewProjectData.ReferenceNumber;
            UpdateFormOk();
        }

        public override void SaveData(bool previous)
        {
            // Only the name is trimmed; the other fields are stored exactly as typed.
            NewProjectData.Name = _txtName.Text.Trim();
            NewProjectData.Description = _txtDescription.Text;
            NewProjectData.ReferenceNumber = _txtReferenceNumber.Text;
            var form = (WizardNewProjectForm)BaseForm;
            // Going back never creates a project, and once the form holds one, later forward moves
            // skip OnNewProject.
            if (!previous && form.Project == null)
                form.OnNewProject();
        }
    }
}
