namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
	partial class UctrlWizardStep2Check
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep2Check));
			this.chkImportDoorsWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbWindowHeigth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.grbWindows = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbWindowOffset = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblBlockWindow = new Infragistics.Win.Misc.UltraLabel();
			this.cmbWindowBlock = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.chkImportRoomnames = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.grbDoor = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbDoorVertOffset = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblHeigthAttribute = new Infragistics.Win.Misc.UltraLabel();
			this.cmbDoorHeigth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblBlockDoor = new Infragistics.Win.Misc.UltraLabel();
			this.cmbDoorBlock = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.chkImportDoorsWindows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowHeigth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grbWindows)).BeginInit();
			this.grbWindows.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowBlock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportRoomnames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grbDoor)).BeginInit();
			this.grbDoor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorVertOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorHeigth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorBlock)).BeginInit();
			this.SuspendLayout();
			// 
			// chkImportDoorsWindows
			// 
			this.helpProvider1.SetHelpKeyword(this.chkImportDoorsWindows, resources.GetString("chkImportDoorsWindows.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkImportDoorsWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkImportDoorsWindows.HelpNavigator"))));
			resources.ApplyResources(this.chkImportDoorsWindows, "chkImportDoorsWindows");
			this.chkImportDoorsWindows.Name = "chkImportDoorsWindows";
			this.helpProvider1.SetShowHelp(this.chkImportDoorsWindows, ((bool)(resources.GetObject("chkImportDoorsWindows.ShowHelp"))));
			this.chkImportDoorsWindows.CheckedChanged += new System.EventHandler(this.chkImportDoorsWindows_CheckedChanged);
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// cmbWindowHeigth
			// 
			this.cmbWindowHeigth.DropDownListWidth = -1;
			this.cmbWindowHeigth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbWindowHeigth, resources.GetString("cmbWindowHeigth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbWindowHeigth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindowHeigth.HelpNavigator"))));
			resources.ApplyResources(this.cmbWindowHeigth, "cmbWindowHeigth");
			this.cmbWindowHeigth.Name = "cmbWindowHeigth";
			this.helpProvider1.SetShowHelp(this.cmbWindowHeigth, ((bool)(resources.GetObject("cmbWindowHeigth.ShowHelp"))));
			// 
			// grbWindows
			// 
			this.grbWindows.Controls.Add(this.ultraLabel2);
			this.grbWindows.Controls.Add(this.cmbWindowOffset);
			this.grbWindows.Controls.Add(this.ultraLabel3);
			this.grbWindows.Controls.Add(this.cmbWindowHeigth);
			this.grbWindows.Controls.Add(this.lblBlockWindow);
			this.grbWindows.Controls.Add(this.cmbWindowBlock);
			this.helpProvider1.SetHelpKeyword(this.grbWindows, resources.GetString("grbWindows.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grbWindows, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grbWindows.HelpNavigator"))));
			resources.ApplyResources(this.grbWindows, "grbWindows");
			this.grbWindows.Name = "grbWindows";
			this.helpProvider1.SetShowHelp(this.grbWindows, ((bool)(resources.GetObject("grbWindows.ShowHelp"))));
			// 
			// cmbWindowOffset
			// 
			this.cmbWindowOffset.DropDownListWidth = -1;
			this.cmbWindowOffset.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbWindowOffset, resources.GetString("cmbWindowOffset.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbWindowOffset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindowOffset.HelpNavigator"))));
			resources.ApplyResources(this.cmbWindowOffset, "cmbWindowOffset");
			this.cmbWindowOffset.Name = "cmbWindowOffset";
			this.helpProvider1.SetShowHelp(this.cmbWindowOffset, ((bool)(resources.GetObject("cmbWindowOffset.ShowHelp"))));
			// 
			// lblBlockWindow
			// 
			resources.ApplyResources(this.lblBlockWindow, "lblBlockWindow");
			this.lblBlockWindow.Name = "lblBlockWindow";
			// 
			// cmbWindowBlock
			// 
			this.cmbWindowBlock.DropDownListWidth = -1;
			this.cmbWindowBlock.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbWindowBlock, resources.GetString("cmbWindowBlock.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbWindowBlock, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbWindowBlock.HelpNavigator"))));
			resources.ApplyResources(this.cmbWindowBlock, "cmbWindowBlock");
			this.cmbWindowBlock.Name = "cmbWindowBlock";
			this.helpProvider1.SetShowHelp(this.cmbWindowBlock, ((bool)(resources.GetObject("cmbWindowBlock.ShowHelp"))));
			this.cmbWindowBlock.SelectionChanged += new System.EventHandler(this.cmbWindowBlock_SelectionChanged);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// chkImportRoomnames
			// 
			this.helpProvider1.SetHelpKeyword(this.chkImportRoomnames, resources.GetString("chkImportRoomnames.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkImportRoomnames, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkImportRoomnames.HelpNavigator"))));
			resources.ApplyResources(this.chkImportRoomnames, "chkImportRoomnames");
			this.chkImportRoomnames.Name = "chkImportRoomnames";
			this.helpProvider1.SetShowHelp(this.chkImportRoomnames, ((bool)(resources.GetObject("chkImportRoomnames.ShowHelp"))));
			this.chkImportRoomnames.CheckedChanged += new System.EventHandler(this.chkImportRoomnames_CheckedChanged);
			// 
			// grbDoor
			// 
			this.grbDoor.Controls.Add(this.ultraLabel1);
			this.grbDoor.Controls.Add(this.cmbDoorVertOffset);
			this.grbDoor.Controls.Add(this.lblHeigthAttribute);
			this.grbDoor.Controls.Add(this.cmbDoorHeigth);
			this.grbDoor.Controls.Add(this.lblBlockDoor);
			this.grbDoor.Controls.Add(this.cmbDoorBlock);
			this.helpProvider1.SetHelpKeyword(this.grbDoor, resources.GetString("grbDoor.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grbDoor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grbDoor.HelpNavigator"))));
			resources.ApplyResources(this.grbDoor, "grbDoor");
			this.grbDoor.Name = "grbDoor";
			this.helpProvider1.SetShowHelp(this.grbDoor, ((bool)(resources.GetObject("grbDoor.ShowHelp"))));
			// 
			// cmbDoorVertOffset
			// 
			this.cmbDoorVertOffset.DropDownListWidth = -1;
			this.cmbDoorVertOffset.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbDoorVertOffset, resources.GetString("cmbDoorVertOffset.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbDoorVertOffset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDoorVertOffset.HelpNavigator"))));
			resources.ApplyResources(this.cmbDoorVertOffset, "cmbDoorVertOffset");
			this.cmbDoorVertOffset.Name = "cmbDoorVertOffset";
			this.helpProvider1.SetShowHelp(this.cmbDoorVertOffset, ((bool)(resources.GetObject("cmbDoorVertOffset.ShowHelp"))));
			// 
			// lblHeigthAttribute
			// 
			resources.ApplyResources(this.lblHeigthAttribute, "lblHeigthAttribute");
			this.lblHeigthAttribute.Name = "lblHeigthAttribute";
			// 
			// cmbDoorHeigth
			// 
			this.cmbDoorHeigth.DropDownListWidth = -1;
			this.cmbDoorHeigth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbDoorHeigth, resources.GetString("cmbDoorHeigth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbDoorHeigth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDoorHeigth.HelpNavigator"))));
			resources.ApplyResources(this.cmbDoorHeigth, "cmbDoorHeigth");
			this.cmbDoorHeigth.Name = "cmbDoorHeigth";
			this.helpProvider1.SetShowHelp(this.cmbDoorHeigth, ((bool)(resources.GetObject("cmbDoorHeigth.ShowHelp"))));
			// 
			// lblBlockDoor
			// 
			resources.ApplyResources(this.lblBlockDoor, "lblBlockDoor");
			this.lblBlockDoor.Name = "lblBlockDoor";
			// 
			// cmbDoorBlock
			// 
			this.cmbDoorBlock.DropDownListWidth = -1;
			this.cmbDoorBlock.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbDoorBlock, resources.GetString("cmbDoorBlock.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbDoorBlock, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDoorBlock.HelpNavigator"))));
			resources.ApplyResources(this.cmbDoorBlock, "cmbDoorBlock");
			this.cmbDoorBlock.Name = "cmbDoorBlock";
			this.helpProvider1.SetShowHelp(this.cmbDoorBlock, ((bool)(resources.GetObject("cmbDoorBlock.ShowHelp"))));
			this.cmbDoorBlock.SelectionChanged += new System.EventHandler(this.cmbDoorBlock_SelectionChanged);
			// 
			// UctrlWizardStep2Check
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkImportDoorsWindows);
			this.Controls.Add(this.grbWindows);
			this.Controls.Add(this.chkImportRoomnames);
			this.Controls.Add(this.grbDoor);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UctrlWizardStep2Check";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.chkImportDoorsWindows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowHeigth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grbWindows)).EndInit();
			this.grbWindows.ResumeLayout(false);
			this.grbWindows.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWindowBlock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportRoomnames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grbDoor)).EndInit();
			this.grbDoor.ResumeLayout(false);
			this.grbDoor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorVertOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorHeigth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDoorBlock)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkImportDoorsWindows;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWindowHeigth;
		private Infragistics.Win.Misc.UltraGroupBox grbWindows;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWindowOffset;
		private Infragistics.Win.Misc.UltraLabel lblBlockWindow;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWindowBlock;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkImportRoomnames;
		private Infragistics.Win.Misc.UltraGroupBox grbDoor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDoorVertOffset;
		private Infragistics.Win.Misc.UltraLabel lblHeigthAttribute;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDoorHeigth;
		private Infragistics.Win.Misc.UltraLabel lblBlockDoor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDoorBlock;
	}
}
