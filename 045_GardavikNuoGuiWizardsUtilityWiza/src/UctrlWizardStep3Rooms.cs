/*
 * Wizard page for editing hallway width, hallway location, hallway centring and room division on
 * the UtilityData object held as the wizard's data. LoadData copies that data into the controls
 * and then validates the page and sets which controls are visible. Every designer-wired change
 * event goes through ControlValueChanged, which writes all control values back to the data,
 * recomputes FormOk and refreshes visibility. PreventPropertiesSet is the shared flag that stops
 * writes back while LoadData fills the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
	public class UctrlWizardStep3Rooms : UctrlWizardStepBase
	{
		#region Private objects

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label1;
		private Label lblHallwayLocation;
		private Label label4;
		private Label label3;
		private SelectOnTabNumericEditor uneWidthHallway;
		private Label label6;
		private Label label7;
		private SelectOnTabNumericEditor uneWidthRoom;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosHallwayLocation;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHallwayInCenter;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDivideRooms;
		private HelpProvider helpProvider1;

		#endregion

		#region Propeties

		/// <summary>
		/// Direct cast, so a WizardDataObject of any other type throws InvalidCastException on
		/// first access.
		/// </summary>
		private UtilityData UtilityObject
		{
			get { return (UtilityData) WizardDataObject; }
		}

		#endregion

		#region Constructor

		public UctrlWizardStep3Rooms()
		{
			InitializeComponent();

			// SetUtilityProperties casts the option set's Value straight to HallwayLocation, so
			// its items must carry values of that enum.
			ControlsHelper.BindLocalizedEnum(uosHallwayLocation, typeof(HallwayLocation));
		}

		#endregion

		#region Form Events

		/// <summary>
		/// Writes first, so UpdateControls reads the values the user just entered.
		/// </summary>
		private void ControlValueChanged(object sender, EventArgs e)
		{
			SetUtilityProperties();

			UpdateControls();
		}

		#endregion

		#region Private methods

		private void UpdateControls()
		{
			UtilityData uw = UtilityObject;

			// If hallway wil be in center, the direction of the hallway won't be visisble.
			lblHallwayLocation.Visible = (!uw.HallwayInCenter || uw.Shape != UtilityShape.Rectangle);

			// Rectangles hide the location once the hallway is centred, and other shapes show it
			// regardless of HallwayInCenter.
			uosHallwayLocation.Visible = (!uw.HallwayInCenter || uw.Shape != UtilityShape.Rectangle);

			// Centring is offered only for rectangles.
			chkHallwayInCenter.Visible = uw.Shape == UtilityShape.Rectangle;
		}

		private void SetUtilityProperties()
		{
			// While LoadData fills the controls their change events still fire, and without this
			// guard each one would write half-loaded control values back over the data. FormOk is
			// still recomputed either way.
			if (!PreventPropertiesSet)
			{
				UtilityObject.WidthHallway = (double) uneWidthHallway.Value;
				UtilityObject.DivideRooms = chkDivideRooms.Checked;
				UtilityObject.WidthRoom = (double) uneWidthRoom.Value;
				UtilityObject.HallwayLocation = (HallwayLocation) uosHallwayLocation.Value;
				UtilityObject.HallwayInCenter = chkHallwayInCenter.Checked;
			}

			UpdateFormOk();
		}

		private void UpdateFormOk()
		{
			UtilityData uw = UtilityObject;
			// The hallway must be strictly between zero and the total width: with Width 10, a
			// hallway of 2 passes, while 0 or 10 fail.
			bool formOk = uw.WidthHallway > 0 && uw.WidthHallway < uw.Width;

			// Non-rectangular shapes must also fit the hallway within WidthA and WidthB, and
			// the shapes with a part C within WidthC as well.
			if (uw.Shape != UtilityShape.Rectangle)
			{
				formOk &= uw.WidthHallway < UtilityObject.WidthA &&
				          uw.WidthHallway < UtilityObject.WidthB;
			}

			if (uw.WidthCVisible)
			{
				formOk &= uw.WidthHallway < UtilityObject.WidthC;
			}

			Validation.ValidateInput(uneWidthHallway, formOk);

			if (chkDivideRooms.Checked)
			{
				Validation.ValidateInput(uneWidthRoom, 0d, -1d, false, false);
			}
			else
			{
				Validation.ValidateInput(uneWidthRoom, true);
			}
			// Room width is editable only while rooms are divided.
			uneWidthRoom.Enabled = chkDivideRooms.Checked;

			FormOk = formOk;
		}

		#endregion

		#region UctrlWizardStepBase

		public override bool ShowPreview
		{
			get { return true; }
		}

		/// <summary>
		/// Saves the same way whether moving back or forward.
		/// </summary>
		public override void SaveData(bool previous)
		{
			SetUtilityProperties();
		}

		public override void LoadData()
		{
			// Must be raised before the assignments below, each of which triggers
			// ControlValueChanged.
			PreventPropertiesSet = true;

			// Always set the hallway to visible
			UtilityObject.HallwayVisible = true;

			uneWidthHallway.Value = UtilityObject.WidthHallway;
			uneWidthRoom.Value = UtilityObject.WidthRoom;
			uosHallwayLocation.Value = UtilityObject.HallwayLocation;
			chkHallwayInCenter.Checked = UtilityObject.HallwayInCenter;
			chkDivideRooms.Checked = UtilityObject.DivideRooms;

			PreventPropertiesSet = false;

			// Runs after the flag is cleared, so the page is validated against the loaded values.
			UpdateFormOk();

			UpdateControls();
		}

		#endregion

		#region Form Events

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep3Rooms));
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblHallwayLocation = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.uneWidthHallway = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.uneWidthRoom = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uosHallwayLocation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.chkHallwayInCenter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkDivideRooms = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthHallway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthRoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosHallwayLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHallwayInCenter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDivideRooms)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblHallwayLocation, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.uneWidthHallway, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label6, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.label7, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.uneWidthRoom, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.uosHallwayLocation, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.chkHallwayInCenter, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.chkDivideRooms, 0, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 3);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// lblHallwayLocation
			// 
			resources.ApplyResources(this.lblHallwayLocation, "lblHallwayLocation");
			this.lblHallwayLocation.Name = "lblHallwayLocation";
			this.helpProvider1.SetShowHelp(this.lblHallwayLocation, ((bool)(resources.GetObject("lblHallwayLocation.ShowHelp"))));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			// 
			// uneWidthHallway
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidthHallway, resources.GetString("uneWidthHallway.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidthHallway, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidthHallway.HelpNavigator"))));
			resources.ApplyResources(this.uneWidthHallway, "uneWidthHallway");
			this.uneWidthHallway.MaskInput = "nnn.nn";
			this.uneWidthHallway.MaxValue = 1000;
			this.uneWidthHallway.MinValue = 0;
			this.uneWidthHallway.Name = "uneWidthHallway";
			this.uneWidthHallway.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidthHallway.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidthHallway, ((bool)(resources.GetObject("uneWidthHallway.ShowHelp"))));
			this.uneWidthHallway.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidthHallway.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.helpProvider1.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
			// 
			// uneWidthRoom
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidthRoom, resources.GetString("uneWidthRoom.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidthRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidthRoom.HelpNavigator"))));
			resources.ApplyResources(this.uneWidthRoom, "uneWidthRoom");
			this.uneWidthRoom.MaskInput = "nnn.nn";
			this.uneWidthRoom.MaxValue = 1000;
			this.uneWidthRoom.MinValue = 0;
			this.uneWidthRoom.Name = "uneWidthRoom";
			this.uneWidthRoom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidthRoom.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidthRoom, ((bool)(resources.GetObject("uneWidthRoom.ShowHelp"))));
			this.uneWidthRoom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidthRoom.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uosHallwayLocation
			// 
			this.uosHallwayLocation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tableLayoutPanel1.SetColumnSpan(this.uosHallwayLocation, 2);
			this.helpProvider1.SetHelpKeyword(this.uosHallwayLocation, resources.GetString("uosHallwayLocation.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uosHallwayLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosHallwayLocation.HelpNavigator"))));
			valueListItem3.DataValue = "Center";
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = "Left";
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			valueListItem5.DataValue = "Right";
			resources.ApplyResources(valueListItem5, "valueListItem5");
			valueListItem5.ForceApplyResources = "";
			this.uosHallwayLocation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
			resources.ApplyResources(this.uosHallwayLocation, "uosHallwayLocation");
			this.uosHallwayLocation.Name = "uosHallwayLocation";
			this.helpProvider1.SetShowHelp(this.uosHallwayLocation, ((bool)(resources.GetObject("uosHallwayLocation.ShowHelp"))));
			this.uosHallwayLocation.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkHallwayInCenter
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.chkHallwayInCenter, 3);
			this.helpProvider1.SetHelpKeyword(this.chkHallwayInCenter, resources.GetString("chkHallwayInCenter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHallwayInCenter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHallwayInCenter.HelpNavigator"))));
			resources.ApplyResources(this.chkHallwayInCenter, "chkHallwayInCenter");
			this.chkHallwayInCenter.Name = "chkHallwayInCenter";
			this.helpProvider1.SetShowHelp(this.chkHallwayInCenter, ((bool)(resources.GetObject("chkHallwayInCenter.ShowHelp"))));
			this.chkHallwayInCenter.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkDivideRooms
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.chkDivideRooms, 3);
			this.helpProvider1.SetHelpKeyword(this.chkDivideRooms, resources.GetString("chkDivideRooms.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDivideRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDivideRooms.HelpNavigator"))));
			resources.ApplyResources(this.chkDivideRooms, "chkDivideRooms");
			this.chkDivideRooms.Name = "chkDivideRooms";
			this.helpProvider1.SetShowHelp(this.chkDivideRooms, ((bool)(resources.GetObject("chkDivideRooms.ShowHelp"))));
			this.chkDivideRooms.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UctrlWizardStep3Rooms";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthHallway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthRoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosHallwayLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHallwayInCenter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDivideRooms)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
