/*
 * Wizard step view in which the user picks a climate file: a read-only name box with a select
 * button, while a presenter made on the first load holds the logic. Any change of the name,
 * whether it comes from the dialog or from the ClimateFileName setter, raises OnValueChanged.
 * Every load raises OnValueInitialize, and moving forward raises OnNextPage. The presenter drives
 * the step back through EnableNextWizardStep and SkipToResultPage.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.View
{
    /// <summary>
    /// Step 1: the climate file, chosen through the file dialog.
    /// </summary>
    public class UctrlWizardStep1SelectFile : UctrlWizardStepBase, ICtrlWizardStep1SelectFile
    {
        private const int PropertiesStep = 2;
        private readonly TextBox _txtFileName = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _btnSelect = new Button { Text = WizardClimateFileImportFormResources.Select, Dock = DockStyle.Right };
        private WizardStep1SelectFilePresenter _presenter;

        public event EventHandler OnValueInitialize;
        public event EventHandler OnValueChanged;
        public event EventHandler OnNextPage;

        public UctrlWizardStep1SelectFile()
        {
            var row = new Panel { Dock = DockStyle.Top, Height = 24 };
            row.Controls.Add(_txtFileName);
            // Because it is added first, the text box is docked last and so fills the width that
            // the right-docked button leaves.
            row.Controls.Add(_btnSelect);
            Controls.Add(row);
            _txtFileName.TextChanged += (sender, e) => OnValueChanged?.Invoke(this, EventArgs.Empty);
            _btnSelect.Click += BtnSelectClick;
        }

        public string ClimateFileName
        {
            get { return _txtFileName.Text; }
            set { _txtFileName.Text = value ?? string.Empty; }
        }

        public void EnableNextWizardStep(bool enable)
        {
            FormOk = enable;
        }

        public void SkipToResultPage()
        {
            // Asks the wizard form to skip the properties step; LoadData clears such skips again.
            BaseForm?.SkipStep(PropertiesStep);
        }

        public override void LoadData()
        {
            // A file chosen anew is analysed again, so the properties step is back in the wizard.
            BaseForm?.ResetSkipSteps();
            // The presenter and its InitView run once, on the first load; later loads only raise
            // OnValueInitialize again.
            if (_presenter == null)
            {
                _presenter = new WizardStep1SelectFilePresenter(this, (ClimateFileImportData)WizardDataObject);
                _presenter.InitView();
            }
            OnValueInitialize?.Invoke(this, EventArgs.Empty);
        }

        public override void SaveData(bool previous)
        {
            // Going back raises nothing, so only a forward move lets the presenter act on the
            // chosen file.
            if (!previous)
            {
                OnNextPage?.Invoke(this, EventArgs.Empty);
            }
        }

        private void BtnSelectClick(object sender, EventArgs e)
        {
            using (var fileDialog = new OpenFileDialog { Filter = WizardClimateFileImportFormResources.FileImportTypes })
            {
                // Cancelling keeps the earlier name; the dialog is disposed either way.
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    ClimateFileName = fileDialog.FileName;
                }
            }
        }
    }
}
