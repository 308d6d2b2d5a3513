/*
 * Keeps a house wizard step in sync with its data object for optional front and rear facade
 * extensions, each with a checkbox, a horizontal position and length, width and height. LoadData
 * copies the house values into the controls while PreventPropertiesSet is raised, so the change
 * events it fires do not write back. After that, every checkbox, editor or option change writes
 * all ten values to the house, re-checks the limits and refreshes which controls are visible.
 * SaveData writes the values once more when the wizard leaves the step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.House;
using Infragistics.Win.UltraWinEditors;
using System.Resources;
using Infragistics.Win;
using System.Text;
using HorizontalLocation = Gardavik.NuoGui.Wizards.Library.HorizontalLocation;

namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    /// <summary>
    ///	Summary description for UctrlWizardStep3Extension.
    /// </summary>
    public class UctrlWizardStep3Extension : UctrlWizardStepBase
    {
        /// <summary>
        /// Casts the base class's shared data object; throws InvalidCastException if it holds
        /// anything other than a HouseData.
        /// </summary>
        private HouseData HouseObject { get { return (HouseData)WizardDataObject; } }

        #region Constructors

        /// <summary>
        /// The lists must be bound before a CheckedIndex is set, or the option sets have no items
        /// to select.
        /// </summary>
        public UctrlWizardStep3Extension()
        {
            InitializeComponent();

            InitializeLists();

            // Selecting the first item means CheckedItem is not null when SetHouseProperties casts
            // its DataValue; if this raises ValueChanged, SetHouseProperties returns early while
            // HouseObject is null.
            uosFrontPosition.CheckedIndex = 0;
            uosRearPosition.CheckedIndex = 0;

            UpdateControls();
        }

        #endregion

        #region Methods

        #region Initialization

        /// <summary>
        /// Both option sets get the same localized HorizontalLocation items, so a stored location
        /// can be matched in either list.
        /// </summary>
        private void InitializeLists()
        {
            ControlsHelper.BindLocalizedEnum(uosFrontPosition, typeof(HorizontalLocation));
            ControlsHelper.BindLocalizedEnum(uosRearPosition, typeof(HorizontalLocation));
        }

        #endregion

        /// <summary>
        /// Each chained assignment shows a side's position, size and unit controls only while that
        /// side's checkbox is checked; the checkboxes themselves stay visible.
        /// </summary>
        public void UpdateControls()
        {
            lblFrontPosition.Visible = uosFrontPosition.Visible = lblFrontLength.Visible = uneFrontLength.Visible = lblFrontLengthUnit.Visible = lblFrontWidth.Visible = uneFrontWidth.Visible = lblFrontWidthUnit.Visible = lblFrontHeight.Visible = uneFrontHeight.Visible = lblFrontHeightUnit.Visible = chkFrontFacadeExtension.Checked;
            lblRearPosition.Visible = uosRearPosition.Visible = lblRearLength.Visible = uneRearLength.Visible = lblRearLengthUnit.Visible = lblRearWidth.Visible = uneRearWidth.Visible = lblRearWidthUnit.Visible = lblRearHeight.Visible = uneRearHeight.Visible = lblRearHeightUnit.Visible = chkRearFacadeExtension.Checked;
        }

        #region Events

        /// <summary>
        /// All three handlers do the same work, so any edit rewrites every extension property, not
        /// only the changed one.
        /// </summary>
        private void chkFacadeExtension_CheckedChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        private void ultraOptionSet_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        #endregion

        /// <summary>
        /// Returns without touching anything when no house is attached or LoadData is filling the
        /// controls; otherwise copies both sides, checked or not, and then re-validates.
        /// </summary>
        private void SetHouseProperties()
        {
            if (HouseObject == null || PreventPropertiesSet)
            {
                return;
            }

            HouseObject.FrontFacadeExtension = chkFrontFacadeExtension.Checked;
            // Unboxes the enum stored in the selected item; this needs an item to be checked.
            HouseObject.FrontFacadeExtensionLocation = (HorizontalLocation)uosFrontPosition.CheckedItem.DataValue;
            HouseObject.FrontFacadeExtensionLength = (double)uneFrontLength.Value;
            HouseObject.FrontFacadeExtensionWidth = (double)uneFrontWidth.Value;
            HouseObject.FrontFacadeExtensionHeight = (double)uneFrontHeight.Value;

            HouseObject.RearFacadeExtension = chkRearFacadeExtension.Checked;
            HouseObject.RearFacadeExtensionLocation = (HorizontalLocation)uosRearPosition.CheckedItem.DataValue;
            HouseObject.RearFacadeExtensionLength = (double)uneRearLength.Value;
            HouseObject.RearFacadeExtensionWidth = (double)uneRearWidth.Value;
            HouseObject.RearFacadeExtensionHeight = (double)uneRearHeight.Value;

            UpdateFormOk();
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so that every ValidateInput call still runs after an
        /// earlier one fails. A side whose checkbox is clear adds no check, so with both clear
        /// FormOk is true.
        /// </summary>
        private void UpdateFormOk()
        {
            var ok = true;

            if (chkFrontFacadeExtension.Checked)
            {
                // Width gets zero and the house's Width as its limits.
                ok &= Validation.ValidateInput(uneFrontWidth, 0d, HouseObject.Width, false, true);
                // The height limit depends on storeys: with 2 storeys and HeightFirstStorey 2.8
                // the limit is 2.8, and with 1 storey it is the whole Height.
                ok &= Validation.ValidateInput(uneFrontHeight, 0d, (HouseObject.Storeys > 1) ? HouseObject.HeightFirstStorey : HouseObject.Height, false, true);
                // Length gets only a lower value of zero, with no upper limit taken from the
                // house.
                ok &= Validation.ValidateInput(uneFrontLength, 0d);
            }

            if (chkRearFacadeExtension.Checked)
            {
                ok &= Validation.ValidateInput(uneRearWidth, 0d, HouseObject.Width, false, true);
                ok &= Validation.ValidateInput(uneRearHeight, 0d, (HouseObject.Storeys > 1) ? HouseObject.HeightFirstStorey : HouseObject.Height, false, true);
                ok &= Validation.ValidateInput(uneRearLength, 0d);
            }

            FormOk = ok;
        }

        #endregion

        #region Overridden Methods
        /// <summary>
        /// Always true, so the wizard may show its preview while this step is open.
        /// </summary>
        public override bool ShowPreview
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The previous flag is ignored, so the values are saved whether the user moves back or
        /// forward.
        /// </summary>
        public override void SaveData(bool previous)
        {
            SetHouseProperties();
        }

        /// <summary>
        /// Needs HouseObject set, because it is dereferenced without a null check.
        /// </summary>
        public override void LoadData()
        {
            // Setting Checked and Value below raises the change handlers, and this flag makes
            // SetHouseProperties skip them. Without it, the first event would write the
            // not-yet-loaded controls over the house.
            PreventPropertiesSet = true;

            this.chkFrontFacadeExtension.Checked = this.HouseObject.FrontFacadeExtension;
            // The caption angle is derived from the house orientation: with OrientationAngle 30,
            // front gets 180 - 30 = 150 and rear gets 360 - 30 = 330.
            this.chkFrontFacadeExtension.Text = string.Format(UctrlWizardStep3ExtensionResources.FrontFacadeExtension, UctrlAngleSelector.GetStringFromAngle(180 - HouseObject.OrientationAngle));

            // Checks the item whose value equals the stored location; if none matches, the earlier
            // selection stays.
            foreach (ValueListItem item in this.uosFrontPosition.Items)
            {
                if (object.Equals((HorizontalLocation)item.DataValue, HouseObject.FrontFacadeExtensionLocation))
                {
                    this.uosFrontPosition.CheckedItem = item;
                }
            }

            this.uneFrontLength.Value = HouseObject.FrontFacadeExtensionLength;
            this.uneFrontWidth.Value = HouseObject.FrontFacadeExtensionWidth;
            this.uneFrontHeight.Value = HouseObject.FrontFacadeExtensionHeight;

            this.chkRearFacadeExtension.Checked = this.HouseObject.RearFacadeExtension;
            this.chkRearFacadeExtension.Text = string.Format(UctrlWizardStep3ExtensionResources.RearFacadeExtension, UctrlAngleSelector.GetStringFromAngle(360 - HouseObject.OrientationAngle));

            foreach (ValueListItem item in this.uosRearPosition.Items)
            {
                if (object.Equals((HorizontalLocation)item.DataValue, HouseObject.RearFacadeExtensionLocation))
                {
                    this.uosRearPosition.CheckedItem = item;
                }
            }

            this.uneRearLength.Value = HouseObject.RearFacadeExtensionLength;
            this.uneRearWidth.Value = HouseObject.RearFacadeExtensionWidth;
            this.uneRearHeight.Value = HouseObject.RearFacadeExtensionHeight;

            // The guard is lowered before the refresh calls, so later user edits reach the house
            // again.
            PreventPropertiesSet = false;

            // Called directly because SetHouseProperties was suppressed during loading, so neither
            // visibility nor FormOk had been refreshed.
            UpdateControls();
            UpdateFormOk();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFrontFacadeExtension;
        private System.Windows.Forms.Label lblFrontLengthUnit;
        private System.Windows.Forms.Label lblFrontWidthUnit;
        private System.Windows.Forms.Label lblFrontHeightUnit;
        private System.Windows.Forms.Label lblFrontPosition;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontLength;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontWidth;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontHeight;
        private System.Windows.Forms.Label lblFrontLength;
        private System.Windows.Forms.Label lblFrontWidth;
        private System.Windows.Forms.Label lblFrontHeight;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosFrontPosition;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearHeight;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearWidth;
        private System.Windows.Forms.Label lblRearWidth;
        private System.Windows.Forms.Label lblRearHeight;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosRearPosition;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearLength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRearFacadeExtension;
        private System.Windows.Forms.Label lblRearLengthUnit;
        private System.Windows.Forms.Label lblRearPosition;
        private System.Windows.Forms.Label lblRearWidthUnit;
        private System.Windows.Forms.Label lblRearHeightUnit;
        private System.Windows.Forms.Label lblRearLength;
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base class release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep3Extension));
            tableLayoutPanel1 = new TableLayoutPanel();
            uneRearLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            chkRearFacadeExtension = new UltraCheckEditor();
            lblRearLengthUnit = new Label();
            lblRearPosition = new Label();
            lblRearWidthUnit = new Label();
            lblRearHeightUnit = new Label();
            lblRearLength = new Label();
            lblRearWidth = new Label();
            lblRearHeight = new Label();
            uneRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            uneRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            uosRearPosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            chkFrontFacadeExtension = new UltraCheckEditor();
            lblFrontPosition = new Label();
            uosFrontPosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            lblFrontLength = new Label();
            lblFrontHeight = new Label();
            lblFrontWidth = new Label();
            uneFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            uneFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            uneFrontLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            lblFrontHeightUnit = new System.Windows.Forms.Label();
            lblFrontWidthUnit = new System.Windows.Forms.Label();
            lblFrontLengthUnit = new System.Windows.Forms.Label();
            helpProvider1 = new System.Windows.Forms.HelpProvider();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRearFacadeExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosRearPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontFacadeExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosFrontPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontLength)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uneRearLength, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkRearFacadeExtension, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRearLengthUnit, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRearPosition, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRearWidthUnit, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRearHeightUnit, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblRearLength, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRearWidth, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRearHeight, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.uneRearWidth, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uneRearHeight, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uosRearPosition, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkFrontFacadeExtension, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontPosition, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.uosFrontPosition, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontLength, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontHeight, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontWidth, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneFrontHeight, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.uneFrontWidth, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneFrontLength, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontHeightUnit, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontWidthUnit, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblFrontLengthUnit, 2, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uneRearLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearLength, resources.GetString("uneRearLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearLength.HelpNavigator"))));
            resources.ApplyResources(this.uneRearLength, "uneRearLength");
            this.uneRearLength.MaskInput = "-nnn.nn";
            this.uneRearLength.MinValue = 0;
            this.uneRearLength.Name = "uneRearLength";
            this.uneRearLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRearLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearLength, ((bool)(resources.GetObject("uneRearLength.ShowHelp"))));
            this.uneRearLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // chkRearFacadeExtension
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkRearFacadeExtension, 3);
            this.helpProvider1.SetHelpKeyword(this.chkRearFacadeExtension, resources.GetString("chkRearFacadeExtension.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkRearFacadeExtension, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRearFacadeExtension.HelpNavigator"))));
            resources.ApplyResources(this.chkRearFacadeExtension, "chkRearFacadeExtension");
            this.chkRearFacadeExtension.Name = "chkRearFacadeExtension";
            this.helpProvider1.SetShowHelp(this.chkRearFacadeExtension, ((bool)(resources.GetObject("chkRearFacadeExtension.ShowHelp"))));
            this.chkRearFacadeExtension.CheckedChanged += new System.EventHandler(this.chkFacadeExtension_CheckedChanged);
            // 
            // lblRearLengthUnit
            // 
            resources.ApplyResources(this.lblRearLengthUnit, "lblRearLengthUnit");
            this.lblRearLengthUnit.Name = "lblRearLengthUnit";
            // 
            // lblRearPosition
            // 
            resources.ApplyResources(this.lblRearPosition, "lblRearPosition");
            this.lblRearPosition.Name = "lblRearPosition";
            // 
            // lblRearWidthUnit
            // 
            resources.ApplyResources(this.lblRearWidthUnit, "lblRearWidthUnit");
            this.lblRearWidthUnit.Name = "lblRearWidthUnit";
            // 
            // lblRearHeightUnit
            // 
            resources.ApplyResources(this.lblRearHeightUnit, "lblRearHeightUnit");
            this.lblRearHeightUnit.Name = "lblRearHeightUnit";
            // 
            // lblRearLength
            // 
            resources.ApplyResources(this.lblRearLength, "lblRearLength");
            this.lblRearLength.Name = "lblRearLength";
            // 
            // lblRearWidth
            // 
            resources.ApplyResources(this.lblRearWidth, "lblRearWidth");
            this.lblRearWidth.Name = "lblRearWidth";
            // 
            // lblRearHeight
            // 
            resources.ApplyResources(this.lblRearHeight, "lblRearHeight");
            this.lblRearHeight.Name = "lblRearHeight";
            // 
            // uneRearWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearWidth, resources.GetString("uneRearWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneRearWidth, "uneRearWidth");
            this.uneRearWidth.MaskInput = "-nnn.nn";
            this.uneRearWidth.MinValue = 0;
            this.uneRearWidth.Name = "uneRearWidth";
            this.uneRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRearWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearWidth, ((bool)(resources.GetObject("uneRearWidth.ShowHelp"))));
            this.uneRearWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // uneRearHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearHeight, resources.GetString("uneRearHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneRearHeight, "uneRearHeight");
            this.uneRearHeight.MaskInput = "-nnn.nn";
            this.uneRearHeight.MinValue = 0;
            this.uneRearHeight.Name = "uneRearHeight";
            this.uneRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRearHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearHeight, ((bool)(resources.GetObject("uneRearHeight.ShowHelp"))));
            this.uneRearHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // uosRearPosition
            // 
            this.uosRearPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosRearPosition, 2);
            this.helpProvider1.SetHelpKeyword(this.uosRearPosition, resources.GetString("uosRearPosition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosRearPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosRearPosition.HelpNavigator"))));
            resources.ApplyResources(this.uosRearPosition, "uosRearPosition");
            this.uosRearPosition.Name = "uosRearPosition";
            this.helpProvider1.SetShowHelp(this.uosRearPosition, ((bool)(resources.GetObject("uosRearPosition.ShowHelp"))));
            this.uosRearPosition.ValueChanged += new System.EventHandler(this.ultraOptionSet_ValueChanged);
            // 
            // chkFrontFacadeExtension
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkFrontFacadeExtension, 3);
            this.helpProvider1.SetHelpKeyword(this.chkFrontFacadeExtension, resources.GetString("chkFrontFacadeExtension.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkFrontFacadeExtension, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkFrontFacadeExtension.HelpNavigator"))));
            resources.ApplyResources(this.chkFrontFacadeExtension, "chkFrontFacadeExtension");
            this.chkFrontFacadeExtension.Name = "chkFrontFacadeExtension";
            this.helpProvider1.SetShowHelp(this.chkFrontFacadeExtension, ((bool)(resources.GetObject("chkFrontFacadeExtension.ShowHelp"))));
            this.chkFrontFacadeExtension.CheckedChanged += new System.EventHandler(this.chkFacadeExtension_CheckedChanged);
            // 
            // lblFrontPosition
            // 
            resources.ApplyResources(this.lblFrontPosition, "lblFrontPosition");
            this.lblFrontPosition.Name = "lblFrontPosition";
            // 
            // uosFrontPosition
            // 
            this.uosFrontPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosFrontPosition, 2);
            this.helpProvider1.SetHelpKeyword(this.uosFrontPosition, resources.GetString("uosFrontPosition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosFrontPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosFrontPosition.HelpNavigator"))));
            resources.ApplyResources(this.uosFrontPosition, "uosFrontPosition");
            this.uosFrontPosition.Name = "uosFrontPosition";
            this.helpProvider1.SetShowHelp(this.uosFrontPosition, ((bool)(resources.GetObject("uosFrontPosition.ShowHelp"))));
            this.uosFrontPosition.ValueChanged += new System.EventHandler(this.ultraOptionSet_ValueChanged);
            // 
            // lblFrontLength
            // 
            resources.ApplyResources(this.lblFrontLength, "lblFrontLength");
            this.lblFrontLength.Name = "lblFrontLength";
            // 
            // lblFrontHeight
            // 
            resources.ApplyResources(this.lblFrontHeight, "lblFrontHeight");
            this.lblFrontHeight.Name = "lblFrontHeight";
            // 
            // lblFrontWidth
            // 
            resources.ApplyResources(this.lblFrontWidth, "lblFrontWidth");
            this.lblFrontWidth.Name = "lblFrontWidth";
            // 
            // uneFrontHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontHeight, resources.GetString("uneFrontHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontHeight, "uneFrontHeight");
            this.uneFrontHeight.MaskInput = "-nnn.nn";
            this.uneFrontHeight.MinValue = 0;
            this.uneFrontHeight.Name = "uneFrontHeight";
            this.uneFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrontHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontHeight, ((bool)(resources.GetObject("uneFrontHeight.ShowHelp"))));
            this.uneFrontHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // uneFrontWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontWidth, resources.GetString("uneFrontWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontWidth, "uneFrontWidth");
            this.uneFrontWidth.MaskInput = "-nnn.nn";
            this.uneFrontWidth.MinValue = 0;
            this.uneFrontWidth.Name = "uneFrontWidth";
            this.uneFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrontWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontWidth, ((bool)(resources.GetObject("uneFrontWidth.ShowHelp"))));
            this.uneFrontWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // uneFrontLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontLength, resources.GetString("uneFrontLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontLength.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontLength, "uneFrontLength");
            this.uneFrontLength.MaskInput = "-nnn.nn";
            this.uneFrontLength.MinValue = 0;
            this.uneFrontLength.Name = "uneFrontLength";
            this.uneFrontLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrontLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontLength, ((bool)(resources.GetObject("uneFrontLength.ShowHelp"))));
            this.uneFrontLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // lblFrontHeightUnit
            // 
            resources.ApplyResources(this.lblFrontHeightUnit, "lblFrontHeightUnit");
            this.lblFrontHeightUnit.Name = "lblFrontHeightUnit";
            // 
            // lblFrontWidthUnit
            // 
            resources.ApplyResources(this.lblFrontWidthUnit, "lblFrontWidthUnit");
            this.lblFrontWidthUnit.Name = "lblFrontWidthUnit";
            // 
            // lblFrontLengthUnit
            // 
            resources.ApplyResources(this.lblFrontLengthUnit, "lblFrontLengthUnit");
            this.lblFrontLengthUnit.Name = "lblFrontLengthUnit";
            // 
            // UctrlWizardStep3Extension
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep3Extension";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRearFacadeExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosRearPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontFacadeExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosFrontPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
