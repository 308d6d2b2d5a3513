/*
 * Lets the user pick a file, opens it through the import agent behind an activity indicator, and
 * on success stores the file name and moves the wizard on. On failure it reveals the error panel,
 * whose grid LoadData binds to the import messages. Nothing is saved in SaveData because the file
 * name is stored at browse time.
 */
namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Gardavik.NuoGui.Wizards.Library;
	using Gardavik.NuoGui.Views.Library;

	public partial class UctrlWizardStep1SelectFiles : UctrlWizardStepBase {
		/// <summary>
		/// The cast throws if the wizard's data object is not an IFCImportData.
		/// </summary>
		private IFCImportData IfcImportData => (IFCImportData)WizardDataObject;

		public UctrlWizardStep1SelectFiles() {
			InitializeComponent();
		}

		public override void SaveData(bool previous) { }

		public override void LoadData() {
			pnlErrorInfo.Hide();

			grdStatusInfo.DataSource = IfcImportData.Messages;
			// Hides the bands keyed by the two relevant-id property names, so those ids are not
			// shown.
			grdStatusInfo.DisplayLayout.Bands[Gardavik.Elements.ExternalSystems.IFC.Import.BIMMessage.PropertyNames.RelevantObjectIds].Hidden = true;
			grdStatusInfo.DisplayLayout.Bands[Gardavik.Elements.ExternalSystems.IFC.Import.BIMMessage.PropertyNames.RelevantSpaceIds].Hidden = true;

		}

		void BtnBrowseClick(object sender, EventArgs e) {
			var fileDialog = new OpenFileDialog { Filter = WizardIFCImportFormResources.FileImportTypes };
			if (fileDialog.ShowDialog() == DialogResult.OK) {
				txtFilename.Value = fileDialog.FileName;

				// The using block disposes the indicator even if OpenFile throws.
				using (ActivityIndicatorHelper.Show(Properties.Resources.FileIsOpened, this)) {
					bool opened = IfcImportData.ImportAgent.OpenFile(fileDialog.FileName);
					if (opened) {
						FormOk = true;
						IfcImportData.FileName = fileDialog.FileName;
						// The cast throws if the parent form is not a WizardBaseForm. ParentForm
						// is null when the control is not hosted, and then no step handling
						// happens.
						var form = (WizardBaseForm)ParentForm;
						if (form != null) {
							// An IFC file resets all step skips, undoing any left by an earlier
							// non-IFC choice. Other files skip steps 2 to 4.
							if (IfcImportData.IsIfcImport()) {
								form.ResetSkipSteps();
							}
							else {
								form.SkipStep(2);
								form.SkipStep(3);
								form.SkipStep(4);
							}
							form.ProceedToNextStep();
						}
					}
					else {
						// A failed open clears FormOk and shows the message grid.
						FormOk = false;
						pnlErrorInfo.Show();
					}
				}

			}
		}

		private IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
