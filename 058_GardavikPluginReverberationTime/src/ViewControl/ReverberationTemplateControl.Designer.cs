namespace Gardavik.Plugin.ReverberationTime.ViewControl
{
    partial class ReverberationTemplateControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReverberationTemplateControl));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tblMain = new TableLayoutPanelExtended();
            this.egbRequirement = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpRequirement = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblRequirement = new TableLayoutPanelExtended();
            this.lblAbsorptionRequirement = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAbsorptionRequirement = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numAbsorptionRequirement = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAbsorptionRequirementUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblReverberationTimeRequirement = new Infragistics.Win.Misc.UltraLabel();
            this.cmbReverberationTimeRequirement = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numReverberationTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblReverberationTimeRequirementUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbRoomProperties = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpRoomProperties = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblRoomProperties = new TableLayoutPanelExtended();
            this.lblTemperatureAndHumidity = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTemperatureAndHumidity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkHasHardObjects = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.numHardObjectsArea = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblHardObjectsAreaUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblInteriorFinish = new Infragistics.Win.Misc.UltraLabel();
            this.cmbInteriorFinish = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbInteriorFinish = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpInteriorFinish = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblInteriorFinish = new TableLayoutPanelExtended();
            this.grdInteriorFinish = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.egbInteriorFinishMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpInteriorFinishMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ctrInteriorFinishMaterial = new MaterialControl();
            this.egbExtraAbsorption = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpExtraAbsorption = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblExtraAbsorption = new TableLayoutPanelExtended();
            this.btnAddAbsorption = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnCopyAbsorption = new Infragistics.Win.Misc.UltraButton();
            this.btnDeleteAbsorption = new Infragistics.Win.Misc.UltraButton();
            this.grdExtraAbsorption = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.egbExtraAbsorptionMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpExtraAbsorptionMaterial = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ctrExtraAbsorptionMaterial = new MaterialControl();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbRequirement)).BeginInit();
            this.egbRequirement.SuspendLayout();
            this.egbpRequirement.SuspendLayout();
            this.tblRequirement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAbsorptionRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReverberationTimeRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReverberationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomProperties)).BeginInit();
            this.egbRoomProperties.SuspendLayout();
            this.egbpRoomProperties.SuspendLayout();
            this.tblRoomProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatureAndHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHardObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHardObjectsArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInteriorFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInteriorFinish)).BeginInit();
            this.egbInteriorFinish.SuspendLayout();
            this.egbpInteriorFinish.SuspendLayout();
            this.tblInteriorFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInteriorFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInteriorFinishMaterial)).BeginInit();
            this.egbInteriorFinishMaterial.SuspendLayout();
            this.egbpInteriorFinishMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtraAbsorption)).BeginInit();
            this.egbExtraAbsorption.SuspendLayout();
            this.egbpExtraAbsorption.SuspendLayout();
            this.tblExtraAbsorption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtraAbsorption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtraAbsorptionMaterial)).BeginInit();
            this.egbExtraAbsorptionMaterial.SuspendLayout();
            this.egbpExtraAbsorptionMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.Transparent;
            this.tblMain.Controls.Add(this.egbRequirement, 0, 0);
            this.tblMain.Controls.Add(this.egbRoomProperties, 0, 1);
            this.tblMain.Controls.Add(this.egbInteriorFinish, 0, 2);
            this.tblMain.Controls.Add(this.egbExtraAbsorption, 0, 3);
            this.tblMain.Name = "tblMain";
            // 
            // egbRequirement
            // 
            this.egbRequirement.Controls.Add(this.egbpRequirement);
            this.egbRequirement.ExpandedSize = new System.Drawing.Size(656, 85);
            this.egbRequirement.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbRequirement, "egbRequirement");
            this.egbRequirement.Name = "egbRequirement";
            this.egbRequirement.ShowFocus = false;
            this.egbRequirement.TabStop = false;
            // 
            // egbpRequirement
            // 
            resources.ApplyResources(this.egbpRequirement, "egbpRequirement");
            this.egbpRequirement.Controls.Add(this.tblRequirement);
            this.egbpRequirement.Name = "egbpRequirement";
            // 
            // tblRequirement
            // 
            resources.ApplyResources(this.tblRequirement, "tblRequirement");
            this.tblRequirement.Controls.Add(this.lblAbsorptionRequirement, 0, 0);
            this.tblRequirement.Controls.Add(this.cmbAbsorptionRequirement, 1, 0);
            this.tblRequirement.Controls.Add(this.numAbsorptionRequirement, 2, 0);
            this.tblRequirement.Controls.Add(this.lblAbsorptionRequirementUnit, 3, 0);
            this.tblRequirement.Controls.Add(this.lblReverberationTimeRequirement, 0, 1);
            this.tblRequirement.Controls.Add(this.cmbReverberationTimeRequirement, 1, 1);
            this.tblRequirement.Controls.Add(this.numReverberationTime, 2, 1);
            this.tblRequirement.Controls.Add(this.lblReverberationTimeRequirementUnit, 3, 1);
            this.tblRequirement.Name = "tblRequirement";
            // 
            // lblAbsorptionRequirement
            // 
            resources.ApplyResources(this.lblAbsorptionRequirement, "lblAbsorptionRequirement");
            this.lblAbsorptionRequirement.Name = "lblAbsorptionRequirement";
            // 
            // cmbAbsorptionRequirement
            // 
            this.cmbAbsorptionRequirement.DropDownListWidth = -1;
            this.cmbAbsorptionRequirement.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbAbsorptionRequirement, resources.GetString("cmbAbsorptionRequirement.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbAbsorptionRequirement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAbsorptionRequirement.HelpNavigator"))));
            valueListItem2.DataValue = "NoRequirement";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem1.DataValue = "AccordingToBuildingCodes2012";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem3.DataValue = "UserDefined";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.cmbAbsorptionRequirement.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem1,
            valueListItem3});
            resources.ApplyResources(this.cmbAbsorptionRequirement, "cmbAbsorptionRequirement");
            this.cmbAbsorptionRequirement.Name = "cmbAbsorptionRequirement";
            this.helpProvider1.SetShowHelp(this.cmbAbsorptionRequirement, ((bool)(resources.GetObject("cmbAbsorptionRequirement.ShowHelp"))));
            // 
            // numAbsorptionRequirement
            // 
            this.helpProvider1.SetHelpKeyword(this.numAbsorptionRequirement, resources.GetString("numAbsorptionRequirement.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numAbsorptionRequirement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numAbsorptionRequirement.HelpNavigator"))));
            resources.ApplyResources(this.numAbsorptionRequirement, "numAbsorptionRequirement");
            this.numAbsorptionRequirement.MaskInput = "nnn.n";
            this.numAbsorptionRequirement.MaxValue = 999.9D;
            this.numAbsorptionRequirement.MinValue = 0D;
            this.numAbsorptionRequirement.Name = "numAbsorptionRequirement";
            this.numAbsorptionRequirement.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numAbsorptionRequirement.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numAbsorptionRequirement, ((bool)(resources.GetObject("numAbsorptionRequirement.ShowHelp"))));
            // 
            // lblAbsorptionRequirementUnit
            // 
            resources.ApplyResources(this.lblAbsorptionRequirementUnit, "lblAbsorptionRequirementUnit");
            this.lblAbsorptionRequirementUnit.Name = "lblAbsorptionRequirementUnit";
            // 
            // lblReverberationTimeRequirement
            // 
            resources.ApplyResources(this.lblReverberationTimeRequirement, "lblReverberationTimeRequirement");
            this.lblReverberationTimeRequirement.Name = "lblReverberationTimeRequirement";
            // 
            // cmbReverberationTimeRequirement
            // 
            this.cmbReverberationTimeRequirement.DropDownListWidth = -1;
            this.cmbReverberationTimeRequirement.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbReverberationTimeRequirement, resources.GetString("cmbReverberationTimeRequirement.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbReverberationTimeRequirement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReverberationTimeRequirement.HelpNavigator"))));
            valueListItem5.DataValue = "NoRequirement";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem4.DataValue = "UserDefined";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbReverberationTimeRequirement.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem4});
            resources.ApplyResources(this.cmbReverberationTimeRequirement, "cmbReverberationTimeRequirement");
            this.cmbReverberationTimeRequirement.Name = "cmbReverberationTimeRequirement";
            this.helpProvider1.SetShowHelp(this.cmbReverberationTimeRequirement, ((bool)(resources.GetObject("cmbReverberationTimeRequirement.ShowHelp"))));
            // 
            // numReverberationTime
            // 
            this.helpProvider1.SetHelpKeyword(this.numReverberationTime, resources.GetString("numReverberationTime.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numReverberationTime, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numReverberationTime.HelpNavigator"))));
            resources.ApplyResources(this.numReverberationTime, "numReverberationTime");
            this.numReverberationTime.MaskInput = "nn.n";
            this.numReverberationTime.MaxValue = 99.9D;
            this.numReverberationTime.MinValue = 0D;
            this.numReverberationTime.Name = "numReverberationTime";
            this.numReverberationTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numReverberationTime.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numReverberationTime, ((bool)(resources.GetObject("numReverberationTime.ShowHelp"))));
            // 
            // lblReverberationTimeRequirementUnit
            // 
            resources.ApplyResources(this.lblReverberationTimeRequirementUnit, "lblReverberationTimeRequirementUnit");
            this.lblReverberationTimeRequirementUnit.Name = "lblReverberationTimeRequirementUnit";
            // 
            // egbRoomProperties
            // 
            this.egbRoomProperties.Controls.Add(this.egbpRoomProperties);
            this.egbRoomProperties.ExpandedSize = new System.Drawing.Size(656, 110);
            this.egbRoomProperties.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbRoomProperties, "egbRoomProperties");
            this.egbRoomProperties.Name = "egbRoomProperties";
            this.egbRoomProperties.ShowFocus = false;
            this.egbRoomProperties.TabStop = false;
            // 
            // egbpRoomProperties
            // 
            resources.ApplyResources(this.egbpRoomProperties, "egbpRoomProperties");
            this.egbpRoomProperties.Controls.Add(this.tblRoomProperties);
            this.egbpRoomProperties.Name = "egbpRoomProperties";
            // 
            // tblRoomProperties
            // 
            resources.ApplyResources(this.tblRoomProperties, "tblRoomProperties");
            this.tblRoomProperties.Controls.Add(this.lblTemperatureAndHumidity, 0, 0);
            this.tblRoomProperties.Controls.Add(this.cmbTemperatureAndHumidity, 1, 0);
            this.tblRoomProperties.Controls.Add(this.chkHasHardObjects, 0, 1);
            this.tblRoomProperties.Controls.Add(this.numHardObjectsArea, 1, 1);
            this.tblRoomProperties.Controls.Add(this.lblHardObjectsAreaUnit, 2, 1);
            this.tblRoomProperties.Controls.Add(this.lblInteriorFinish, 0, 2);
            this.tblRoomProperties.Controls.Add(this.cmbInteriorFinish, 1, 2);
            this.tblRoomProperties.Name = "tblRoomProperties";
            // 
            // lblTemperatureAndHumidity
            // 
            resources.ApplyResources(this.lblTemperatureAndHumidity, "lblTemperatureAndHumidity");
            this.lblTemperatureAndHumidity.Name = "lblTemperatureAndHumidity";
            // 
            // cmbTemperatureAndHumidity
            // 
            this.tblRoomProperties.SetColumnSpan(this.cmbTemperatureAndHumidity, 2);
            this.cmbTemperatureAndHumidity.DropDownListWidth = -1;
            this.cmbTemperatureAndHumidity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbTemperatureAndHumidity, resources.GetString("cmbTemperatureAndHumidity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbTemperatureAndHumidity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTemperatureAndHumidity.HelpNavigator"))));
            valueListItem11.DataValue = "T10Rv30Rv50";
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem6.DataValue = "T10Rv50Rv70";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = "T10Rv70Rv90";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "T20Rv30Rv50";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "T20Rv50Rv70";
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = "T20Rv70Rv90";
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            this.cmbTemperatureAndHumidity.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            resources.ApplyResources(this.cmbTemperatureAndHumidity, "cmbTemperatureAndHumidity");
            this.cmbTemperatureAndHumidity.Name = "cmbTemperatureAndHumidity";
            this.helpProvider1.SetShowHelp(this.cmbTemperatureAndHumidity, ((bool)(resources.GetObject("cmbTemperatureAndHumidity.ShowHelp"))));
            // 
            // chkHasHardObjects
            // 
            resources.ApplyResources(this.chkHasHardObjects, "chkHasHardObjects");
            this.helpProvider1.SetHelpKeyword(this.chkHasHardObjects, resources.GetString("chkHasHardObjects.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasHardObjects, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasHardObjects.HelpNavigator"))));
            this.chkHasHardObjects.Name = "chkHasHardObjects";
            this.helpProvider1.SetShowHelp(this.chkHasHardObjects, ((bool)(resources.GetObject("chkHasHardObjects.ShowHelp"))));
            // 
            // numHardObjectsArea
            // 
            this.helpProvider1.SetHelpKeyword(this.numHardObjectsArea, resources.GetString("numHardObjectsArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numHardObjectsArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numHardObjectsArea.HelpNavigator"))));
            resources.ApplyResources(this.numHardObjectsArea, "numHardObjectsArea");
            this.numHardObjectsArea.MaskInput = "nnnn.n";
            this.numHardObjectsArea.MaxValue = 9999.9D;
            this.numHardObjectsArea.MinValue = 0D;
            this.numHardObjectsArea.Name = "numHardObjectsArea";
            this.numHardObjectsArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numHardObjectsArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numHardObjectsArea, ((bool)(resources.GetObject("numHardObjectsArea.ShowHelp"))));
            // 
            // lblHardObjectsAreaUnit
            // 
            resources.ApplyResources(this.lblHardObjectsAreaUnit, "lblHardObjectsAreaUnit");
            this.lblHardObjectsAreaUnit.Name = "lblHardObjectsAreaUnit";
            // 
            // lblInteriorFinish
            // 
            resources.ApplyResources(this.lblInteriorFinish, "lblInteriorFinish");
            this.lblInteriorFinish.Name = "lblInteriorFinish";
            // 
            // cmbInteriorFinish
            // 
            this.tblRoomProperties.SetColumnSpan(this.cmbInteriorFinish, 2);
            this.cmbInteriorFinish.DropDownListWidth = -1;
            this.cmbInteriorFinish.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbInteriorFinish, resources.GetString("cmbInteriorFinish.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbInteriorFinish, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInteriorFinish.HelpNavigator"))));
            valueListItem12.DataValue = "SimpleByTemplate";
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = "DetailedAccordingFinishBuildingPart";
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            this.cmbInteriorFinish.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13});
            resources.ApplyResources(this.cmbInteriorFinish, "cmbInteriorFinish");
            this.cmbInteriorFinish.Name = "cmbInteriorFinish";
            this.helpProvider1.SetShowHelp(this.cmbInteriorFinish, ((bool)(resources.GetObject("cmbInteriorFinish.ShowHelp"))));
            // 
            // egbInteriorFinish
            // 
            this.egbInteriorFinish.Controls.Add(this.egbpInteriorFinish);
            this.egbInteriorFinish.ExpandedSize = new System.Drawing.Size(656, 187);
            this.egbInteriorFinish.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbInteriorFinish, "egbInteriorFinish");
            this.egbInteriorFinish.Name = "egbInteriorFinish";
            this.egbInteriorFinish.ShowFocus = false;
            this.egbInteriorFinish.TabStop = false;
            // 
            // egbpInteriorFinish
            // 
            resources.ApplyResources(this.egbpInteriorFinish, "egbpInteriorFinish");
            this.egbpInteriorFinish.Controls.Add(this.tblInteriorFinish);
            this.egbpInteriorFinish.Name = "egbpInteriorFinish";
            // 
            // tblInteriorFinish
            // 
            resources.ApplyResources(this.tblInteriorFinish, "tblInteriorFinish");
            this.tblInteriorFinish.Controls.Add(this.grdInteriorFinish, 0, 0);
            this.tblInteriorFinish.Controls.Add(this.egbInteriorFinishMaterial, 1, 0);
            this.tblInteriorFinish.Name = "tblInteriorFinish";
            // 
            // grdInteriorFinish
            // 
            resources.ApplyResources(this.grdInteriorFinish, "grdInteriorFinish");
            this.helpProvider1.SetHelpKeyword(this.grdInteriorFinish, resources.GetString("grdInteriorFinish.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdInteriorFinish, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdInteriorFinish.HelpNavigator"))));
            this.grdInteriorFinish.Name = "grdInteriorFinish";
            this.helpProvider1.SetShowHelp(this.grdInteriorFinish, ((bool)(resources.GetObject("grdInteriorFinish.ShowHelp"))));
            // 
            // egbInteriorFinishMaterial
            // 
            this.egbInteriorFinishMaterial.Controls.Add(this.egbpInteriorFinishMaterial);
            this.egbInteriorFinishMaterial.ExpandedSize = new System.Drawing.Size(527, 157);
            this.egbInteriorFinishMaterial.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbInteriorFinishMaterial, "egbInteriorFinishMaterial");
            this.egbInteriorFinishMaterial.Name = "egbInteriorFinishMaterial";
            this.egbInteriorFinishMaterial.ShowFocus = false;
            this.egbInteriorFinishMaterial.TabStop = false;
            // 
            // egbpInteriorFinishMaterial
            // 
            resources.ApplyResources(this.egbpInteriorFinishMaterial, "egbpInteriorFinishMaterial");
            this.egbpInteriorFinishMaterial.Controls.Add(this.ctrInteriorFinishMaterial);
            this.egbpInteriorFinishMaterial.Name = "egbpInteriorFinishMaterial";
            // 
            // ctrInteriorFinishMaterial
            // 
            resources.ApplyResources(this.ctrInteriorFinishMaterial, "ctrInteriorFinishMaterial");
            this.ctrInteriorFinishMaterial.Name = "ctrInteriorFinishMaterial";
            // 
            // egbExtraAbsorption
            // 
            this.egbExtraAbsorption.Controls.Add(this.egbpExtraAbsorption);
            this.egbExtraAbsorption.ExpandedSize = new System.Drawing.Size(656, 246);
            this.egbExtraAbsorption.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbExtraAbsorption, "egbExtraAbsorption");
            this.egbExtraAbsorption.Name = "egbExtraAbsorption";
            this.egbExtraAbsorption.ShowFocus = false;
            this.egbExtraAbsorption.TabStop = false;
            // 
            // egbpExtraAbsorption
            // 
            resources.ApplyResources(this.egbpExtraAbsorption, "egbpExtraAbsorption");
            this.egbpExtraAbsorption.Controls.Add(this.tblExtraAbsorption);
            this.egbpExtraAbsorption.Name = "egbpExtraAbsorption";
            // 
            // tblExtraAbsorption
            // 
            resources.ApplyResources(this.tblExtraAbsorption, "tblExtraAbsorption");
            this.tblExtraAbsorption.BackColor = System.Drawing.Color.Transparent;
            this.tblExtraAbsorption.Controls.Add(this.btnAddAbsorption, 0, 0);
            this.tblExtraAbsorption.Controls.Add(this.btnCopyAbsorption, 1, 0);
            this.tblExtraAbsorption.Controls.Add(this.btnDeleteAbsorption, 2, 0);
            this.tblExtraAbsorption.Controls.Add(this.grdExtraAbsorption, 0, 1);
            this.tblExtraAbsorption.Controls.Add(this.egbExtraAbsorptionMaterial, 3, 0);
            this.tblExtraAbsorption.Name = "tblExtraAbsorption";
            // 
            // btnAddAbsorption
            // 
            appearance1.Image = "New.ico";
            this.btnAddAbsorption.Appearance = appearance1;
            this.helpProvider1.SetHelpKeyword(this.btnAddAbsorption, resources.GetString("btnAddAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnAddAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddAbsorption.HelpNavigator"))));
            this.btnAddAbsorption.ImageList = this.imageList;
            resources.ApplyResources(this.btnAddAbsorption, "btnAddAbsorption");
            this.btnAddAbsorption.Name = "btnAddAbsorption";
            this.helpProvider1.SetShowHelp(this.btnAddAbsorption, ((bool)(resources.GetObject("btnAddAbsorption.ShowHelp"))));
            this.btnAddAbsorption.Click += new System.EventHandler(this.BtnAddAbsorptionClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Delete.ico");
            this.imageList.Images.SetKeyName(1, "New.ico");
            this.imageList.Images.SetKeyName(2, "Copy.ico");
            // 
            // btnCopyAbsorption
            // 
            appearance2.Image = "Copy.ico";
            this.btnCopyAbsorption.Appearance = appearance2;
            this.helpProvider1.SetHelpKeyword(this.btnCopyAbsorption, resources.GetString("btnCopyAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCopyAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCopyAbsorption.HelpNavigator"))));
            this.btnCopyAbsorption.ImageList = this.imageList;
            resources.ApplyResources(this.btnCopyAbsorption, "btnCopyAbsorption");
            this.btnCopyAbsorption.Name = "btnCopyAbsorption";
            this.helpProvider1.SetShowHelp(this.btnCopyAbsorption, ((bool)(resources.GetObject("btnCopyAbsorption.ShowHelp"))));
            this.btnCopyAbsorption.Click += new System.EventHandler(this.BtnCopyAbsorptionClick);
            // 
            // btnDeleteAbsorption
            // 
            appearance3.Image = "Delete.ico";
            this.btnDeleteAbsorption.Appearance = appearance3;
            this.helpProvider1.SetHelpKeyword(this.btnDeleteAbsorption, resources.GetString("btnDeleteAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnDeleteAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnDeleteAbsorption.HelpNavigator"))));
            this.btnDeleteAbsorption.ImageList = this.imageList;
            resources.ApplyResources(this.btnDeleteAbsorption, "btnDeleteAbsorption");
            this.btnDeleteAbsorption.Name = "btnDeleteAbsorption";
            this.helpProvider1.SetShowHelp(this.btnDeleteAbsorption, ((bool)(resources.GetObject("btnDeleteAbsorption.ShowHelp"))));
            this.btnDeleteAbsorption.Click += new System.EventHandler(this.BtnDeleteAbsorptionClick);
            // 
            // grdExtraAbsorption
            // 
            this.tblExtraAbsorption.SetColumnSpan(this.grdExtraAbsorption, 3);
            resources.ApplyResources(this.grdExtraAbsorption, "grdExtraAbsorption");
            this.helpProvider1.SetHelpKeyword(this.grdExtraAbsorption, resources.GetString("grdExtraAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdExtraAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdExtraAbsorption.HelpNavigator"))));
            this.grdExtraAbsorption.Name = "grdExtraAbsorption";
            this.helpProvider1.SetShowHelp(this.grdExtraAbsorption, ((bool)(resources.GetObject("grdExtraAbsorption.ShowHelp"))));
            // 
            // egbExtraAbsorptionMaterial
            // 
            this.egbExtraAbsorptionMaterial.Controls.Add(this.egbpExtraAbsorptionMaterial);
            this.egbExtraAbsorptionMaterial.ExpandedSize = new System.Drawing.Size(528, 210);
            this.egbExtraAbsorptionMaterial.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbExtraAbsorptionMaterial, "egbExtraAbsorptionMaterial");
            this.egbExtraAbsorptionMaterial.Name = "egbExtraAbsorptionMaterial";
            this.tblExtraAbsorption.SetRowSpan(this.egbExtraAbsorptionMaterial, 2);
            this.egbExtraAbsorptionMaterial.ShowFocus = false;
            this.egbExtraAbsorptionMaterial.TabStop = false;
            // 
            // egbpExtraAbsorptionMaterial
            // 
            resources.ApplyResources(this.egbpExtraAbsorptionMaterial, "egbpExtraAbsorptionMaterial");
            this.egbpExtraAbsorptionMaterial.Controls.Add(this.ctrExtraAbsorptionMaterial);
            this.egbpExtraAbsorptionMaterial.Name = "egbpExtraAbsorptionMaterial";
            // 
            // ctrExtraAbsorptionMaterial
            // 
            resources.ApplyResources(this.ctrExtraAbsorptionMaterial, "ctrExtraAbsorptionMaterial");
            this.helpProvider1.SetHelpKeyword(this.ctrExtraAbsorptionMaterial, resources.GetString("ctrExtraAbsorptionMaterial.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ctrExtraAbsorptionMaterial, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ctrExtraAbsorptionMaterial.HelpNavigator"))));
            this.ctrExtraAbsorptionMaterial.Name = "ctrExtraAbsorptionMaterial";
            this.helpProvider1.SetShowHelp(this.ctrExtraAbsorptionMaterial, ((bool)(resources.GetObject("ctrExtraAbsorptionMaterial.ShowHelp"))));
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ReverberationTemplateControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "ReverberationTemplateControl";
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbRequirement)).EndInit();
            this.egbRequirement.ResumeLayout(false);
            this.egbRequirement.PerformLayout();
            this.egbpRequirement.ResumeLayout(false);
            this.egbpRequirement.PerformLayout();
            this.tblRequirement.ResumeLayout(false);
            this.tblRequirement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAbsorptionRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReverberationTimeRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReverberationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbRoomProperties)).EndInit();
            this.egbRoomProperties.ResumeLayout(false);
            this.egbRoomProperties.PerformLayout();
            this.egbpRoomProperties.ResumeLayout(false);
            this.egbpRoomProperties.PerformLayout();
            this.tblRoomProperties.ResumeLayout(false);
            this.tblRoomProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatureAndHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasHardObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHardObjectsArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInteriorFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInteriorFinish)).EndInit();
            this.egbInteriorFinish.ResumeLayout(false);
            this.egbInteriorFinish.PerformLayout();
            this.egbpInteriorFinish.ResumeLayout(false);
            this.egbpInteriorFinish.PerformLayout();
            this.tblInteriorFinish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdInteriorFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbInteriorFinishMaterial)).EndInit();
            this.egbInteriorFinishMaterial.ResumeLayout(false);
            this.egbInteriorFinishMaterial.PerformLayout();
            this.egbpInteriorFinishMaterial.ResumeLayout(false);
            this.egbpInteriorFinishMaterial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtraAbsorption)).EndInit();
            this.egbExtraAbsorption.ResumeLayout(false);
            this.egbExtraAbsorption.PerformLayout();
            this.egbpExtraAbsorption.ResumeLayout(false);
            this.egbpExtraAbsorption.PerformLayout();
            this.tblExtraAbsorption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExtraAbsorption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtraAbsorptionMaterial)).EndInit();
            this.egbExtraAbsorptionMaterial.ResumeLayout(false);
            this.egbExtraAbsorptionMaterial.PerformLayout();
            this.egbpExtraAbsorptionMaterial.ResumeLayout(false);
            this.egbpExtraAbsorptionMaterial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanelExtended tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbExtraAbsorption;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpExtraAbsorption;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbInteriorFinish;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpInteriorFinish;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbRoomProperties;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpRoomProperties;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbRequirement;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpRequirement;
        private TableLayoutPanelExtended tblExtraAbsorption;
        private TableLayoutPanelExtended tblInteriorFinish;
        private TableLayoutPanelExtended tblRoomProperties;
        private TableLayoutPanelExtended tblRequirement;
        private Infragistics.Win.Misc.UltraLabel lblReverberationTimeRequirement;
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionRequirement;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsorptionRequirement;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReverberationTimeRequirement;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAbsorptionRequirement;
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionRequirementUnit;
        private Infragistics.Win.Misc.UltraLabel lblReverberationTimeRequirementUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numReverberationTime;
        private MaterialControl ctrInteriorFinishMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbInteriorFinishMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpInteriorFinishMaterial;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureAndHumidity;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasHardObjects;
        private Infragistics.Win.Misc.UltraLabel lblInteriorFinish;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numHardObjectsArea;
        private Infragistics.Win.Misc.UltraLabel lblHardObjectsAreaUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTemperatureAndHumidity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInteriorFinish;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdInteriorFinish;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbExtraAbsorptionMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpExtraAbsorptionMaterial;
        private MaterialControl ctrExtraAbsorptionMaterial;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdExtraAbsorption;
        private Infragistics.Win.Misc.UltraButton btnCopyAbsorption;
        private System.Windows.Forms.ImageList imageList;
        private Infragistics.Win.Misc.UltraButton btnDeleteAbsorption;
        private Infragistics.Win.Misc.UltraButton btnAddAbsorption;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
