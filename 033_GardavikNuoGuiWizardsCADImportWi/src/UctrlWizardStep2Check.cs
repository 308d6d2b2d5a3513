/*
 * Wizard page where the user chooses whether doors, windows and room names are imported, and which
 * blocks and block attributes describe doors and windows. LoadData binds the two block combos to
 * the model's ChildFaceBlocks and to its DoorBlock and WindowBlock, then runs both checkbox
 * handlers so the model flags match the boxes. Picking a block writes it to the model and rebinds
 * that block's height and offset combos to its Attributes. SaveData is empty, because bindings and
 * handlers update the shared CADImportData as the user edits.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

using Gardavik.NuoGui.Wizards.Library;
using Gardavik.Elements.ExternalSystems.AutoCad;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Infragistics.Win;

namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
	public partial class UctrlWizardStep2Check : UctrlWizardStepBase
	{
		#region Private helper properties

		/// <summary>
		/// Casts the wizard's shared data object on every read, so any object of another type
		/// throws InvalidCastException.
		/// </summary>
		private CADImportData CADImportData
		{
			get
			{
				return (CADImportData)WizardDataObject;
			}
		}

		#endregion

		#region Constructor

		public UctrlWizardStep2Check()
		{
			InitializeComponent();
		}

		#endregion

		#region UctrlWizardStepBase methods

		public override bool ShowPreview
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Nothing to copy here: the handlers and data bindings have already written every choice
		/// into the model.
		/// </summary>
		public override void SaveData(bool previous)
		{ }

		public override void LoadData()
		{
			//Remove any old databinding
			cmbDoorBlock.DataBindings.Clear();
			// LoadData can run again on the same page, and adding a second binding to "Value" on a
			// control throws, so old bindings go first.
			cmbWindowBlock.DataBindings.Clear();

			// Each combo gets its own BindingSource, so moving through the list in one combo does
			// not move the other.
			var doors = new BindingSource { DataSource = CADImportData.Model.ChildFaceBlocks };
			cmbDoorBlock.DataSource = doors;
			cmbDoorBlock.ValueMember = "//";
			cmbDoorBlock.DisplayMember = "Name";
			cmbDoorBlock.DataBindings.Add("Value", CADImportData.Model, "DoorBlock");

			var windows = new BindingSource { DataSource = CADImportData.Model.ChildFaceBlocks };
			cmbWindowBlock.DataSource = windows;
			cmbWindowBlock.ValueMember = "//";
			cmbWindowBlock.DisplayMember = "Name";
			cmbWindowBlock.DataBindings.Add("Value", CADImportData.Model, "WindowBlock");


			// Called directly so ImportSubfaces, ImportRoomNames and the group visibility match
			// the current checkbox states even if no CheckedChanged has fired yet.
			chkImportDoorsWindows_CheckedChanged(this, EventArgs.Empty);
			chkImportRoomnames_CheckedChanged(this, EventArgs.Empty);
			// Nothing on this page sets FormOk back to false.
			FormOk = true;
		}

		private void chkImportDoorsWindows_CheckedChanged(object sender, EventArgs e)
		{
			grbDoor.Visible = grbWindows.Visible = chkImportDoorsWindows.Checked;
			CADImportData.Model.ImportSubfaces = chkImportDoorsWindows.Checked;
		}

		private void chkImportRoomnames_CheckedChanged(object sender, EventArgs e)
		{
			CADImportData.Model.ImportRoomNames = chkImportRoomnames.Checked;
		}

		/// <summary>
		/// Old bindings are cleared first so repeated selections do not stack bindings on the
		/// attribute combos.
		/// </summary>
		private void cmbDoorBlock_SelectionChanged(object sender, EventArgs e)
		{
			// An empty selection, a null DataValue, or one that is not an
			// AcBlock, clears the door block and leaves the attribute combos unbound.
			CADImportData.Model.DoorBlock = cmbDoorBlock.SelectedItem != null ? cmbDoorBlock.SelectedItem.DataValue as AcBlock : null;
			cmbDoorHeigth.DataBindings.Clear();
			cmbDoorVertOffset.DataBindings.Clear();

			if(CADImportData.Model.DoorBlock != null)
			{
				var heightBindingSource = new BindingSource { DataSource = CADImportData.Model.DoorBlock.Attributes };
				cmbDoorHeigth.DataSource = heightBindingSource;
				cmbDoorHeigth.ValueMember = "//";
				cmbDoorHeigth.DisplayMember = "TagString";
				// This path runs through the model's DoorBlock set above, so the attribute choice
				// is stored on the selected block itself.
				cmbDoorHeigth.DataBindings.Add("Value", CADImportData.Model, "DoorBlock.HeigthAttribute");

				var offsetBindingSource = new BindingSource { DataSource = CADImportData.Model.DoorBlock.Attributes };
				cmbDoorVertOffset.DataSource = offsetBindingSource;
				cmbDoorVertOffset.ValueMember = "//";
				cmbDoorVertOffset.DisplayMember = "TagString";
				cmbDoorVertOffset.DataBindings.Add("Value", CADImportData.Model, "DoorBlock.VerticalOffsetAttribute");
			}
		}

		/// <summary>
		/// Works like the door handler, using the window block and its combos.
		/// </summary>
		private void cmbWindowBlock_SelectionChanged(object sender, EventArgs e)
		{
			CADImportData.Model.WindowBlock = cmbWindowBlock.SelectedItem != null ? cmbWindowBlock.SelectedItem.DataValue as AcBlock : null;
			cmbWindowHeigth.DataBindings.Clear();
			cmbWindowOffset.DataBindings.Clear();

			if(CADImportData.Model.WindowBlock != null)
			{
				var heightBindingSource = new BindingSource { DataSource = CADImportData.Model.WindowBlock.Attributes };
				cmbWindowHeigth.DataSource = heightBindingSource;
				cmbWindowHeigth.ValueMember = "//";
				cmbWindowHeigth.DisplayMember = "TagString";
				cmbWindowHeigth.DataBindings.Add("Value", CADImportData.Model, "WindowBlock.HeigthAttribute");

				var offsetBindingSource = new BindingSource { DataSource = CADImportData.Model.WindowBlock.Attributes };
				cmbWindowOffset.DataSource = offsetBindingSource;
				cmbWindowOffset.ValueMember = "//";
				cmbWindowOffset.DisplayMember = "TagString";
				cmbWindowOffset.DataBindings.Add("Value", CADImportData.Model, "WindowBlock.VerticalOffsetAttribute");
			}
		}

		#endregion
	}
}
