/*
 * Shows the chosen file name and lists the import agent's header info as a read-only grid of
 * name/value pairs. The page counts as complete as soon as it loads.
 */
namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages {
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using Gardavik.NuoGui.Wizards.Library;

	public partial class UctrlWizardStep2Check : UctrlWizardStepBase {
		private IFCImportData IFCImportData => (IFCImportData) WizardDataObject;

		public UctrlWizardStep2Check() {
			InitializeComponent();
		}

		public override void SaveData(bool previous) {
		}

		public override void LoadData() {
			txtFilename.Value = this.IFCImportData.FileName;
			// Without header info the grid stays unbound, but FormOk is still set.
			if (this.IFCImportData.ImportAgent.HeaderInfo != null) {
				// Keeps only leaf elements that have text. For example, an element with child
				// elements is skipped, and so is an empty leaf.
				var xmlitems = (from xmlitem in this.IFCImportData.ImportAgent.HeaderInfo.Descendants()
				                where xmlitem.Descendants().Count() == 0 && !string.IsNullOrEmpty(xmlitem.Value)
				                select new {
				                	           Name = xmlitem.Name,
				                	           Value = xmlitem.Value
				                           }).ToList();

				grdStatusInfo.DataSource = xmlitems;
				// Hides the band and column headers and blocks edits, so the grid reads as a plain
				// list.
				grdStatusInfo.DisplayLayout.Bands[0].HeaderVisible = false;
				grdStatusInfo.DisplayLayout.Bands[0].ColHeadersVisible = false;
				grdStatusInfo.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			}

			FormOk = true;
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
