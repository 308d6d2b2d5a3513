/*
 * Builds the building settings view as a title panel above three tabs, the first holding
 * expandable groups of editors, with localizable properties applied from the resource manager.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.BuildingView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
    using Gardavik.NuoGui.Views.Library.BaseClasses;

    /// <summary>
    /// BuildingView User Control that manages the building's settings.
    /// </summary>
    public partial class BuildingUserControl : ViewComponentBase, IBuildingView
    {
        #region Implementation

        /// <summary>
        /// Layout is suspended before children are added and resumed in nesting order at the end;
        /// numeric editors cap years and floors at 9999.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BuildingUserControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.ultraPanel2 = new UltraPanel();
            this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbSignOutProtocol = new UltraExpandableGroupBox();
            this.egbpSignOutProtocol = new UltraExpandableGroupBoxPanel();
            this.tblSignOutProtocol = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.txtClassificationCode = new UltraTextEditor();
            this.cmbOwnership = new UltraComboEditor();
            this.chkHasPublicFunction = new UltraCheckEditor();
            this.lblClassificationCode = new UltraLabel();
            this.lblOwnership = new UltraLabel();
            this.uneYearOfBuilding = new UltraNumericEditor();
            this.uneYearOfRenovation = new UltraNumericEditor();
            this.chkHasRenovation = new UltraCheckEditor();
            this.lblYearOfBuilding = new UltraLabel();
            this.cmbAverageRc = new UltraComboEditor();
            this.lblAverageRc = new UltraLabel();
            this.lblAverageRcUnit = new UltraLabel();
            this.egbDescription = new UltraExpandableGroupBox();
            this.egbpDescription = new UltraExpandableGroupBoxPanel();
            this.tblDescription = new TableLayoutPanel();
            this.txtDescription = new UltraTextEditor();
            this.lblDescription = new UltraLabel();
            this.txtName = new UltraTextEditor();
            this.lblName = new UltraLabel();
            this.egbBuildingSize = new UltraExpandableGroupBox();
            this.egbpBuildingSize = new UltraExpandableGroupBoxPanel();
            this.tblBuildingSize = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblBuildingWidthUnit = new UltraLabel();
            this.chkHasUserDefinedBuildingDimensions = new UltraCheckEditor();
            this.uneBuildingWidth = new UltraNumericEditor();
            this.lblBuildingLengthUnit = new UltraLabel();
            this.lblTopFloorHeightUnit = new UltraLabel();
            this.uneTopFloorHeight = new UltraNumericEditor();
            this.lblBuildingWidth = new UltraLabel();
            this.uneBuildingHeight = new UltraNumericEditor();
            this.lblTopFloorHeight = new UltraLabel();
            this.lblBuildingHeightUnit = new UltraLabel();
            this.lblBuildingLength = new UltraLabel();
            this.uneBuildingLength = new UltraNumericEditor();
            this.lblBuildingHeight = new UltraLabel();
            this.lblGrossBuildingPerimeter = new UltraLabel();
            this.uneGrossBuildingPerimeter = new UltraNumericEditor();
            this.lblGrossBuildingPerimeterUnit = new UltraLabel();
            this.lblGrossBuildingGroundArea = new UltraLabel();
            this.uneGrossBuildingGroundArea = new UltraNumericEditor();
            this.lblGrossBuildingGroundAreaUnit = new UltraLabel();
            this.lblGrossBuildingVolume = new UltraLabel();
            this.uneGrossBuildingVolume = new UltraNumericEditor();
            this.lblGrossBuildingVolumeUnit = new UltraLabel();
            this.lblBuildingUsageArea = new UltraLabel();
            this.lblBuildingHabitableSpaceArea = new UltraLabel();
            this.lblBuildingNumberOfFloors = new UltraLabel();
            this.uneBuildingUsageArea = new UltraNumericEditor();
            this.uneBuildingHabitableSpaceArea = new UltraNumericEditor();
            this.uneBuildingNumberOfFloors = new UltraNumericEditor();
            this.lblBuildingUsageAreaUnit = new UltraLabel();
            this.lblBuildingHabitableSpaceAreaUnit = new UltraLabel();
            this.egbAddress = new UltraExpandableGroupBox();
            this.egbpAddress = new UltraExpandableGroupBoxPanel();
            this.tblAddress = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.txtResidenceId = new UltraTextEditor();
            this.txtBuildingId = new UltraTextEditor();
            this.lnkBagWeb = new LinkLabel();
            this.lblLocation = new UltraLabel();
            this.txtLocation = new UltraTextEditor();
            this.lblAddress = new UltraLabel();
            this.txtAddress = new UltraTextEditor();
            this.txtAddressNumberAddition = new UltraTextEditor();
            this.lblSup = new UltraLabel();
            this.txtAddressNumber = new UltraTextEditor();
            this.lblNr = new UltraLabel();
            this.lblAddressZipcodeCity = new UltraLabel();
            this.txtAddressZipcode = new UltraTextEditor();
            this.txtAddressCountry = new UltraTextEditor();
            this.lblAddressCountry = new UltraLabel();
            this.lblAddressProvince = new UltraLabel();
            this.txtAddressProvince = new UltraTextEditor();
            this.txtAddressCity = new UltraTextEditor();
            this.lblBuildingId = new UltraLabel();
            this.lblResidenceId = new UltraLabel();
            this.ultraTabPageControl5 = new UltraTabPageControl();
            this.ultraTabPageControl6 = new UltraTabPageControl();
            this.ultraPanel1 = new UltraPanel();
            this.lblTitle = new UltraLabel();
            this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            this.helpProvider1 = new HelpProvider();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.egbSignOutProtocol).BeginInit();
            this.egbSignOutProtocol.SuspendLayout();
            this.egbpSignOutProtocol.SuspendLayout();
            this.tblSignOutProtocol.SuspendLayout();
            ((ISupportInitialize)this.txtClassificationCode).BeginInit();
            ((ISupportInitialize)this.cmbOwnership).BeginInit();
            ((ISupportInitialize)this.chkHasPublicFunction).BeginInit();
            ((ISupportInitialize)this.uneYearOfBuilding).BeginInit();
            ((ISupportInitialize)this.uneYearOfRenovation).BeginInit();
            ((ISupportInitialize)this.chkHasRenovation).BeginInit();
            ((ISupportInitialize)this.cmbAverageRc).BeginInit();
            ((ISupportInitialize)this.egbDescription).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((ISupportInitialize)this.txtDescription).BeginInit();
            ((ISupportInitialize)this.txtName).BeginInit();
            ((ISupportInitialize)this.egbBuildingSize).BeginInit();
            this.egbBuildingSize.SuspendLayout();
            this.egbpBuildingSize.SuspendLayout();
            this.tblBuildingSize.SuspendLayout();
            ((ISupportInitialize)this.chkHasUserDefinedBuildingDimensions).BeginInit();
            ((ISupportInitialize)this.uneBuildingWidth).BeginInit();
            ((ISupportInitialize)this.uneTopFloorHeight).BeginInit();
            ((ISupportInitialize)this.uneBuildingHeight).BeginInit();
            ((ISupportInitialize)this.uneBuildingLength).BeginInit();
            ((ISupportInitialize)this.uneGrossBuildingPerimeter).BeginInit();
            ((ISupportInitialize)this.uneGrossBuildingGroundArea).BeginInit();
            ((ISupportInitialize)this.uneGrossBuildingVolume).BeginInit();
            ((ISupportInitialize)this.uneBuildingUsageArea).BeginInit();
            ((ISupportInitialize)this.uneBuildingHabitableSpaceArea).BeginInit();
            ((ISupportInitialize)this.uneBuildingNumberOfFloors).BeginInit();
            ((ISupportInitialize)this.egbAddress).BeginInit();
            this.egbAddress.SuspendLayout();
            this.egbpAddress.SuspendLayout();
            this.tblAddress.SuspendLayout();
            ((ISupportInitialize)this.txtResidenceId).BeginInit();
            ((ISupportInitialize)this.txtBuildingId).BeginInit();
            ((ISupportInitialize)this.txtLocation).BeginInit();
            ((ISupportInitialize)this.txtAddress).BeginInit();
            ((ISupportInitialize)this.txtAddressNumberAddition).BeginInit();
            ((ISupportInitialize)this.txtAddressNumber).BeginInit();
            ((ISupportInitialize)this.txtAddressZipcode).BeginInit();
            ((ISupportInitialize)this.txtAddressCountry).BeginInit();
            ((ISupportInitialize)this.txtAddressProvince).BeginInit();
            ((ISupportInitialize)this.txtAddressCity).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.ultraTabControl1).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraTabPageControl4
            // 
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel2);
            this.errorProvider.SetError(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl4, (HelpNavigator)resources.GetObject("ultraTabPageControl4.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl4, (ErrorIconAlignment)resources.GetObject("ultraTabPageControl4.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl4, (int)resources.GetObject("ultraTabPageControl4.IconPadding"));
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl4, (bool)resources.GetObject("ultraTabPageControl4.ShowHelp"));
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.AutoScroll = true;
            // 
            // ultraPanel2.ClientArea
            // 
            resources.ApplyResources(this.ultraPanel2.ClientArea, "ultraPanel2.ClientArea");
            this.ultraPanel2.ClientArea.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.errorProvider.SetError(this.ultraPanel2.ClientArea, resources.GetString("ultraPanel2.ClientArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel2.ClientArea, resources.GetString("ultraPanel2.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel2.ClientArea, (HelpNavigator)resources.GetObject("ultraPanel2.ClientArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraPanel2.ClientArea, resources.GetString("ultraPanel2.ClientArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel2.ClientArea, (ErrorIconAlignment)resources.GetObject("ultraPanel2.ClientArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraPanel2.ClientArea, (int)resources.GetObject("ultraPanel2.ClientArea.IconPadding"));
            this.helpProvider1.SetShowHelp(this.ultraPanel2.ClientArea, (bool)resources.GetObject("ultraPanel2.ClientArea.ShowHelp"));
            this.errorProvider.SetError(this.ultraPanel2, resources.GetString("ultraPanel2.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel2, resources.GetString("ultraPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel2, (HelpNavigator)resources.GetObject("ultraPanel2.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraPanel2, resources.GetString("ultraPanel2.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel2, (ErrorIconAlignment)resources.GetObject("ultraPanel2.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraPanel2, (int)resources.GetObject("ultraPanel2.IconPadding"));
            this.ultraPanel2.Name = "ultraPanel2";
            this.helpProvider1.SetShowHelp(this.ultraPanel2, (bool)resources.GetObject("ultraPanel2.ShowHelp"));
            this.ultraPanel2.TabStop = false;
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbSignOutProtocol, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbDescription, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbBuildingSize, 0, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbAddress, 0, 1);
            this.errorProvider.SetError(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel1, (HelpNavigator)resources.GetObject("doubleBufferedTableLayoutPanel1.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.doubleBufferedTableLayoutPanel1, (ErrorIconAlignment)resources.GetObject("doubleBufferedTableLayoutPanel1.IconAlignment"));
            this.errorProvider.SetIconPadding(this.doubleBufferedTableLayoutPanel1, (int)resources.GetObject("doubleBufferedTableLayoutPanel1.IconPadding"));
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, (bool)resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"));
            // 
            // egbSignOutProtocol
            // 
            resources.ApplyResources(this.egbSignOutProtocol, "egbSignOutProtocol");
            this.egbSignOutProtocol.Controls.Add(this.egbpSignOutProtocol);
            this.errorProvider.SetError(this.egbSignOutProtocol, resources.GetString("egbSignOutProtocol.Error"));
            this.egbSignOutProtocol.ExpandedSize = new System.Drawing.Size(576, 191);
            this.helpProvider1.SetHelpKeyword(this.egbSignOutProtocol, resources.GetString("egbSignOutProtocol.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSignOutProtocol, (HelpNavigator)resources.GetObject("egbSignOutProtocol.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbSignOutProtocol, resources.GetString("egbSignOutProtocol.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbSignOutProtocol, (ErrorIconAlignment)resources.GetObject("egbSignOutProtocol.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbSignOutProtocol, (int)resources.GetObject("egbSignOutProtocol.IconPadding"));
            this.egbSignOutProtocol.Name = "egbSignOutProtocol";
            this.helpProvider1.SetShowHelp(this.egbSignOutProtocol, (bool)resources.GetObject("egbSignOutProtocol.ShowHelp"));
            // 
            // egbpSignOutProtocol
            // 
            resources.ApplyResources(this.egbpSignOutProtocol, "egbpSignOutProtocol");
            this.egbpSignOutProtocol.Controls.Add(this.tblSignOutProtocol);
            this.errorProvider.SetError(this.egbpSignOutProtocol, resources.GetString("egbpSignOutProtocol.Error"));
            this.helpProvider1.SetHelpKeyword(this.egbpSignOutProtocol, resources.GetString("egbpSignOutProtocol.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpSignOutProtocol, (HelpNavigator)resources.GetObject("egbpSignOutProtocol.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbpSignOutProtocol, resources.GetString("egbpSignOutProtocol.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbpSignOutProtocol, (ErrorIconAlignment)resources.GetObject("egbpSignOutProtocol.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbpSignOutProtocol, (int)resources.GetObject("egbpSignOutProtocol.IconPadding"));
            this.egbpSignOutProtocol.Name = "egbpSignOutProtocol";
            this.helpProvider1.SetShowHelp(this.egbpSignOutProtocol, (bool)resources.GetObject("egbpSignOutProtocol.ShowHelp"));
            // 
            // tblSignOutProtocol
            // 
            resources.ApplyResources(this.tblSignOutProtocol, "tblSignOutProtocol");
            this.tblSignOutProtocol.BackColor = System.Drawing.Color.Transparent;
            this.tblSignOutProtocol.Controls.Add(this.txtClassificationCode, 1, 2);
            this.tblSignOutProtocol.Controls.Add(this.cmbOwnership, 1, 4);
            this.tblSignOutProtocol.Controls.Add(this.chkHasPublicFunction, 0, 3);
            this.tblSignOutProtocol.Controls.Add(this.lblClassificationCode, 0, 2);
            this.tblSignOutProtocol.Controls.Add(this.lblOwnership, 0, 4);
            this.tblSignOutProtocol.Controls.Add(this.uneYearOfBuilding, 1, 0);
            this.tblSignOutProtocol.Controls.Add(this.uneYearOfRenovation, 1, 1);
            this.tblSignOutProtocol.Controls.Add(this.chkHasRenovation, 0, 1);
            this.tblSignOutProtocol.Controls.Add(this.lblYearOfBuilding, 0, 0);
            this.tblSignOutProtocol.Controls.Add(this.cmbAverageRc, 1, 5);
            this.tblSignOutProtocol.Controls.Add(this.lblAverageRc, 0, 5);
            this.tblSignOutProtocol.Controls.Add(this.lblAverageRcUnit, 2, 5);
            this.errorProvider.SetError(this.tblSignOutProtocol, resources.GetString("tblSignOutProtocol.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblSignOutProtocol, resources.GetString("tblSignOutProtocol.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblSignOutProtocol, (HelpNavigator)resources.GetObject("tblSignOutProtocol.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.tblSignOutProtocol, resources.GetString("tblSignOutProtocol.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblSignOutProtocol, (ErrorIconAlignment)resources.GetObject("tblSignOutProtocol.IconAlignment"));
            this.errorProvider.SetIconPadding(this.tblSignOutProtocol, (int)resources.GetObject("tblSignOutProtocol.IconPadding"));
            this.tblSignOutProtocol.Name = "tblSignOutProtocol";
            this.helpProvider1.SetShowHelp(this.tblSignOutProtocol, (bool)resources.GetObject("tblSignOutProtocol.ShowHelp"));
            // 
            // txtClassificationCode
            // 
            resources.ApplyResources(this.txtClassificationCode, "txtClassificationCode");
            this.tblSignOutProtocol.SetColumnSpan(this.txtClassificationCode, 2);
            this.errorProvider.SetError(this.txtClassificationCode, resources.GetString("txtClassificationCode.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtClassificationCode, resources.GetString("txtClassificationCode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtClassificationCode, (HelpNavigator)resources.GetObject("txtClassificationCode.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtClassificationCode, resources.GetString("txtClassificationCode.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtClassificationCode, (ErrorIconAlignment)resources.GetObject("txtClassificationCode.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtClassificationCode, (int)resources.GetObject("txtClassificationCode.IconPadding"));
            this.txtClassificationCode.MaxLength = 255;
            this.txtClassificationCode.Name = "txtClassificationCode";
            this.helpProvider1.SetShowHelp(this.txtClassificationCode, (bool)resources.GetObject("txtClassificationCode.ShowHelp"));
            this.txtClassificationCode.KeyPress += new KeyPressEventHandler(this.DigitsAndPointsKeyPress);
            // 
            // cmbOwnership
            // 
            resources.ApplyResources(this.cmbOwnership, "cmbOwnership");
            this.tblSignOutProtocol.SetColumnSpan(this.cmbOwnership, 2);
            this.cmbOwnership.DropDownListWidth = -1;
            this.cmbOwnership.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbOwnership, resources.GetString("cmbOwnership.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbOwnership, resources.GetString("cmbOwnership.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbOwnership, (HelpNavigator)resources.GetObject("cmbOwnership.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.cmbOwnership, resources.GetString("cmbOwnership.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbOwnership, (ErrorIconAlignment)resources.GetObject("cmbOwnership.IconAlignment"));
            this.errorProvider.SetIconPadding(this.cmbOwnership, (int)resources.GetObject("cmbOwnership.IconPadding"));
            this.cmbOwnership.Name = "cmbOwnership";
            this.helpProvider1.SetShowHelp(this.cmbOwnership, (bool)resources.GetObject("cmbOwnership.ShowHelp"));
            // 
            // chkHasPublicFunction
            // 
            resources.ApplyResources(this.chkHasPublicFunction, "chkHasPublicFunction");
            this.tblSignOutProtocol.SetColumnSpan(this.chkHasPublicFunction, 3);
            this.errorProvider.SetError(this.chkHasPublicFunction, resources.GetString("chkHasPublicFunction.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasPublicFunction, resources.GetString("chkHasPublicFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasPublicFunction, (HelpNavigator)resources.GetObject("chkHasPublicFunction.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.chkHasPublicFunction, resources.GetString("chkHasPublicFunction.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasPublicFunction, (ErrorIconAlignment)resources.GetObject("chkHasPublicFunction.IconAlignment"));
            this.errorProvider.SetIconPadding(this.chkHasPublicFunction, (int)resources.GetObject("chkHasPublicFunction.IconPadding"));
            this.chkHasPublicFunction.Name = "chkHasPublicFunction";
            this.helpProvider1.SetShowHelp(this.chkHasPublicFunction, (bool)resources.GetObject("chkHasPublicFunction.ShowHelp"));
            // 
            // lblClassificationCode
            // 
            resources.ApplyResources(this.lblClassificationCode, "lblClassificationCode");
            this.errorProvider.SetError(this.lblClassificationCode, resources.GetString("lblClassificationCode.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblClassificationCode, resources.GetString("lblClassificationCode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblClassificationCode, (HelpNavigator)resources.GetObject("lblClassificationCode.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblClassificationCode, resources.GetString("lblClassificationCode.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblClassificationCode, (ErrorIconAlignment)resources.GetObject("lblClassificationCode.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblClassificationCode, (int)resources.GetObject("lblClassificationCode.IconPadding"));
            this.lblClassificationCode.Name = "lblClassificationCode";
            this.helpProvider1.SetShowHelp(this.lblClassificationCode, (bool)resources.GetObject("lblClassificationCode.ShowHelp"));
            // 
            // lblOwnership
            // 
            resources.ApplyResources(this.lblOwnership, "lblOwnership");
            this.errorProvider.SetError(this.lblOwnership, resources.GetString("lblOwnership.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblOwnership, resources.GetString("lblOwnership.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOwnership, (HelpNavigator)resources.GetObject("lblOwnership.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblOwnership, resources.GetString("lblOwnership.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblOwnership, (ErrorIconAlignment)resources.GetObject("lblOwnership.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblOwnership, (int)resources.GetObject("lblOwnership.IconPadding"));
            this.lblOwnership.Name = "lblOwnership";
            this.helpProvider1.SetShowHelp(this.lblOwnership, (bool)resources.GetObject("lblOwnership.ShowHelp"));
            // 
            // uneYearOfBuilding
            // 
            resources.ApplyResources(this.uneYearOfBuilding, "uneYearOfBuilding");
            this.errorProvider.SetError(this.uneYearOfBuilding, resources.GetString("uneYearOfBuilding.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneYearOfBuilding, resources.GetString("uneYearOfBuilding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneYearOfBuilding, (HelpNavigator)resources.GetObject("uneYearOfBuilding.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneYearOfBuilding, resources.GetString("uneYearOfBuilding.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneYearOfBuilding, (ErrorIconAlignment)resources.GetObject("uneYearOfBuilding.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneYearOfBuilding, (int)resources.GetObject("uneYearOfBuilding.IconPadding"));
            this.uneYearOfBuilding.MaskInput = "nnnn";
            this.uneYearOfBuilding.MaxValue = 9999D;
            this.uneYearOfBuilding.MinValue = 0;
            this.uneYearOfBuilding.Name = "uneYearOfBuilding";
            this.uneYearOfBuilding.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneYearOfBuilding, (bool)resources.GetObject("uneYearOfBuilding.ShowHelp"));
            // 
            // uneYearOfRenovation
            // 
            resources.ApplyResources(this.uneYearOfRenovation, "uneYearOfRenovation");
            this.errorProvider.SetError(this.uneYearOfRenovation, resources.GetString("uneYearOfRenovation.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneYearOfRenovation, resources.GetString("uneYearOfRenovation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneYearOfRenovation, (HelpNavigator)resources.GetObject("uneYearOfRenovation.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneYearOfRenovation, resources.GetString("uneYearOfRenovation.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneYearOfRenovation, (ErrorIconAlignment)resources.GetObject("uneYearOfRenovation.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneYearOfRenovation, (int)resources.GetObject("uneYearOfRenovation.IconPadding"));
            this.uneYearOfRenovation.MaskInput = "nnnn";
            this.uneYearOfRenovation.MaxValue = 9999D;
            this.uneYearOfRenovation.MinValue = 0;
            this.uneYearOfRenovation.Name = "uneYearOfRenovation";
            this.uneYearOfRenovation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneYearOfRenovation, (bool)resources.GetObject("uneYearOfRenovation.ShowHelp"));
            // 
            // chkHasRenovation
            // 
            resources.ApplyResources(this.chkHasRenovation, "chkHasRenovation");
            this.errorProvider.SetError(this.chkHasRenovation, resources.GetString("chkHasRenovation.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasRenovation, resources.GetString("chkHasRenovation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasRenovation, (HelpNavigator)resources.GetObject("chkHasRenovation.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.chkHasRenovation, resources.GetString("chkHasRenovation.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasRenovation, (ErrorIconAlignment)resources.GetObject("chkHasRenovation.IconAlignment"));
            this.errorProvider.SetIconPadding(this.chkHasRenovation, (int)resources.GetObject("chkHasRenovation.IconPadding"));
            this.chkHasRenovation.Name = "chkHasRenovation";
            this.helpProvider1.SetShowHelp(this.chkHasRenovation, (bool)resources.GetObject("chkHasRenovation.ShowHelp"));
            // 
            // lblYearOfBuilding
            // 
            resources.ApplyResources(this.lblYearOfBuilding, "lblYearOfBuilding");
            this.errorProvider.SetError(this.lblYearOfBuilding, resources.GetString("lblYearOfBuilding.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblYearOfBuilding, resources.GetString("lblYearOfBuilding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblYearOfBuilding, (HelpNavigator)resources.GetObject("lblYearOfBuilding.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblYearOfBuilding, resources.GetString("lblYearOfBuilding.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblYearOfBuilding, (ErrorIconAlignment)resources.GetObject("lblYearOfBuilding.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblYearOfBuilding, (int)resources.GetObject("lblYearOfBuilding.IconPadding"));
            this.lblYearOfBuilding.Name = "lblYearOfBuilding";
            this.helpProvider1.SetShowHelp(this.lblYearOfBuilding, (bool)resources.GetObject("lblYearOfBuilding.ShowHelp"));
            // 
            // cmbAverageRc
            // 
            resources.ApplyResources(this.cmbAverageRc, "cmbAverageRc");
            this.cmbAverageRc.DropDownListWidth = -1;
            this.cmbAverageRc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.errorProvider.SetError(this.cmbAverageRc, resources.GetString("cmbAverageRc.Error"));
            this.helpProvider1.SetHelpKeyword(this.cmbAverageRc, resources.GetString("cmbAverageRc.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbAverageRc, (HelpNavigator)resources.GetObject("cmbAverageRc.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.cmbAverageRc, resources.GetString("cmbAverageRc.HelpString"));
            this.errorProvider.SetIconAlignment(this.cmbAverageRc, (ErrorIconAlignment)resources.GetObject("cmbAverageRc.IconAlignment"));
            this.errorProvider.SetIconPadding(this.cmbAverageRc, (int)resources.GetObject("cmbAverageRc.IconPadding"));
            this.cmbAverageRc.Name = "cmbAverageRc";
            this.helpProvider1.SetShowHelp(this.cmbAverageRc, (bool)resources.GetObject("cmbAverageRc.ShowHelp"));
            // 
            // lblAverageRc
            // 
            resources.ApplyResources(this.lblAverageRc, "lblAverageRc");
            this.errorProvider.SetError(this.lblAverageRc, resources.GetString("lblAverageRc.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAverageRc, resources.GetString("lblAverageRc.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAverageRc, (HelpNavigator)resources.GetObject("lblAverageRc.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAverageRc, resources.GetString("lblAverageRc.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAverageRc, (ErrorIconAlignment)resources.GetObject("lblAverageRc.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAverageRc, (int)resources.GetObject("lblAverageRc.IconPadding"));
            this.lblAverageRc.Name = "lblAverageRc";
            this.helpProvider1.SetShowHelp(this.lblAverageRc, (bool)resources.GetObject("lblAverageRc.ShowHelp"));
            // 
            // lblAverageRcUnit
            // 
            resources.ApplyResources(this.lblAverageRcUnit, "lblAverageRcUnit");
            this.errorProvider.SetError(this.lblAverageRcUnit, resources.GetString("lblAverageRcUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAverageRcUnit, resources.GetString("lblAverageRcUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAverageRcUnit, (HelpNavigator)resources.GetObject("lblAverageRcUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAverageRcUnit, resources.GetString("lblAverageRcUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAverageRcUnit, (ErrorIconAlignment)resources.GetObject("lblAverageRcUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAverageRcUnit, (int)resources.GetObject("lblAverageRcUnit.IconPadding"));
            this.lblAverageRcUnit.Name = "lblAverageRcUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageRcUnit, (bool)resources.GetObject("lblAverageRcUnit.ShowHelp"));
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.errorProvider.SetError(this.egbDescription, resources.GetString("egbDescription.Error"));
            this.egbDescription.ExpandedSize = new System.Drawing.Size(576, 167);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, (HelpNavigator)resources.GetObject("egbDescription.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbDescription, (ErrorIconAlignment)resources.GetObject("egbDescription.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbDescription, (int)resources.GetObject("egbDescription.IconPadding"));
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, (bool)resources.GetObject("egbDescription.ShowHelp"));
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tblDescription);
            this.errorProvider.SetError(this.egbpDescription, resources.GetString("egbpDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.egbpDescription, resources.GetString("egbpDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpDescription, (HelpNavigator)resources.GetObject("egbpDescription.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbpDescription, resources.GetString("egbpDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbpDescription, (ErrorIconAlignment)resources.GetObject("egbpDescription.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbpDescription, (int)resources.GetObject("egbpDescription.IconPadding"));
            this.egbpDescription.Name = "egbpDescription";
            this.helpProvider1.SetShowHelp(this.egbpDescription, (bool)resources.GetObject("egbpDescription.ShowHelp"));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.errorProvider.SetError(this.tblDescription, resources.GetString("tblDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDescription, (HelpNavigator)resources.GetObject("tblDescription.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblDescription, (ErrorIconAlignment)resources.GetObject("tblDescription.IconAlignment"));
            this.errorProvider.SetIconPadding(this.tblDescription, (int)resources.GetObject("tblDescription.IconPadding"));
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, (bool)resources.GetObject("tblDescription.ShowHelp"));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.errorProvider.SetError(this.txtDescription, resources.GetString("txtDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, (HelpNavigator)resources.GetObject("txtDescription.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtDescription, (ErrorIconAlignment)resources.GetObject("txtDescription.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtDescription, (int)resources.GetObject("txtDescription.IconPadding"));
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpProvider1.SetShowHelp(this.txtDescription, (bool)resources.GetObject("txtDescription.ShowHelp"));
            this.txtDescription.KeyUp += new KeyEventHandler(this.TxtDescriptionKeyUp);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.errorProvider.SetError(this.lblDescription, resources.GetString("lblDescription.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, (HelpNavigator)resources.GetObject("lblDescription.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblDescription, (ErrorIconAlignment)resources.GetObject("lblDescription.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblDescription, (int)resources.GetObject("lblDescription.IconPadding"));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, (bool)resources.GetObject("lblDescription.ShowHelp"));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.errorProvider.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, (HelpNavigator)resources.GetObject("txtName.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtName, (ErrorIconAlignment)resources.GetObject("txtName.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtName, (int)resources.GetObject("txtName.IconPadding"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, (bool)resources.GetObject("txtName.ShowHelp"));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, (HelpNavigator)resources.GetObject("lblName.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblName, (ErrorIconAlignment)resources.GetObject("lblName.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblName, (int)resources.GetObject("lblName.IconPadding"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, (bool)resources.GetObject("lblName.ShowHelp"));
            // 
            // egbBuildingSize
            // 
            resources.ApplyResources(this.egbBuildingSize, "egbBuildingSize");
            this.egbBuildingSize.Controls.Add(this.egbpBuildingSize);
            this.errorProvider.SetError(this.egbBuildingSize, resources.GetString("egbBuildingSize.Error"));
            this.egbBuildingSize.ExpandedSize = new System.Drawing.Size(576, 326);
            this.helpProvider1.SetHelpKeyword(this.egbBuildingSize, resources.GetString("egbBuildingSize.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbBuildingSize, (HelpNavigator)resources.GetObject("egbBuildingSize.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbBuildingSize, resources.GetString("egbBuildingSize.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbBuildingSize, (ErrorIconAlignment)resources.GetObject("egbBuildingSize.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbBuildingSize, (int)resources.GetObject("egbBuildingSize.IconPadding"));
            this.egbBuildingSize.Name = "egbBuildingSize";
            this.helpProvider1.SetShowHelp(this.egbBuildingSize, (bool)resources.GetObject("egbBuildingSize.ShowHelp"));
            // 
            // egbpBuildingSize
            // 
            resources.ApplyResources(this.egbpBuildingSize, "egbpBuildingSize");
            this.egbpBuildingSize.Controls.Add(this.tblBuildingSize);
            this.errorProvider.SetError(this.egbpBuildingSize, resources.GetString("egbpBuildingSize.Error"));
            this.helpProvider1.SetHelpKeyword(this.egbpBuildingSize, resources.GetString("egbpBuildingSize.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpBuildingSize, (HelpNavigator)resources.GetObject("egbpBuildingSize.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbpBuildingSize, resources.GetString("egbpBuildingSize.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbpBuildingSize, (ErrorIconAlignment)resources.GetObject("egbpBuildingSize.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbpBuildingSize, (int)resources.GetObject("egbpBuildingSize.IconPadding"));
            this.egbpBuildingSize.Name = "egbpBuildingSize";
            this.helpProvider1.SetShowHelp(this.egbpBuildingSize, (bool)resources.GetObject("egbpBuildingSize.ShowHelp"));
            // 
            // tblBuildingSize
            // 
            resources.ApplyResources(this.tblBuildingSize, "tblBuildingSize");
            this.tblBuildingSize.BackColor = System.Drawing.Color.Transparent;
            this.tblBuildingSize.Controls.Add(this.lblBuildingWidthUnit, 3, 2);
            this.tblBuildingSize.Controls.Add(this.chkHasUserDefinedBuildingDimensions, 0, 0);
            this.tblBuildingSize.Controls.Add(this.uneBuildingWidth, 2, 2);
            this.tblBuildingSize.Controls.Add(this.lblBuildingLengthUnit, 3, 1);
            this.tblBuildingSize.Controls.Add(this.lblTopFloorHeightUnit, 3, 4);
            this.tblBuildingSize.Controls.Add(this.uneTopFloorHeight, 2, 4);
            this.tblBuildingSize.Controls.Add(this.lblBuildingWidth, 1, 2);
            this.tblBuildingSize.Controls.Add(this.uneBuildingHeight, 2, 3);
            this.tblBuildingSize.Controls.Add(this.lblTopFloorHeight, 1, 4);
            this.tblBuildingSize.Controls.Add(this.lblBuildingHeightUnit, 3, 3);
            this.tblBuildingSize.Controls.Add(this.lblBuildingLength, 1, 1);
            this.tblBuildingSize.Controls.Add(this.uneBuildingLength, 2, 1);
            this.tblBuildingSize.Controls.Add(this.lblBuildingHeight, 1, 3);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingPerimeter, 1, 5);
            this.tblBuildingSize.Controls.Add(this.uneGrossBuildingPerimeter, 2, 5);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingPerimeterUnit, 3, 5);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingGroundArea, 1, 6);
            this.tblBuildingSize.Controls.Add(this.uneGrossBuildingGroundArea, 2, 6);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingGroundAreaUnit, 3, 6);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingVolume, 1, 7);
            this.tblBuildingSize.Controls.Add(this.uneGrossBuildingVolume, 2, 7);
            this.tblBuildingSize.Controls.Add(this.lblGrossBuildingVolumeUnit, 3, 7);
            this.tblBuildingSize.Controls.Add(this.lblBuildingUsageArea, 1, 8);
            this.tblBuildingSize.Controls.Add(this.lblBuildingHabitableSpaceArea, 1, 9);
            this.tblBuildingSize.Controls.Add(this.lblBuildingNumberOfFloors, 1, 10);
            this.tblBuildingSize.Controls.Add(this.uneBuildingUsageArea, 2, 8);
            this.tblBuildingSize.Controls.Add(this.uneBuildingHabitableSpaceArea, 2, 9);
            this.tblBuildingSize.Controls.Add(this.uneBuildingNumberOfFloors, 2, 10);
            this.tblBuildingSize.Controls.Add(this.lblBuildingUsageAreaUnit, 3, 8);
            this.tblBuildingSize.Controls.Add(this.lblBuildingHabitableSpaceAreaUnit, 3, 9);
            this.errorProvider.SetError(this.tblBuildingSize, resources.GetString("tblBuildingSize.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblBuildingSize, resources.GetString("tblBuildingSize.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblBuildingSize, (HelpNavigator)resources.GetObject("tblBuildingSize.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.tblBuildingSize, resources.GetString("tblBuildingSize.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblBuildingSize, (ErrorIconAlignment)resources.GetObject("tblBuildingSize.IconAlignment"));
            this.errorProvider.SetIconPadding(this.tblBuildingSize, (int)resources.GetObject("tblBuildingSize.IconPadding"));
            this.tblBuildingSize.Name = "tblBuildingSize";
            this.helpProvider1.SetShowHelp(this.tblBuildingSize, (bool)resources.GetObject("tblBuildingSize.ShowHelp"));
            // 
            // lblBuildingWidthUnit
            // 
            resources.ApplyResources(this.lblBuildingWidthUnit, "lblBuildingWidthUnit");
            this.errorProvider.SetError(this.lblBuildingWidthUnit, resources.GetString("lblBuildingWidthUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingWidthUnit, resources.GetString("lblBuildingWidthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingWidthUnit, (HelpNavigator)resources.GetObject("lblBuildingWidthUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingWidthUnit, resources.GetString("lblBuildingWidthUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingWidthUnit, (ErrorIconAlignment)resources.GetObject("lblBuildingWidthUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingWidthUnit, (int)resources.GetObject("lblBuildingWidthUnit.IconPadding"));
            this.lblBuildingWidthUnit.Name = "lblBuildingWidthUnit";
            this.helpProvider1.SetShowHelp(this.lblBuildingWidthUnit, (bool)resources.GetObject("lblBuildingWidthUnit.ShowHelp"));
            // 
            // chkHasUserDefinedBuildingDimensions
            // 
            resources.ApplyResources(this.chkHasUserDefinedBuildingDimensions, "chkHasUserDefinedBuildingDimensions");
            this.tblBuildingSize.SetColumnSpan(this.chkHasUserDefinedBuildingDimensions, 4);
            this.errorProvider.SetError(this.chkHasUserDefinedBuildingDimensions, resources.GetString("chkHasUserDefinedBuildingDimensions.Error"));
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedBuildingDimensions, resources.GetString("chkHasUserDefinedBuildingDimensions.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedBuildingDimensions, (HelpNavigator)resources.GetObject("chkHasUserDefinedBuildingDimensions.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.chkHasUserDefinedBuildingDimensions, resources.GetString("chkHasUserDefinedBuildingDimensions.HelpString"));
            this.errorProvider.SetIconAlignment(this.chkHasUserDefinedBuildingDimensions, (ErrorIconAlignment)resources.GetObject("chkHasUserDefinedBuildingDimensions.IconAlignment"));
            this.errorProvider.SetIconPadding(this.chkHasUserDefinedBuildingDimensions, (int)resources.GetObject("chkHasUserDefinedBuildingDimensions.IconPadding"));
            this.chkHasUserDefinedBuildingDimensions.Name = "chkHasUserDefinedBuildingDimensions";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedBuildingDimensions, (bool)resources.GetObject("chkHasUserDefinedBuildingDimensions.ShowHelp"));
            // 
            // uneBuildingWidth
            // 
            resources.ApplyResources(this.uneBuildingWidth, "uneBuildingWidth");
            this.errorProvider.SetError(this.uneBuildingWidth, resources.GetString("uneBuildingWidth.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingWidth, resources.GetString("uneBuildingWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingWidth, (HelpNavigator)resources.GetObject("uneBuildingWidth.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingWidth, resources.GetString("uneBuildingWidth.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingWidth, (ErrorIconAlignment)resources.GetObject("uneBuildingWidth.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingWidth, (int)resources.GetObject("uneBuildingWidth.IconPadding"));
            this.uneBuildingWidth.MaskInput = "nnnnnnnn.nn";
            this.uneBuildingWidth.MaxValue = 99999999.99D;
            this.uneBuildingWidth.MinValue = 0;
            this.uneBuildingWidth.Name = "uneBuildingWidth";
            this.uneBuildingWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneBuildingWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingWidth, (bool)resources.GetObject("uneBuildingWidth.ShowHelp"));
            // 
            // lblBuildingLengthUnit
            // 
            resources.ApplyResources(this.lblBuildingLengthUnit, "lblBuildingLengthUnit");
            this.errorProvider.SetError(this.lblBuildingLengthUnit, resources.GetString("lblBuildingLengthUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingLengthUnit, resources.GetString("lblBuildingLengthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingLengthUnit, (HelpNavigator)resources.GetObject("lblBuildingLengthUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingLengthUnit, resources.GetString("lblBuildingLengthUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingLengthUnit, (ErrorIconAlignment)resources.GetObject("lblBuildingLengthUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingLengthUnit, (int)resources.GetObject("lblBuildingLengthUnit.IconPadding"));
            this.lblBuildingLengthUnit.Name = "lblBuildingLengthUnit";
            this.helpProvider1.SetShowHelp(this.lblBuildingLengthUnit, (bool)resources.GetObject("lblBuildingLengthUnit.ShowHelp"));
            // 
            // lblTopFloorHeightUnit
            // 
            resources.ApplyResources(this.lblTopFloorHeightUnit, "lblTopFloorHeightUnit");
            this.errorProvider.SetError(this.lblTopFloorHeightUnit, resources.GetString("lblTopFloorHeightUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblTopFloorHeightUnit, resources.GetString("lblTopFloorHeightUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTopFloorHeightUnit, (HelpNavigator)resources.GetObject("lblTopFloorHeightUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblTopFloorHeightUnit, resources.GetString("lblTopFloorHeightUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblTopFloorHeightUnit, (ErrorIconAlignment)resources.GetObject("lblTopFloorHeightUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblTopFloorHeightUnit, (int)resources.GetObject("lblTopFloorHeightUnit.IconPadding"));
            this.lblTopFloorHeightUnit.Name = "lblTopFloorHeightUnit";
            this.helpProvider1.SetShowHelp(this.lblTopFloorHeightUnit, (bool)resources.GetObject("lblTopFloorHeightUnit.ShowHelp"));
            // 
            // uneTopFloorHeight
            // 
            resources.ApplyResources(this.uneTopFloorHeight, "uneTopFloorHeight");
            this.errorProvider.SetError(this.uneTopFloorHeight, resources.GetString("uneTopFloorHeight.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneTopFloorHeight, resources.GetString("uneTopFloorHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneTopFloorHeight, (HelpNavigator)resources.GetObject("uneTopFloorHeight.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneTopFloorHeight, resources.GetString("uneTopFloorHeight.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneTopFloorHeight, (ErrorIconAlignment)resources.GetObject("uneTopFloorHeight.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneTopFloorHeight, (int)resources.GetObject("uneTopFloorHeight.IconPadding"));
            this.uneTopFloorHeight.MaskInput = "nnnnnnnn.nn";
            this.uneTopFloorHeight.MaxValue = 99999999.99D;
            this.uneTopFloorHeight.MinValue = 0;
            this.uneTopFloorHeight.Name = "uneTopFloorHeight";
            this.uneTopFloorHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTopFloorHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTopFloorHeight, (bool)resources.GetObject("uneTopFloorHeight.ShowHelp"));
            // 
            // lblBuildingWidth
            // 
            resources.ApplyResources(this.lblBuildingWidth, "lblBuildingWidth");
            this.errorProvider.SetError(this.lblBuildingWidth, resources.GetString("lblBuildingWidth.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingWidth, resources.GetString("lblBuildingWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingWidth, (HelpNavigator)resources.GetObject("lblBuildingWidth.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingWidth, resources.GetString("lblBuildingWidth.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingWidth, (ErrorIconAlignment)resources.GetObject("lblBuildingWidth.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingWidth, (int)resources.GetObject("lblBuildingWidth.IconPadding"));
            this.lblBuildingWidth.Name = "lblBuildingWidth";
            this.helpProvider1.SetShowHelp(this.lblBuildingWidth, (bool)resources.GetObject("lblBuildingWidth.ShowHelp"));
            // 
            // uneBuildingHeight
            // 
            resources.ApplyResources(this.uneBuildingHeight, "uneBuildingHeight");
            this.errorProvider.SetError(this.uneBuildingHeight, resources.GetString("uneBuildingHeight.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingHeight, resources.GetString("uneBuildingHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingHeight, (HelpNavigator)resources.GetObject("uneBuildingHeight.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingHeight, resources.GetString("uneBuildingHeight.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingHeight, (ErrorIconAlignment)resources.GetObject("uneBuildingHeight.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingHeight, (int)resources.GetObject("uneBuildingHeight.IconPadding"));
            this.uneBuildingHeight.MaskInput = "nnnnnnnn.nn";
            this.uneBuildingHeight.MaxValue = 99999999.99D;
            this.uneBuildingHeight.MinValue = 0;
            this.uneBuildingHeight.Name = "uneBuildingHeight";
            this.uneBuildingHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneBuildingHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingHeight, (bool)resources.GetObject("uneBuildingHeight.ShowHelp"));
            // 
            // lblTopFloorHeight
            // 
            resources.ApplyResources(this.lblTopFloorHeight, "lblTopFloorHeight");
            this.errorProvider.SetError(this.lblTopFloorHeight, resources.GetString("lblTopFloorHeight.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblTopFloorHeight, resources.GetString("lblTopFloorHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTopFloorHeight, (HelpNavigator)resources.GetObject("lblTopFloorHeight.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblTopFloorHeight, resources.GetString("lblTopFloorHeight.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblTopFloorHeight, (ErrorIconAlignment)resources.GetObject("lblTopFloorHeight.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblTopFloorHeight, (int)resources.GetObject("lblTopFloorHeight.IconPadding"));
            this.lblTopFloorHeight.Name = "lblTopFloorHeight";
            this.helpProvider1.SetShowHelp(this.lblTopFloorHeight, (bool)resources.GetObject("lblTopFloorHeight.ShowHelp"));
            // 
            // lblBuildingHeightUnit
            // 
            resources.ApplyResources(this.lblBuildingHeightUnit, "lblBuildingHeightUnit");
            this.errorProvider.SetError(this.lblBuildingHeightUnit, resources.GetString("lblBuildingHeightUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingHeightUnit, resources.GetString("lblBuildingHeightUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingHeightUnit, (HelpNavigator)resources.GetObject("lblBuildingHeightUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingHeightUnit, resources.GetString("lblBuildingHeightUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingHeightUnit, (ErrorIconAlignment)resources.GetObject("lblBuildingHeightUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingHeightUnit, (int)resources.GetObject("lblBuildingHeightUnit.IconPadding"));
            this.lblBuildingHeightUnit.Name = "lblBuildingHeightUnit";
            this.helpProvider1.SetShowHelp(this.lblBuildingHeightUnit, (bool)resources.GetObject("lblBuildingHeightUnit.ShowHelp"));
            // 
            // lblBuildingLength
            // 
            resources.ApplyResources(this.lblBuildingLength, "lblBuildingLength");
            this.errorProvider.SetError(this.lblBuildingLength, resources.GetString("lblBuildingLength.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingLength, resources.GetString("lblBuildingLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingLength, (HelpNavigator)resources.GetObject("lblBuildingLength.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingLength, resources.GetString("lblBuildingLength.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingLength, (ErrorIconAlignment)resources.GetObject("lblBuildingLength.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingLength, (int)resources.GetObject("lblBuildingLength.IconPadding"));
            this.lblBuildingLength.Name = "lblBuildingLength";
            this.helpProvider1.SetShowHelp(this.lblBuildingLength, (bool)resources.GetObject("lblBuildingLength.ShowHelp"));
            // 
            // uneBuildingLength
            // 
            resources.ApplyResources(this.uneBuildingLength, "uneBuildingLength");
            this.errorProvider.SetError(this.uneBuildingLength, resources.GetString("uneBuildingLength.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingLength, resources.GetString("uneBuildingLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingLength, (HelpNavigator)resources.GetObject("uneBuildingLength.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingLength, resources.GetString("uneBuildingLength.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingLength, (ErrorIconAlignment)resources.GetObject("uneBuildingLength.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingLength, (int)resources.GetObject("uneBuildingLength.IconPadding"));
            this.uneBuildingLength.MaskInput = "nnnnnnnn.nn";
            this.uneBuildingLength.MaxValue = 99999999.99D;
            this.uneBuildingLength.MinValue = 0;
            this.uneBuildingLength.Name = "uneBuildingLength";
            this.uneBuildingLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneBuildingLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingLength, (bool)resources.GetObject("uneBuildingLength.ShowHelp"));
            // 
            // lblBuildingHeight
            // 
            resources.ApplyResources(this.lblBuildingHeight, "lblBuildingHeight");
            this.errorProvider.SetError(this.lblBuildingHeight, resources.GetString("lblBuildingHeight.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingHeight, resources.GetString("lblBuildingHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingHeight, (HelpNavigator)resources.GetObject("lblBuildingHeight.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingHeight, resources.GetString("lblBuildingHeight.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingHeight, (ErrorIconAlignment)resources.GetObject("lblBuildingHeight.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingHeight, (int)resources.GetObject("lblBuildingHeight.IconPadding"));
            this.lblBuildingHeight.Name = "lblBuildingHeight";
            this.helpProvider1.SetShowHelp(this.lblBuildingHeight, (bool)resources.GetObject("lblBuildingHeight.ShowHelp"));
            // 
            // lblGrossBuildingPerimeter
            // 
            resources.ApplyResources(this.lblGrossBuildingPerimeter, "lblGrossBuildingPerimeter");
            this.errorProvider.SetError(this.lblGrossBuildingPerimeter, resources.GetString("lblGrossBuildingPerimeter.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingPerimeter, resources.GetString("lblGrossBuildingPerimeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingPerimeter, (HelpNavigator)resources.GetObject("lblGrossBuildingPerimeter.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingPerimeter, resources.GetString("lblGrossBuildingPerimeter.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingPerimeter, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingPerimeter.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingPerimeter, (int)resources.GetObject("lblGrossBuildingPerimeter.IconPadding"));
            this.lblGrossBuildingPerimeter.Name = "lblGrossBuildingPerimeter";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingPerimeter, (bool)resources.GetObject("lblGrossBuildingPerimeter.ShowHelp"));
            // 
            // uneGrossBuildingPerimeter
            // 
            resources.ApplyResources(this.uneGrossBuildingPerimeter, "uneGrossBuildingPerimeter");
            this.errorProvider.SetError(this.uneGrossBuildingPerimeter, resources.GetString("uneGrossBuildingPerimeter.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneGrossBuildingPerimeter, resources.GetString("uneGrossBuildingPerimeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneGrossBuildingPerimeter, (HelpNavigator)resources.GetObject("uneGrossBuildingPerimeter.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneGrossBuildingPerimeter, resources.GetString("uneGrossBuildingPerimeter.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneGrossBuildingPerimeter, (ErrorIconAlignment)resources.GetObject("uneGrossBuildingPerimeter.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneGrossBuildingPerimeter, (int)resources.GetObject("uneGrossBuildingPerimeter.IconPadding"));
            this.uneGrossBuildingPerimeter.MaskInput = "nnnnnnnn.nn";
            this.uneGrossBuildingPerimeter.MaxValue = 99999999.99D;
            this.uneGrossBuildingPerimeter.MinValue = 0;
            this.uneGrossBuildingPerimeter.Name = "uneGrossBuildingPerimeter";
            this.uneGrossBuildingPerimeter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneGrossBuildingPerimeter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneGrossBuildingPerimeter, (bool)resources.GetObject("uneGrossBuildingPerimeter.ShowHelp"));
            // 
            // lblGrossBuildingPerimeterUnit
            // 
            resources.ApplyResources(this.lblGrossBuildingPerimeterUnit, "lblGrossBuildingPerimeterUnit");
            this.errorProvider.SetError(this.lblGrossBuildingPerimeterUnit, resources.GetString("lblGrossBuildingPerimeterUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingPerimeterUnit, resources.GetString("lblGrossBuildingPerimeterUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingPerimeterUnit, (HelpNavigator)resources.GetObject("lblGrossBuildingPerimeterUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingPerimeterUnit, resources.GetString("lblGrossBuildingPerimeterUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingPerimeterUnit, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingPerimeterUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingPerimeterUnit, (int)resources.GetObject("lblGrossBuildingPerimeterUnit.IconPadding"));
            this.lblGrossBuildingPerimeterUnit.Name = "lblGrossBuildingPerimeterUnit";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingPerimeterUnit, (bool)resources.GetObject("lblGrossBuildingPerimeterUnit.ShowHelp"));
            // 
            // lblGrossBuildingGroundArea
            // 
            resources.ApplyResources(this.lblGrossBuildingGroundArea, "lblGrossBuildingGroundArea");
            this.errorProvider.SetError(this.lblGrossBuildingGroundArea, resources.GetString("lblGrossBuildingGroundArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingGroundArea, resources.GetString("lblGrossBuildingGroundArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingGroundArea, (HelpNavigator)resources.GetObject("lblGrossBuildingGroundArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingGroundArea, resources.GetString("lblGrossBuildingGroundArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingGroundArea, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingGroundArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingGroundArea, (int)resources.GetObject("lblGrossBuildingGroundArea.IconPadding"));
            this.lblGrossBuildingGroundArea.Name = "lblGrossBuildingGroundArea";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingGroundArea, (bool)resources.GetObject("lblGrossBuildingGroundArea.ShowHelp"));
            // 
            // uneGrossBuildingGroundArea
            // 
            resources.ApplyResources(this.uneGrossBuildingGroundArea, "uneGrossBuildingGroundArea");
            this.errorProvider.SetError(this.uneGrossBuildingGroundArea, resources.GetString("uneGrossBuildingGroundArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneGrossBuildingGroundArea, resources.GetString("uneGrossBuildingGroundArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneGrossBuildingGroundArea, (HelpNavigator)resources.GetObject("uneGrossBuildingGroundArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneGrossBuildingGroundArea, resources.GetString("uneGrossBuildingGroundArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneGrossBuildingGroundArea, (ErrorIconAlignment)resources.GetObject("uneGrossBuildingGroundArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneGrossBuildingGroundArea, (int)resources.GetObject("uneGrossBuildingGroundArea.IconPadding"));
            this.uneGrossBuildingGroundArea.MaskInput = "nnnnnnnn.nn";
            this.uneGrossBuildingGroundArea.MaxValue = 99999999.99D;
            this.uneGrossBuildingGroundArea.MinValue = 0;
            this.uneGrossBuildingGroundArea.Name = "uneGrossBuildingGroundArea";
            this.uneGrossBuildingGroundArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneGrossBuildingGroundArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneGrossBuildingGroundArea, (bool)resources.GetObject("uneGrossBuildingGroundArea.ShowHelp"));
            // 
            // lblGrossBuildingGroundAreaUnit
            // 
            resources.ApplyResources(this.lblGrossBuildingGroundAreaUnit, "lblGrossBuildingGroundAreaUnit");
            this.errorProvider.SetError(this.lblGrossBuildingGroundAreaUnit, resources.GetString("lblGrossBuildingGroundAreaUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingGroundAreaUnit, resources.GetString("lblGrossBuildingGroundAreaUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingGroundAreaUnit, (HelpNavigator)resources.GetObject("lblGrossBuildingGroundAreaUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingGroundAreaUnit, resources.GetString("lblGrossBuildingGroundAreaUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingGroundAreaUnit, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingGroundAreaUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingGroundAreaUnit, (int)resources.GetObject("lblGrossBuildingGroundAreaUnit.IconPadding"));
            this.lblGrossBuildingGroundAreaUnit.Name = "lblGrossBuildingGroundAreaUnit";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingGroundAreaUnit, (bool)resources.GetObject("lblGrossBuildingGroundAreaUnit.ShowHelp"));
            // 
            // lblGrossBuildingVolume
            // 
            resources.ApplyResources(this.lblGrossBuildingVolume, "lblGrossBuildingVolume");
            this.errorProvider.SetError(this.lblGrossBuildingVolume, resources.GetString("lblGrossBuildingVolume.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingVolume, resources.GetString("lblGrossBuildingVolume.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingVolume, (HelpNavigator)resources.GetObject("lblGrossBuildingVolume.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingVolume, resources.GetString("lblGrossBuildingVolume.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingVolume, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingVolume.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingVolume, (int)resources.GetObject("lblGrossBuildingVolume.IconPadding"));
            this.lblGrossBuildingVolume.Name = "lblGrossBuildingVolume";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingVolume, (bool)resources.GetObject("lblGrossBuildingVolume.ShowHelp"));
            // 
            // uneGrossBuildingVolume
            // 
            resources.ApplyResources(this.uneGrossBuildingVolume, "uneGrossBuildingVolume");
            this.errorProvider.SetError(this.uneGrossBuildingVolume, resources.GetString("uneGrossBuildingVolume.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneGrossBuildingVolume, resources.GetString("uneGrossBuildingVolume.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneGrossBuildingVolume, (HelpNavigator)resources.GetObject("uneGrossBuildingVolume.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneGrossBuildingVolume, resources.GetString("uneGrossBuildingVolume.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneGrossBuildingVolume, (ErrorIconAlignment)resources.GetObject("uneGrossBuildingVolume.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneGrossBuildingVolume, (int)resources.GetObject("uneGrossBuildingVolume.IconPadding"));
            this.uneGrossBuildingVolume.MaskInput = "nnnnnnnn.nn";
            this.uneGrossBuildingVolume.MaxValue = 99999999.99D;
            this.uneGrossBuildingVolume.MinValue = 0;
            this.uneGrossBuildingVolume.Name = "uneGrossBuildingVolume";
            this.uneGrossBuildingVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneGrossBuildingVolume.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneGrossBuildingVolume, (bool)resources.GetObject("uneGrossBuildingVolume.ShowHelp"));
            // 
            // lblGrossBuildingVolumeUnit
            // 
            resources.ApplyResources(this.lblGrossBuildingVolumeUnit, "lblGrossBuildingVolumeUnit");
            this.errorProvider.SetError(this.lblGrossBuildingVolumeUnit, resources.GetString("lblGrossBuildingVolumeUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblGrossBuildingVolumeUnit, resources.GetString("lblGrossBuildingVolumeUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblGrossBuildingVolumeUnit, (HelpNavigator)resources.GetObject("lblGrossBuildingVolumeUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblGrossBuildingVolumeUnit, resources.GetString("lblGrossBuildingVolumeUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblGrossBuildingVolumeUnit, (ErrorIconAlignment)resources.GetObject("lblGrossBuildingVolumeUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblGrossBuildingVolumeUnit, (int)resources.GetObject("lblGrossBuildingVolumeUnit.IconPadding"));
            this.lblGrossBuildingVolumeUnit.Name = "lblGrossBuildingVolumeUnit";
            this.helpProvider1.SetShowHelp(this.lblGrossBuildingVolumeUnit, (bool)resources.GetObject("lblGrossBuildingVolumeUnit.ShowHelp"));
            // 
            // lblBuildingUsageArea
            // 
            resources.ApplyResources(this.lblBuildingUsageArea, "lblBuildingUsageArea");
            this.errorProvider.SetError(this.lblBuildingUsageArea, resources.GetString("lblBuildingUsageArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingUsageArea, resources.GetString("lblBuildingUsageArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingUsageArea, (HelpNavigator)resources.GetObject("lblBuildingUsageArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingUsageArea, resources.GetString("lblBuildingUsageArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingUsageArea, (ErrorIconAlignment)resources.GetObject("lblBuildingUsageArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingUsageArea, (int)resources.GetObject("lblBuildingUsageArea.IconPadding"));
            this.lblBuildingUsageArea.Name = "lblBuildingUsageArea";
            this.helpProvider1.SetShowHelp(this.lblBuildingUsageArea, (bool)resources.GetObject("lblBuildingUsageArea.ShowHelp"));
            // 
            // lblBuildingHabitableSpaceArea
            // 
            resources.ApplyResources(this.lblBuildingHabitableSpaceArea, "lblBuildingHabitableSpaceArea");
            this.errorProvider.SetError(this.lblBuildingHabitableSpaceArea, resources.GetString("lblBuildingHabitableSpaceArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingHabitableSpaceArea, resources.GetString("lblBuildingHabitableSpaceArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingHabitableSpaceArea, (HelpNavigator)resources.GetObject("lblBuildingHabitableSpaceArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingHabitableSpaceArea, resources.GetString("lblBuildingHabitableSpaceArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingHabitableSpaceArea, (ErrorIconAlignment)resources.GetObject("lblBuildingHabitableSpaceArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingHabitableSpaceArea, (int)resources.GetObject("lblBuildingHabitableSpaceArea.IconPadding"));
            this.lblBuildingHabitableSpaceArea.Name = "lblBuildingHabitableSpaceArea";
            this.helpProvider1.SetShowHelp(this.lblBuildingHabitableSpaceArea, (bool)resources.GetObject("lblBuildingHabitableSpaceArea.ShowHelp"));
            // 
            // lblBuildingNumberOfFloors
            // 
            resources.ApplyResources(this.lblBuildingNumberOfFloors, "lblBuildingNumberOfFloors");
            this.errorProvider.SetError(this.lblBuildingNumberOfFloors, resources.GetString("lblBuildingNumberOfFloors.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingNumberOfFloors, resources.GetString("lblBuildingNumberOfFloors.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingNumberOfFloors, (HelpNavigator)resources.GetObject("lblBuildingNumberOfFloors.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingNumberOfFloors, resources.GetString("lblBuildingNumberOfFloors.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingNumberOfFloors, (ErrorIconAlignment)resources.GetObject("lblBuildingNumberOfFloors.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingNumberOfFloors, (int)resources.GetObject("lblBuildingNumberOfFloors.IconPadding"));
            this.lblBuildingNumberOfFloors.Name = "lblBuildingNumberOfFloors";
            this.helpProvider1.SetShowHelp(this.lblBuildingNumberOfFloors, (bool)resources.GetObject("lblBuildingNumberOfFloors.ShowHelp"));
            // 
            // uneBuildingUsageArea
            // 
            resources.ApplyResources(this.uneBuildingUsageArea, "uneBuildingUsageArea");
            this.errorProvider.SetError(this.uneBuildingUsageArea, resources.GetString("uneBuildingUsageArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingUsageArea, resources.GetString("uneBuildingUsageArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingUsageArea, (HelpNavigator)resources.GetObject("uneBuildingUsageArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingUsageArea, resources.GetString("uneBuildingUsageArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingUsageArea, (ErrorIconAlignment)resources.GetObject("uneBuildingUsageArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingUsageArea, (int)resources.GetObject("uneBuildingUsageArea.IconPadding"));
            this.uneBuildingUsageArea.MaskInput = "nnnnnnnn.nn";
            this.uneBuildingUsageArea.MaxValue = 99999999.99D;
            this.uneBuildingUsageArea.MinValue = 0;
            this.uneBuildingUsageArea.Name = "uneBuildingUsageArea";
            this.uneBuildingUsageArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneBuildingUsageArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingUsageArea, (bool)resources.GetObject("uneBuildingUsageArea.ShowHelp"));
            // 
            // uneBuildingHabitableSpaceArea
            // 
            resources.ApplyResources(this.uneBuildingHabitableSpaceArea, "uneBuildingHabitableSpaceArea");
            this.errorProvider.SetError(this.uneBuildingHabitableSpaceArea, resources.GetString("uneBuildingHabitableSpaceArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingHabitableSpaceArea, resources.GetString("uneBuildingHabitableSpaceArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingHabitableSpaceArea, (HelpNavigator)resources.GetObject("uneBuildingHabitableSpaceArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingHabitableSpaceArea, resources.GetString("uneBuildingHabitableSpaceArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingHabitableSpaceArea, (ErrorIconAlignment)resources.GetObject("uneBuildingHabitableSpaceArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingHabitableSpaceArea, (int)resources.GetObject("uneBuildingHabitableSpaceArea.IconPadding"));
            this.uneBuildingHabitableSpaceArea.MaskInput = "nnnnnnnn.nn";
            this.uneBuildingHabitableSpaceArea.MaxValue = 99999999.99D;
            this.uneBuildingHabitableSpaceArea.MinValue = 0;
            this.uneBuildingHabitableSpaceArea.Name = "uneBuildingHabitableSpaceArea";
            this.uneBuildingHabitableSpaceArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneBuildingHabitableSpaceArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingHabitableSpaceArea, (bool)resources.GetObject("uneBuildingHabitableSpaceArea.ShowHelp"));
            // 
            // uneBuildingNumberOfFloors
            // 
            resources.ApplyResources(this.uneBuildingNumberOfFloors, "uneBuildingNumberOfFloors");
            this.errorProvider.SetError(this.uneBuildingNumberOfFloors, resources.GetString("uneBuildingNumberOfFloors.Error"));
            this.helpProvider1.SetHelpKeyword(this.uneBuildingNumberOfFloors, resources.GetString("uneBuildingNumberOfFloors.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneBuildingNumberOfFloors, (HelpNavigator)resources.GetObject("uneBuildingNumberOfFloors.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.uneBuildingNumberOfFloors, resources.GetString("uneBuildingNumberOfFloors.HelpString"));
            this.errorProvider.SetIconAlignment(this.uneBuildingNumberOfFloors, (ErrorIconAlignment)resources.GetObject("uneBuildingNumberOfFloors.IconAlignment"));
            this.errorProvider.SetIconPadding(this.uneBuildingNumberOfFloors, (int)resources.GetObject("uneBuildingNumberOfFloors.IconPadding"));
            this.uneBuildingNumberOfFloors.MaskInput = "nnnn";
            this.uneBuildingNumberOfFloors.MaxValue = 9999D;
            this.uneBuildingNumberOfFloors.MinValue = 0;
            this.uneBuildingNumberOfFloors.Name = "uneBuildingNumberOfFloors";
            this.uneBuildingNumberOfFloors.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneBuildingNumberOfFloors, (bool)resources.GetObject("uneBuildingNumberOfFloors.ShowHelp"));
            // 
            // lblBuildingUsageAreaUnit
            // 
            resources.ApplyResources(this.lblBuildingUsageAreaUnit, "lblBuildingUsageAreaUnit");
            this.errorProvider.SetError(this.lblBuildingUsageAreaUnit, resources.GetString("lblBuildingUsageAreaUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingUsageAreaUnit, resources.GetString("lblBuildingUsageAreaUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingUsageAreaUnit, (HelpNavigator)resources.GetObject("lblBuildingUsageAreaUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingUsageAreaUnit, resources.GetString("lblBuildingUsageAreaUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingUsageAreaUnit, (ErrorIconAlignment)resources.GetObject("lblBuildingUsageAreaUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingUsageAreaUnit, (int)resources.GetObject("lblBuildingUsageAreaUnit.IconPadding"));
            this.lblBuildingUsageAreaUnit.Name = "lblBuildingUsageAreaUnit";
            this.helpProvider1.SetShowHelp(this.lblBuildingUsageAreaUnit, (bool)resources.GetObject("lblBuildingUsageAreaUnit.ShowHelp"));
            // 
            // lblBuildingHabitableSpaceAreaUnit
            // 
            resources.ApplyResources(this.lblBuildingHabitableSpaceAreaUnit, "lblBuildingHabitableSpaceAreaUnit");
            this.errorProvider.SetError(this.lblBuildingHabitableSpaceAreaUnit, resources.GetString("lblBuildingHabitableSpaceAreaUnit.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingHabitableSpaceAreaUnit, resources.GetString("lblBuildingHabitableSpaceAreaUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingHabitableSpaceAreaUnit, (HelpNavigator)resources.GetObject("lblBuildingHabitableSpaceAreaUnit.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingHabitableSpaceAreaUnit, resources.GetString("lblBuildingHabitableSpaceAreaUnit.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingHabitableSpaceAreaUnit, (ErrorIconAlignment)resources.GetObject("lblBuildingHabitableSpaceAreaUnit.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingHabitableSpaceAreaUnit, (int)resources.GetObject("lblBuildingHabitableSpaceAreaUnit.IconPadding"));
            this.lblBuildingHabitableSpaceAreaUnit.Name = "lblBuildingHabitableSpaceAreaUnit";
            this.helpProvider1.SetShowHelp(this.lblBuildingHabitableSpaceAreaUnit, (bool)resources.GetObject("lblBuildingHabitableSpaceAreaUnit.ShowHelp"));
            // 
            // egbAddress
            // 
            resources.ApplyResources(this.egbAddress, "egbAddress");
            this.egbAddress.Controls.Add(this.egbpAddress);
            this.errorProvider.SetError(this.egbAddress, resources.GetString("egbAddress.Error"));
            this.egbAddress.ExpandedSize = new System.Drawing.Size(576, 243);
            this.helpProvider1.SetHelpKeyword(this.egbAddress, resources.GetString("egbAddress.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbAddress, (HelpNavigator)resources.GetObject("egbAddress.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbAddress, resources.GetString("egbAddress.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbAddress, (ErrorIconAlignment)resources.GetObject("egbAddress.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbAddress, (int)resources.GetObject("egbAddress.IconPadding"));
            this.egbAddress.Name = "egbAddress";
            this.helpProvider1.SetShowHelp(this.egbAddress, (bool)resources.GetObject("egbAddress.ShowHelp"));
            // 
            // egbpAddress
            // 
            resources.ApplyResources(this.egbpAddress, "egbpAddress");
            this.egbpAddress.Controls.Add(this.tblAddress);
            this.errorProvider.SetError(this.egbpAddress, resources.GetString("egbpAddress.Error"));
            this.helpProvider1.SetHelpKeyword(this.egbpAddress, resources.GetString("egbpAddress.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpAddress, (HelpNavigator)resources.GetObject("egbpAddress.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.egbpAddress, resources.GetString("egbpAddress.HelpString"));
            this.errorProvider.SetIconAlignment(this.egbpAddress, (ErrorIconAlignment)resources.GetObject("egbpAddress.IconAlignment"));
            this.errorProvider.SetIconPadding(this.egbpAddress, (int)resources.GetObject("egbpAddress.IconPadding"));
            this.egbpAddress.Name = "egbpAddress";
            this.helpProvider1.SetShowHelp(this.egbpAddress, (bool)resources.GetObject("egbpAddress.ShowHelp"));
            // 
            // tblAddress
            // 
            resources.ApplyResources(this.tblAddress, "tblAddress");
            this.tblAddress.BackColor = System.Drawing.Color.Transparent;
            this.tblAddress.Controls.Add(this.txtResidenceId, 1, 6);
            this.tblAddress.Controls.Add(this.txtBuildingId, 1, 5);
            this.tblAddress.Controls.Add(this.lnkBagWeb, 1, 7);
            this.tblAddress.Controls.Add(this.lblLocation, 0, 0);
            this.tblAddress.Controls.Add(this.txtLocation, 1, 0);
            this.tblAddress.Controls.Add(this.lblAddress, 0, 1);
            this.tblAddress.Controls.Add(this.txtAddress, 1, 1);
            this.tblAddress.Controls.Add(this.txtAddressNumberAddition, 6, 1);
            this.tblAddress.Controls.Add(this.lblSup, 5, 1);
            this.tblAddress.Controls.Add(this.txtAddressNumber, 4, 1);
            this.tblAddress.Controls.Add(this.lblNr, 3, 1);
            this.tblAddress.Controls.Add(this.lblAddressZipcodeCity, 0, 2);
            this.tblAddress.Controls.Add(this.txtAddressZipcode, 1, 2);
            this.tblAddress.Controls.Add(this.txtAddressCountry, 1, 4);
            this.tblAddress.Controls.Add(this.lblAddressCountry, 0, 4);
            this.tblAddress.Controls.Add(this.lblAddressProvince, 0, 3);
            this.tblAddress.Controls.Add(this.txtAddressProvince, 1, 3);
            this.tblAddress.Controls.Add(this.txtAddressCity, 2, 2);
            this.tblAddress.Controls.Add(this.lblBuildingId, 0, 5);
            this.tblAddress.Controls.Add(this.lblResidenceId, 0, 6);
            this.errorProvider.SetError(this.tblAddress, resources.GetString("tblAddress.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblAddress, resources.GetString("tblAddress.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblAddress, (HelpNavigator)resources.GetObject("tblAddress.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.tblAddress, resources.GetString("tblAddress.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblAddress, (ErrorIconAlignment)resources.GetObject("tblAddress.IconAlignment"));
            this.errorProvider.SetIconPadding(this.tblAddress, (int)resources.GetObject("tblAddress.IconPadding"));
            this.tblAddress.Name = "tblAddress";
            this.helpProvider1.SetShowHelp(this.tblAddress, (bool)resources.GetObject("tblAddress.ShowHelp"));
            // 
            // txtResidenceId
            // 
            resources.ApplyResources(this.txtResidenceId, "txtResidenceId");
            this.tblAddress.SetColumnSpan(this.txtResidenceId, 6);
            this.errorProvider.SetError(this.txtResidenceId, resources.GetString("txtResidenceId.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtResidenceId, resources.GetString("txtResidenceId.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtResidenceId, (HelpNavigator)resources.GetObject("txtResidenceId.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtResidenceId, resources.GetString("txtResidenceId.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtResidenceId, (ErrorIconAlignment)resources.GetObject("txtResidenceId.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtResidenceId, (int)resources.GetObject("txtResidenceId.IconPadding"));
            this.txtResidenceId.MaxLength = 16;
            this.txtResidenceId.Name = "txtResidenceId";
            this.helpProvider1.SetShowHelp(this.txtResidenceId, (bool)resources.GetObject("txtResidenceId.ShowHelp"));
            this.txtResidenceId.KeyPress += new KeyPressEventHandler(this.DigitsKeyPress);
            this.txtResidenceId.Validating += new CancelEventHandler(this.NumberOfDigitsValidating);
            // 
            // txtBuildingId
            // 
            resources.ApplyResources(this.txtBuildingId, "txtBuildingId");
            this.tblAddress.SetColumnSpan(this.txtBuildingId, 6);
            this.errorProvider.SetError(this.txtBuildingId, resources.GetString("txtBuildingId.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtBuildingId, resources.GetString("txtBuildingId.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtBuildingId, (HelpNavigator)resources.GetObject("txtBuildingId.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtBuildingId, resources.GetString("txtBuildingId.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtBuildingId, (ErrorIconAlignment)resources.GetObject("txtBuildingId.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtBuildingId, (int)resources.GetObject("txtBuildingId.IconPadding"));
            this.txtBuildingId.MaxLength = 16;
            this.txtBuildingId.Name = "txtBuildingId";
            this.helpProvider1.SetShowHelp(this.txtBuildingId, (bool)resources.GetObject("txtBuildingId.ShowHelp"));
            this.txtBuildingId.KeyPress += new KeyPressEventHandler(this.DigitsKeyPress);
            this.txtBuildingId.Validating += new CancelEventHandler(this.NumberOfDigitsValidating);
            // 
            // lnkBagWeb
            // 
            resources.ApplyResources(this.lnkBagWeb, "lnkBagWeb");
            this.tblAddress.SetColumnSpan(this.lnkBagWeb, 5);
            this.errorProvider.SetError(this.lnkBagWeb, resources.GetString("lnkBagWeb.Error"));
            this.helpProvider1.SetHelpKeyword(this.lnkBagWeb, resources.GetString("lnkBagWeb.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnkBagWeb, (HelpNavigator)resources.GetObject("lnkBagWeb.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lnkBagWeb, resources.GetString("lnkBagWeb.HelpString"));
            this.errorProvider.SetIconAlignment(this.lnkBagWeb, (ErrorIconAlignment)resources.GetObject("lnkBagWeb.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lnkBagWeb, (int)resources.GetObject("lnkBagWeb.IconPadding"));
            this.lnkBagWeb.LinkVisited = true;
            this.lnkBagWeb.Name = "lnkBagWeb";
            this.helpProvider1.SetShowHelp(this.lnkBagWeb, (bool)resources.GetObject("lnkBagWeb.ShowHelp"));
            this.lnkBagWeb.TabStop = true;
            this.lnkBagWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkBagWebLinkClicked);
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.errorProvider.SetError(this.lblLocation, resources.GetString("lblLocation.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblLocation, resources.GetString("lblLocation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLocation, (HelpNavigator)resources.GetObject("lblLocation.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblLocation, resources.GetString("lblLocation.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblLocation, (ErrorIconAlignment)resources.GetObject("lblLocation.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblLocation, (int)resources.GetObject("lblLocation.IconPadding"));
            this.lblLocation.Name = "lblLocation";
            this.helpProvider1.SetShowHelp(this.lblLocation, (bool)resources.GetObject("lblLocation.ShowHelp"));
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.tblAddress.SetColumnSpan(this.txtLocation, 6);
            this.errorProvider.SetError(this.txtLocation, resources.GetString("txtLocation.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtLocation, resources.GetString("txtLocation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtLocation, (HelpNavigator)resources.GetObject("txtLocation.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtLocation, resources.GetString("txtLocation.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtLocation, (ErrorIconAlignment)resources.GetObject("txtLocation.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtLocation, (int)resources.GetObject("txtLocation.IconPadding"));
            this.txtLocation.Name = "txtLocation";
            this.helpProvider1.SetShowHelp(this.txtLocation, (bool)resources.GetObject("txtLocation.ShowHelp"));
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.errorProvider.SetError(this.lblAddress, resources.GetString("lblAddress.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAddress, resources.GetString("lblAddress.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAddress, (HelpNavigator)resources.GetObject("lblAddress.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAddress, resources.GetString("lblAddress.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAddress, (ErrorIconAlignment)resources.GetObject("lblAddress.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAddress, (int)resources.GetObject("lblAddress.IconPadding"));
            this.lblAddress.Name = "lblAddress";
            this.helpProvider1.SetShowHelp(this.lblAddress, (bool)resources.GetObject("lblAddress.ShowHelp"));
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.errorProvider.SetError(this.txtAddress, resources.GetString("txtAddress.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddress, resources.GetString("txtAddress.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddress, (HelpNavigator)resources.GetObject("txtAddress.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddress, resources.GetString("txtAddress.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddress, (ErrorIconAlignment)resources.GetObject("txtAddress.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddress, (int)resources.GetObject("txtAddress.IconPadding"));
            this.txtAddress.Name = "txtAddress";
            this.helpProvider1.SetShowHelp(this.txtAddress, (bool)resources.GetObject("txtAddress.ShowHelp"));
            // 
            // txtAddressNumberAddition
            // 
            resources.ApplyResources(this.txtAddressNumberAddition, "txtAddressNumberAddition");
            this.errorProvider.SetError(this.txtAddressNumberAddition, resources.GetString("txtAddressNumberAddition.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressNumberAddition, resources.GetString("txtAddressNumberAddition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressNumberAddition, (HelpNavigator)resources.GetObject("txtAddressNumberAddition.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressNumberAddition, resources.GetString("txtAddressNumberAddition.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressNumberAddition, (ErrorIconAlignment)resources.GetObject("txtAddressNumberAddition.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressNumberAddition, (int)resources.GetObject("txtAddressNumberAddition.IconPadding"));
            this.txtAddressNumberAddition.Name = "txtAddressNumberAddition";
            this.helpProvider1.SetShowHelp(this.txtAddressNumberAddition, (bool)resources.GetObject("txtAddressNumberAddition.ShowHelp"));
            // 
            // lblSup
            // 
            resources.ApplyResources(this.lblSup, "lblSup");
            this.errorProvider.SetError(this.lblSup, resources.GetString("lblSup.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblSup, resources.GetString("lblSup.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSup, (HelpNavigator)resources.GetObject("lblSup.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblSup, resources.GetString("lblSup.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblSup, (ErrorIconAlignment)resources.GetObject("lblSup.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblSup, (int)resources.GetObject("lblSup.IconPadding"));
            this.lblSup.Name = "lblSup";
            this.helpProvider1.SetShowHelp(this.lblSup, (bool)resources.GetObject("lblSup.ShowHelp"));
            // 
            // txtAddressNumber
            // 
            resources.ApplyResources(this.txtAddressNumber, "txtAddressNumber");
            this.errorProvider.SetError(this.txtAddressNumber, resources.GetString("txtAddressNumber.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressNumber, resources.GetString("txtAddressNumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressNumber, (HelpNavigator)resources.GetObject("txtAddressNumber.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressNumber, resources.GetString("txtAddressNumber.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressNumber, (ErrorIconAlignment)resources.GetObject("txtAddressNumber.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressNumber, (int)resources.GetObject("txtAddressNumber.IconPadding"));
            this.txtAddressNumber.Name = "txtAddressNumber";
            this.helpProvider1.SetShowHelp(this.txtAddressNumber, (bool)resources.GetObject("txtAddressNumber.ShowHelp"));
            // 
            // lblNr
            // 
            resources.ApplyResources(this.lblNr, "lblNr");
            this.errorProvider.SetError(this.lblNr, resources.GetString("lblNr.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNr, resources.GetString("lblNr.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNr, (HelpNavigator)resources.GetObject("lblNr.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblNr, resources.GetString("lblNr.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNr, (ErrorIconAlignment)resources.GetObject("lblNr.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblNr, (int)resources.GetObject("lblNr.IconPadding"));
            this.lblNr.Name = "lblNr";
            this.helpProvider1.SetShowHelp(this.lblNr, (bool)resources.GetObject("lblNr.ShowHelp"));
            // 
            // lblAddressZipcodeCity
            // 
            resources.ApplyResources(this.lblAddressZipcodeCity, "lblAddressZipcodeCity");
            this.errorProvider.SetError(this.lblAddressZipcodeCity, resources.GetString("lblAddressZipcodeCity.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAddressZipcodeCity, resources.GetString("lblAddressZipcodeCity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAddressZipcodeCity, (HelpNavigator)resources.GetObject("lblAddressZipcodeCity.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAddressZipcodeCity, resources.GetString("lblAddressZipcodeCity.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAddressZipcodeCity, (ErrorIconAlignment)resources.GetObject("lblAddressZipcodeCity.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAddressZipcodeCity, (int)resources.GetObject("lblAddressZipcodeCity.IconPadding"));
            this.lblAddressZipcodeCity.Name = "lblAddressZipcodeCity";
            this.helpProvider1.SetShowHelp(this.lblAddressZipcodeCity, (bool)resources.GetObject("lblAddressZipcodeCity.ShowHelp"));
            // 
            // txtAddressZipcode
            // 
            resources.ApplyResources(this.txtAddressZipcode, "txtAddressZipcode");
            this.errorProvider.SetError(this.txtAddressZipcode, resources.GetString("txtAddressZipcode.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressZipcode, resources.GetString("txtAddressZipcode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressZipcode, (HelpNavigator)resources.GetObject("txtAddressZipcode.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressZipcode, resources.GetString("txtAddressZipcode.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressZipcode, (ErrorIconAlignment)resources.GetObject("txtAddressZipcode.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressZipcode, (int)resources.GetObject("txtAddressZipcode.IconPadding"));
            this.txtAddressZipcode.Name = "txtAddressZipcode";
            this.helpProvider1.SetShowHelp(this.txtAddressZipcode, (bool)resources.GetObject("txtAddressZipcode.ShowHelp"));
            // 
            // txtAddressCountry
            // 
            resources.ApplyResources(this.txtAddressCountry, "txtAddressCountry");
            this.tblAddress.SetColumnSpan(this.txtAddressCountry, 6);
            this.errorProvider.SetError(this.txtAddressCountry, resources.GetString("txtAddressCountry.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressCountry, resources.GetString("txtAddressCountry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressCountry, (HelpNavigator)resources.GetObject("txtAddressCountry.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressCountry, resources.GetString("txtAddressCountry.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressCountry, (ErrorIconAlignment)resources.GetObject("txtAddressCountry.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressCountry, (int)resources.GetObject("txtAddressCountry.IconPadding"));
            this.txtAddressCountry.Name = "txtAddressCountry";
            this.helpProvider1.SetShowHelp(this.txtAddressCountry, (bool)resources.GetObject("txtAddressCountry.ShowHelp"));
            // 
            // lblAddressCountry
            // 
            resources.ApplyResources(this.lblAddressCountry, "lblAddressCountry");
            this.errorProvider.SetError(this.lblAddressCountry, resources.GetString("lblAddressCountry.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAddressCountry, resources.GetString("lblAddressCountry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAddressCountry, (HelpNavigator)resources.GetObject("lblAddressCountry.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAddressCountry, resources.GetString("lblAddressCountry.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAddressCountry, (ErrorIconAlignment)resources.GetObject("lblAddressCountry.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAddressCountry, (int)resources.GetObject("lblAddressCountry.IconPadding"));
            this.lblAddressCountry.Name = "lblAddressCountry";
            this.helpProvider1.SetShowHelp(this.lblAddressCountry, (bool)resources.GetObject("lblAddressCountry.ShowHelp"));
            // 
            // lblAddressProvince
            // 
            resources.ApplyResources(this.lblAddressProvince, "lblAddressProvince");
            this.errorProvider.SetError(this.lblAddressProvince, resources.GetString("lblAddressProvince.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblAddressProvince, resources.GetString("lblAddressProvince.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAddressProvince, (HelpNavigator)resources.GetObject("lblAddressProvince.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblAddressProvince, resources.GetString("lblAddressProvince.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblAddressProvince, (ErrorIconAlignment)resources.GetObject("lblAddressProvince.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblAddressProvince, (int)resources.GetObject("lblAddressProvince.IconPadding"));
            this.lblAddressProvince.Name = "lblAddressProvince";
            this.helpProvider1.SetShowHelp(this.lblAddressProvince, (bool)resources.GetObject("lblAddressProvince.ShowHelp"));
            // 
            // txtAddressProvince
            // 
            resources.ApplyResources(this.txtAddressProvince, "txtAddressProvince");
            this.tblAddress.SetColumnSpan(this.txtAddressProvince, 6);
            this.errorProvider.SetError(this.txtAddressProvince, resources.GetString("txtAddressProvince.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressProvince, resources.GetString("txtAddressProvince.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressProvince, (HelpNavigator)resources.GetObject("txtAddressProvince.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressProvince, resources.GetString("txtAddressProvince.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressProvince, (ErrorIconAlignment)resources.GetObject("txtAddressProvince.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressProvince, (int)resources.GetObject("txtAddressProvince.IconPadding"));
            this.txtAddressProvince.Name = "txtAddressProvince";
            this.helpProvider1.SetShowHelp(this.txtAddressProvince, (bool)resources.GetObject("txtAddressProvince.ShowHelp"));
            // 
            // txtAddressCity
            // 
            resources.ApplyResources(this.txtAddressCity, "txtAddressCity");
            this.tblAddress.SetColumnSpan(this.txtAddressCity, 5);
            this.errorProvider.SetError(this.txtAddressCity, resources.GetString("txtAddressCity.Error"));
            this.helpProvider1.SetHelpKeyword(this.txtAddressCity, resources.GetString("txtAddressCity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAddressCity, (HelpNavigator)resources.GetObject("txtAddressCity.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.txtAddressCity, resources.GetString("txtAddressCity.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtAddressCity, (ErrorIconAlignment)resources.GetObject("txtAddressCity.IconAlignment"));
            this.errorProvider.SetIconPadding(this.txtAddressCity, (int)resources.GetObject("txtAddressCity.IconPadding"));
            this.txtAddressCity.Name = "txtAddressCity";
            this.helpProvider1.SetShowHelp(this.txtAddressCity, (bool)resources.GetObject("txtAddressCity.ShowHelp"));
            // 
            // lblBuildingId
            // 
            resources.ApplyResources(this.lblBuildingId, "lblBuildingId");
            this.errorProvider.SetError(this.lblBuildingId, resources.GetString("lblBuildingId.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblBuildingId, resources.GetString("lblBuildingId.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingId, (HelpNavigator)resources.GetObject("lblBuildingId.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblBuildingId, resources.GetString("lblBuildingId.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblBuildingId, (ErrorIconAlignment)resources.GetObject("lblBuildingId.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblBuildingId, (int)resources.GetObject("lblBuildingId.IconPadding"));
            this.lblBuildingId.Name = "lblBuildingId";
            this.helpProvider1.SetShowHelp(this.lblBuildingId, (bool)resources.GetObject("lblBuildingId.ShowHelp"));
            // 
            // lblResidenceId
            // 
            resources.ApplyResources(this.lblResidenceId, "lblResidenceId");
            this.errorProvider.SetError(this.lblResidenceId, resources.GetString("lblResidenceId.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblResidenceId, resources.GetString("lblResidenceId.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblResidenceId, (HelpNavigator)resources.GetObject("lblResidenceId.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblResidenceId, resources.GetString("lblResidenceId.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblResidenceId, (ErrorIconAlignment)resources.GetObject("lblResidenceId.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblResidenceId, (int)resources.GetObject("lblResidenceId.IconPadding"));
            this.lblResidenceId.Name = "lblResidenceId";
            this.helpProvider1.SetShowHelp(this.lblResidenceId, (bool)resources.GetObject("lblResidenceId.ShowHelp"));
            // 
            // ultraTabPageControl5
            // 
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.errorProvider.SetError(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl5, (HelpNavigator)resources.GetObject("ultraTabPageControl5.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl5, (ErrorIconAlignment)resources.GetObject("ultraTabPageControl5.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl5, (int)resources.GetObject("ultraTabPageControl5.IconPadding"));
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl5, (bool)resources.GetObject("ultraTabPageControl5.ShowHelp"));
            // 
            // ultraTabPageControl6
            // 
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.errorProvider.SetError(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl6, (HelpNavigator)resources.GetObject("ultraTabPageControl6.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl6, (ErrorIconAlignment)resources.GetObject("ultraTabPageControl6.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl6, (int)resources.GetObject("ultraTabPageControl6.IconPadding"));
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl6, (bool)resources.GetObject("ultraTabPageControl6.ShowHelp"));
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            appearance3.BackColor = System.Drawing.Color.DarkGray;
            appearance3.BackColor2 = System.Drawing.Color.DimGray;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraPanel1.Appearance = appearance3;
            // 
            // ultraPanel1.ClientArea
            // 
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTitle);
            this.errorProvider.SetError(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1.ClientArea, (HelpNavigator)resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel1.ClientArea, (ErrorIconAlignment)resources.GetObject("ultraPanel1.ClientArea.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraPanel1.ClientArea, (int)resources.GetObject("ultraPanel1.ClientArea.IconPadding"));
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, (bool)resources.GetObject("ultraPanel1.ClientArea.ShowHelp"));
            this.errorProvider.SetError(this.ultraPanel1, resources.GetString("ultraPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1, (HelpNavigator)resources.GetObject("ultraPanel1.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel1, (ErrorIconAlignment)resources.GetObject("ultraPanel1.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraPanel1, (int)resources.GetObject("ultraPanel1.IconPadding"));
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, (bool)resources.GetObject("ultraPanel1.ShowHelp"));
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance4.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints");
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance4, "appearance4");
            this.lblTitle.Appearance = appearance4;
            this.errorProvider.SetError(this.lblTitle, resources.GetString("lblTitle.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblTitle, resources.GetString("lblTitle.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTitle, (HelpNavigator)resources.GetObject("lblTitle.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.lblTitle, resources.GetString("lblTitle.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblTitle, (ErrorIconAlignment)resources.GetObject("lblTitle.IconAlignment"));
            this.errorProvider.SetIconPadding(this.lblTitle, (int)resources.GetObject("lblTitle.IconPadding"));
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Drawing.Size(6, 2);
            this.helpProvider1.SetShowHelp(this.lblTitle, (bool)resources.GetObject("lblTitle.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.ultraPanel1, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.ultraTabControl1, 0, 1);
            this.errorProvider.SetError(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.Error"));
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel2, (HelpNavigator)resources.GetObject("doubleBufferedTableLayoutPanel2.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel2, resources.GetString("doubleBufferedTableLayoutPanel2.HelpString"));
            this.errorProvider.SetIconAlignment(this.doubleBufferedTableLayoutPanel2, (ErrorIconAlignment)resources.GetObject("doubleBufferedTableLayoutPanel2.IconAlignment"));
            this.errorProvider.SetIconPadding(this.doubleBufferedTableLayoutPanel2, (int)resources.GetObject("doubleBufferedTableLayoutPanel2.IconPadding"));
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, (bool)resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"));
            // 
            // ultraTabControl1
            // 
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.errorProvider.SetError(this.ultraTabControl1, resources.GetString("ultraTabControl1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabControl1, (HelpNavigator)resources.GetObject("ultraTabControl1.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabControl1, (ErrorIconAlignment)resources.GetObject("ultraTabControl1.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraTabControl1, (int)resources.GetObject("ultraTabControl1.IconPadding"));
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.helpProvider1.SetShowHelp(this.ultraTabControl1, (bool)resources.GetObject("ultraTabControl1.ShowHelp"));
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = BuildingRequirementsKey;
            ultraTab2.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = BuildingControlKey;
            ultraTab3.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3 });
            this.ultraTabControl1.SelectedTabChanged += new SelectedTabChangedEventHandler(this.UltraTabControl1SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.errorProvider.SetError(this.ultraTabSharedControlsPage2, resources.GetString("ultraTabSharedControlsPage2.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabSharedControlsPage2, resources.GetString("ultraTabSharedControlsPage2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabSharedControlsPage2, (HelpNavigator)resources.GetObject("ultraTabSharedControlsPage2.HelpNavigator"));
            this.helpProvider1.SetHelpString(this.ultraTabSharedControlsPage2, resources.GetString("ultraTabSharedControlsPage2.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabSharedControlsPage2, (ErrorIconAlignment)resources.GetObject("ultraTabSharedControlsPage2.IconAlignment"));
            this.errorProvider.SetIconPadding(this.ultraTabSharedControlsPage2, (int)resources.GetObject("ultraTabSharedControlsPage2.IconPadding"));
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage2, (bool)resources.GetObject("ultraTabSharedControlsPage2.ShowHelp"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // BuildingUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel2);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, (ErrorIconAlignment)resources.GetObject("$this.IconAlignment"));
            this.errorProvider.SetIconPadding(this, (int)resources.GetObject("$this.IconPadding"));
            this.Name = "BuildingUserControl";
            this.helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.egbSignOutProtocol).EndInit();
            this.egbSignOutProtocol.ResumeLayout(false);
            this.egbSignOutProtocol.PerformLayout();
            this.egbpSignOutProtocol.ResumeLayout(false);
            this.egbpSignOutProtocol.PerformLayout();
            this.tblSignOutProtocol.ResumeLayout(false);
            this.tblSignOutProtocol.PerformLayout();
            ((ISupportInitialize)this.txtClassificationCode).EndInit();
            ((ISupportInitialize)this.cmbOwnership).EndInit();
            ((ISupportInitialize)this.chkHasPublicFunction).EndInit();
            ((ISupportInitialize)this.uneYearOfBuilding).EndInit();
            ((ISupportInitialize)this.uneYearOfRenovation).EndInit();
            ((ISupportInitialize)this.chkHasRenovation).EndInit();
            ((ISupportInitialize)this.cmbAverageRc).EndInit();
            ((ISupportInitialize)this.egbDescription).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((ISupportInitialize)this.txtDescription).EndInit();
            ((ISupportInitialize)this.txtName).EndInit();
            ((ISupportInitialize)this.egbBuildingSize).EndInit();
            this.egbBuildingSize.ResumeLayout(false);
            this.egbBuildingSize.PerformLayout();
            this.egbpBuildingSize.ResumeLayout(false);
            this.egbpBuildingSize.PerformLayout();
            this.tblBuildingSize.ResumeLayout(false);
            this.tblBuildingSize.PerformLayout();
            ((ISupportInitialize)this.chkHasUserDefinedBuildingDimensions).EndInit();
            ((ISupportInitialize)this.uneBuildingWidth).EndInit();
            ((ISupportInitialize)this.uneTopFloorHeight).EndInit();
            ((ISupportInitialize)this.uneBuildingHeight).EndInit();
            ((ISupportInitialize)this.uneBuildingLength).EndInit();
            ((ISupportInitialize)this.uneGrossBuildingPerimeter).EndInit();
            ((ISupportInitialize)this.uneGrossBuildingGroundArea).EndInit();
            ((ISupportInitialize)this.uneGrossBuildingVolume).EndInit();
            ((ISupportInitialize)this.uneBuildingUsageArea).EndInit();
            ((ISupportInitialize)this.uneBuildingHabitableSpaceArea).EndInit();
            ((ISupportInitialize)this.uneBuildingNumberOfFloors).EndInit();
            ((ISupportInitialize)this.egbAddress).EndInit();
            this.egbAddress.ResumeLayout(false);
            this.egbAddress.PerformLayout();
            this.egbpAddress.ResumeLayout(false);
            this.egbpAddress.PerformLayout();
            this.tblAddress.ResumeLayout(false);
            this.tblAddress.PerformLayout();
            ((ISupportInitialize)this.txtResidenceId).EndInit();
            ((ISupportInitialize)this.txtBuildingId).EndInit();
            ((ISupportInitialize)this.txtLocation).EndInit();
            ((ISupportInitialize)this.txtAddress).EndInit();
            ((ISupportInitialize)this.txtAddressNumberAddition).EndInit();
            ((ISupportInitialize)this.txtAddressNumber).EndInit();
            ((ISupportInitialize)this.txtAddressZipcode).EndInit();
            ((ISupportInitialize)this.txtAddressCountry).EndInit();
            ((ISupportInitialize)this.txtAddressProvince).EndInit();
            ((ISupportInitialize)this.txtAddressCity).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)this.ultraTabControl1).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
