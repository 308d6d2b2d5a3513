/*
 * A wizard page that reads the drawing as soon as the text box names an existing file, either
 * typed or picked with Browse. The result goes into the shared CADImportData.Model, and FormOk
 * follows whether a drawing is held. Later pages read the model from that shared object.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
    /// <summary>
    /// First page: the drawing is read as soon as an existing file is named; the page is OK only
    /// while a drawing has been read.
    /// </summary>
    public class UctrlWizardStep1SelectFile : UctrlWizardStepBase
    {
        private readonly Label lblFilename = new Label { Left = 8, Top = 12, AutoSize = true };
        private readonly TextBox txtFilename = new TextBox { Left = 8, Top = 32, Width = 420, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
        private readonly Button btnBrowse = new Button { Top = 30, Width = 90, Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly Label lblError = new Label { Left = 8, Top = 64, Width = 520, Height = 40, ForeColor = System.Drawing.Color.Red };

        /// <summary>
        /// WizardDataObject must be a CADImportData; any other object makes this cast throw.
        /// </summary>
        private CADImportData CadImportData => (CADImportData)WizardDataObject;

        public UctrlWizardStep1SelectFile()
        {
            lblFilename.Text = WizardCADImportFormResources.FileName;
            btnBrowse.Text = WizardCADImportFormResources.Browse;
            btnBrowse.Left = txtFilename.Right + 8;
            Controls.AddRange(new Control[] { lblFilename, txtFilename, btnBrowse, lblError });
            txtFilename.TextChanged += TxtFilenameTextChanged;
            btnBrowse.Click += BtnBrowseClick;
            // The page stays not OK until a drawing has been read.
            FormOk = false;
        }

        public override bool ShowPreview => false;

        public string FileName
        {
            get { return txtFilename.Text; }
            set { txtFilename.Text = value; }
        }

        /// <summary>
        /// Nothing to save, because the model is stored on every text change.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }

        public override void LoadData()
        {
            // Recomputed from the shared data, so a page revisited after a successful read is OK
            // again at once.
            FormOk = CadImportData.Model != null;
        }

        private void BtnBrowseClick(object sender, EventArgs e)
        {
            using (var fileDialog = new OpenFileDialog { Filter = WizardCADImportFormResources.FileImportTypes })
            {
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Setting the text raises TextChanged, which reads the file.
                    txtFilename.Text = fileDialog.FileName;
                }
            }
        }

        private void TxtFilenameTextChanged(object sender, EventArgs e)
        {
            // Each change clears the error and replaces the model, so a bad or missing name sets
            // Model to null. Only FileLoadException is shown in lblError; other exceptions are not
            // caught here.
            AcDrawing drawing = null;
            lblError.Text = string.Empty;
            if (!string.IsNullOrWhiteSpace(txtFilename.Text) && File.Exists(txtFilename.Text))
            {
                try
                {
                    drawing = CadImportData.ImportAgent.OpenFile(txtFilename.Text);
                }
                catch (FileLoadException exception)
                {
                    lblError.Text = string.Format(WizardCADImportFormResources.UnableToOpenFile, exception.FileName);
                }
            }

            CadImportData.Model = drawing;
            FormOk = drawing != null;
        }
    }
}
