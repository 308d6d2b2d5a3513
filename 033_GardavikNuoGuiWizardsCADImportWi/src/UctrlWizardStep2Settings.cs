/*
 * A wizard page that edits the CAD import settings held in the shared wizard data: grid length, a
 * default layer height that is also kept in user settings, whether subfaces and room names are
 * imported, and which block and attributes stand for doors, windows and panels. LoadData copies
 * model values into the controls and binds the three block combos to the model's child face
 * blocks. Picking a block rebinds that group's height and offset combos to the block's attributes.
 * SaveData writes the grid length and layer height back, saves the user settings and stamps the
 * height on every layer. InitializeComponent, run from the constructor, builds the controls and
 * wires the change handlers that LoadData also calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
    public class UctrlWizardStep2Settings : UctrlWizardStepBase
    {
        /// <summary>
        /// Owns the tool tip component; it is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private UltraCheckEditor chkImportChildren;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraComboEditor cmbWindowHeight;
        private UltraGroupBox grbWindows;
        private UltraComboEditor cmbWindowOffset;
        private UltraLabel lblBlockWindow;
        private UltraComboEditor cmbWindowBlock;
        private UltraLabel ultraLabel1;
        private UltraCheckEditor chkImportRoomnames;
        private UltraGroupBox grbDoor;
        private UltraComboEditor cmbDoorOffset;
        private UltraLabel lblHeightAttribute;
        private UltraComboEditor cmbDoorHeight;
        private UltraLabel lblBlockDoor;
        private UltraComboEditor cmbDoorBlock;
        private HelpProvider helpProvider1;
        private UltraGroupBox grbPanels;
        private UltraLabel ultraLabel4;
        private UltraComboEditor cmbPanelOffset;
        private UltraLabel ultraLabel5;
        private UltraComboEditor cmbPanelHeight;
        private UltraLabel ultraLabel6;
        private UltraComboEditor cmbPanelBlock;
        private UltraLabel lblDefaultLayerHeightUnit;
        private UltraLabel lblDefaultLayerHeight;
        private UltraNumericEditor numDefaultLayerHeight;
        private SelectOnTabNumericEditor uneGridLength;
        private Label lblGridSize;
        private Label lblGridLengthUnit;
        private ToolTip toolTipper;

        //==============================================================
        // Private properties
        //==============================================================
        private CADImportData CadImportData => (CADImportData) WizardDataObject;
        /// <summary>
        /// Resolved from the service locator on every access, so each read, write and Save below
        /// makes its own Resolve call.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        public override bool ShowPreview => false;

        public UctrlWizardStep2Settings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //--------------------------------------------------------------
        // Interface implementation
        //--------------------------------------------------------------
        public override void SaveData(bool previous)
        {
            //Save the grid size
            CadImportData.Model.GridLength = (double)uneGridLength.Value;

            //Save the settings in the user settings
            UserSettings.DefaultLayerHeight = (int)numDefaultLayerHeight.Value;
            // The value is persisted here, so it becomes the value LoadData shows next time.
            UserSettings.Save();
            
            //Update all available layers
            foreach (var layer in CadImportData.Model.Layers)
            {
                // Every layer in the model gets this height, overwriting whatever height the layer
                // had before.
                layer.LayerHeight = (int)this.numDefaultLayerHeight.Value;;
            }
        }

        /// <summary>
        /// Fills the controls from the model and user settings, then rebinds the block combos,
        /// which can raise their SelectionChanged handler and rebind the attribute combos.
        /// </summary>
        public override void LoadData()
        {
            //Load the grid size
            uneGridLength.Value = CadImportData.Model.GridLength;
            
            // Load the values which are setback as a defauld
            numDefaultLayerHeight.Value = UserSettings.DefaultLayerHeight;


            //Set the combo box of the door to the right item
            SetBlockComboBindings(cmbDoorBlock, "DoorBlock");

            //Set the combo box of the window to the right item
            SetBlockComboBindings(cmbWindowBlock, "WindowBlock");

            //Set the combo box of the panel to the right
            SetBlockComboBindings(cmbPanelBlock, "PanelBlock");

            // The handlers are called directly because CheckedChanged does not fire when the
            // checkbox state is unchanged, yet the group visibility and the model flags still have
            // to match it.
            chkImportChildren_CheckedChanged(this, EventArgs.Empty);
            chkImportRoomNames_CheckedChanged(this, EventArgs.Empty);
            
            // The page is marked valid without any check of the entered values.
            FormOk = true;
        }

        /// <summary>
        /// Lists the model's child face blocks in the combo and binds its Value two-way to the
        /// model property named by blockName. Clearing the bindings first lets LoadData run again
        /// without adding a second Value binding, which WinForms rejects.
        /// </summary>
        private void SetBlockComboBindings(UltraComboEditor combo, string blockName)
        {
            //Set the combo box to the right item
            combo.DataBindings.Clear();
            var bindingSource = new BindingSource {DataSource = CadImportData.Model.ChildFaceBlocks};
            combo.DataSource = bindingSource;
            combo.ValueMember = "//";
            combo.DisplayMember = "Name";
            combo.DataBindings.Add("Value", CadImportData.Model, blockName);
        }

        //============================================================================
        // Event handles for setting up combo boxes for children
        //============================================================================
        private void chkImportChildren_CheckedChanged(object sender, EventArgs e)
        {
            // All three group boxes follow the single checkbox.
            grbWindows.Visible = grbPanels.Visible = grbDoor.Visible = chkImportChildren.Checked;
            CadImportData.Model.ImportSubfaces = chkImportChildren.Checked;
        }

        private void chkImportRoomNames_CheckedChanged(object sender, EventArgs e)
        {
            CadImportData.Model.ImportRoomNames = chkImportRoomnames.Checked;
        }

        /// <summary>
        /// Shared by the door, window and panel block combos; the sender decides which model
        /// property and which pair of attribute combos are updated.
        /// </summary>
        private void cmbChildBlock_SelectionChanged(object sender, EventArgs e)
        {
            // A selection change that clears the selection, or a DataValue that is not an AcBlock,
            // yields null, which is stored as no block.
            var selectedBlock = ((UltraComboEditor)sender).SelectedItem?.DataValue as AcBlock;

            //Set the combo box of the height and offsets to the Attributes of the block
            if (sender == cmbDoorBlock)
            {
                CadImportData.Model.DoorBlock = selectedBlock;
                // The property name becomes the prefix of the nested binding paths built in
                // SetChildComboBindings.
                SetChildComboBindings(cmbDoorHeight, cmbDoorOffset, CadImportData.Model.DoorBlock, "DoorBlock");
            }
            else if (sender == cmbWindowBlock)
            {
                CadImportData.Model.WindowBlock = selectedBlock;
                SetChildComboBindings(cmbWindowHeight, cmbWindowOffset, CadImportData.Model.WindowBlock, "WindowBlock");
            }
            else if (sender == cmbPanelBlock)
            {
                CadImportData.Model.PanelBlock = selectedBlock;
                SetChildComboBindings(cmbPanelHeight, cmbPanelOffset, CadImportData.Model.PanelBlock, "PanelBlock");
            }
        }

        /// <summary>
        /// Points the height and offset combos at the chosen block's attributes and binds them to
        /// that block's attribute properties. A null block leaves the combos without items.
        /// </summary>
        private void SetChildComboBindings(UltraComboEditor cmbHeight, UltraComboEditor cmbVerticalOffset, AcBlock block, string blockName)
        {
            //Set the combo box of the height and offsets to the Attributes of the block
            cmbHeight.DataBindings.Clear();
            // Old bindings point at the previous block's attributes and must go before the data
            // source changes.
            cmbVerticalOffset.DataBindings.Clear();
            // Without a block there are no attributes to offer or to bind to.
            if (block == null)
            {
                // Both combos are emptied in a single chained assignment.
                cmbHeight.DataSource = cmbVerticalOffset.DataSource = null;
                return;
            }
            // Each combo gets its own BindingSource so height and offset keep separate current
            // items; a shared source would move both together.
            var heightBindingSource = new BindingSource {DataSource = block.Attributes};
            cmbHeight.DataSource = heightBindingSource;
            cmbHeight.ValueMember = "//";
            cmbHeight.DisplayMember = "TagString";
            // For blockName "WindowBlock" this binds to the model path
            // "WindowBlock.HeightAttribute".
            cmbHeight.DataBindings.Add("Value", CadImportData.Model, blockName + ".HeightAttribute");

            var offsetBindingSource = new BindingSource {DataSource = block.Attributes};
            cmbVerticalOffset.DataSource = offsetBindingSource;
            cmbVerticalOffset.ValueMember = "//";
            cmbVerticalOffset.DisplayMember = "TagString";
            // Same as the height binding, but to the VerticalOffsetAttribute of the same block.
            cmbVerticalOffset.DataBindings.Add("Value", CadImportData.Model, blockName + ".VerticalOffsetAttribute");
        }

        /// <summary>
        /// Disposes the components container, and with it the tool tip, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads resource keys made from the control name plus a suffix, for example
        /// "cmbDoorBlock.HelpKeyword". The HelpNavigator and ShowHelp entries are cast to value
        /// types, so every name passed here needs both entries in the resources or the cast throws.
        /// </summary>
        private void ApplyHelpAndToolTip(ComponentResourceManager resources, Control control, string name)
        {
            helpProvider1.SetHelpKeyword(control, resources.GetString(name + ".HelpKeyword"));
            helpProvider1.SetHelpNavigator(control, (HelpNavigator)resources.GetObject(name + ".HelpNavigator"));
            helpProvider1.SetHelpString(control, resources.GetString(name + ".HelpString"));
            // Name is set here because ApplyResources does not assign it.
            control.Name = name;
            helpProvider1.SetShowHelp(control, (bool)resources.GetObject(name + ".ShowHelp"));
            toolTipper.SetToolTip(control, resources.GetString(name + ".ToolTip"));
        }

        /// <summary>
        /// Layout and initialisation of all controls are suspended before configuration and resumed
        /// at the end, so resources and bindings are applied without intermediate layout passes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(UctrlWizardStep2Settings));
            this.chkImportChildren = new UltraCheckEditor();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.cmbWindowHeight = new UltraComboEditor();
            this.grbWindows = new UltraGroupBox();
            this.cmbWindowOffset = new UltraComboEditor();
            this.lblBlockWindow = new UltraLabel();
            this.cmbWindowBlock = new UltraComboEditor();
            this.ultraLabel1 = new UltraLabel();
            this.chkImportRoomnames = new UltraCheckEditor();
            this.grbDoor = new UltraGroupBox();
            this.cmbDoorOffset = new UltraComboEditor();
            this.lblHeightAttribute = new UltraLabel();
            this.cmbDoorHeight = new UltraComboEditor();
            this.lblBlockDoor = new UltraLabel();
            this.cmbDoorBlock = new UltraComboEditor();
            this.helpProvider1 = new HelpProvider();
            this.grbPanels = new UltraGroupBox();
            this.ultraLabel4 = new UltraLabel();
            this.cmbPanelOffset = new UltraComboEditor();
            this.ultraLabel5 = new UltraLabel();
            this.cmbPanelHeight = new UltraComboEditor();
            this.ultraLabel6 = new UltraLabel();
            this.cmbPanelBlock = new UltraComboEditor();
            this.lblDefaultLayerHeightUnit = new UltraLabel();
            this.lblDefaultLayerHeight = new UltraLabel();
            this.numDefaultLayerHeight = new UltraNumericEditor();
            this.uneGridLength = new SelectOnTabNumericEditor();
            this.lblGridSize = new Label();
            this.lblGridLengthUnit = new Label();
            this.toolTipper = new ToolTip(this.components);
            ((ISupportInitialize)this.chkImportChildren).BeginInit();
            ((ISupportInitialize)this.cmbWindowHeight).BeginInit();
            ((ISupportInitialize)this.grbWindows).BeginInit();
            this.grbWindows.SuspendLayout();
            ((ISupportInitialize)this.cmbWindowOffset).BeginInit();
            ((ISupportInitialize)this.cmbWindowBlock).BeginInit();
            ((ISupportInitialize)this.chkImportRoomnames).BeginInit();
            ((ISupportInitialize)this.grbDoor).BeginInit();
            this.grbDoor.SuspendLayout();
            ((ISupportInitialize)this.cmbDoorOffset).BeginInit();
            ((ISupportInitialize)this.cmbDoorHeight).BeginInit();
            ((ISupportInitialize)this.cmbDoorBlock).BeginInit();
            ((ISupportInitialize)this.grbPanels).BeginInit();
            this.grbPanels.SuspendLayout();
            ((ISupportInitialize)this.cmbPanelOffset).BeginInit();
            ((ISupportInitialize)this.cmbPanelHeight).BeginInit();
            ((ISupportInitialize)this.cmbPanelBlock).BeginInit();
            ((ISupportInitialize)this.numDefaultLayerHeight).BeginInit();
            ((ISupportInitialize)this.uneGridLength).BeginInit();
            this.SuspendLayout();
            // 
            // chkImportChildren
            // 
            resources.ApplyResources(this.chkImportChildren, "chkImportChildren");
            ApplyHelpAndToolTip(resources, this.chkImportChildren, "chkImportChildren");
            this.chkImportChildren.CheckedChanged += new EventHandler(this.chkImportChildren_CheckedChanged);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            ApplyHelpAndToolTip(resources, this.ultraLabel2, "ultraLabel2");
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            ApplyHelpAndToolTip(resources, this.ultraLabel3, "ultraLabel3");
            // 
            // cmbWindowHeight
            // 
            resources.ApplyResources(this.cmbWindowHeight, "cmbWindowHeight");
            this.cmbWindowHeight.DropDownListWidth = -1;
            this.cmbWindowHeight.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbWindowHeight, "cmbWindowHeight");
            // 
            // grbWindows
            // 
            resources.ApplyResources(this.grbWindows, "grbWindows");
            this.grbWindows.Controls.Add(this.ultraLabel2);
            this.grbWindows.Controls.Add(this.cmbWindowOffset);
            this.grbWindows.Controls.Add(this.ultraLabel3);
            this.grbWindows.Controls.Add(this.cmbWindowHeight);
            this.grbWindows.Controls.Add(this.lblBlockWindow);
            this.grbWindows.Controls.Add(this.cmbWindowBlock);
            ApplyHelpAndToolTip(resources, this.grbWindows, "grbWindows");
            // 
            // cmbWindowOffset
            // 
            resources.ApplyResources(this.cmbWindowOffset, "cmbWindowOffset");
            this.cmbWindowOffset.DropDownListWidth = -1;
            this.cmbWindowOffset.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbWindowOffset, "cmbWindowOffset");
            // 
            // lblBlockWindow
            // 
            resources.ApplyResources(this.lblBlockWindow, "lblBlockWindow");
            ApplyHelpAndToolTip(resources, this.lblBlockWindow, "lblBlockWindow");
            // 
            // cmbWindowBlock
            // 
            resources.ApplyResources(this.cmbWindowBlock, "cmbWindowBlock");
            this.cmbWindowBlock.DropDownListWidth = -1;
            this.cmbWindowBlock.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbWindowBlock, "cmbWindowBlock");
            this.cmbWindowBlock.SelectionChanged += new EventHandler(this.cmbChildBlock_SelectionChanged);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            ApplyHelpAndToolTip(resources, this.ultraLabel1, "ultraLabel1");
            // 
            // chkImportRoomnames
            // 
            resources.ApplyResources(this.chkImportRoomnames, "chkImportRoomnames");
            ApplyHelpAndToolTip(resources, this.chkImportRoomnames, "chkImportRoomnames");
            this.chkImportRoomnames.CheckedChanged += new EventHandler(this.chkImportRoomNames_CheckedChanged);
            // 
            // grbDoor
            // 
            resources.ApplyResources(this.grbDoor, "grbDoor");
            this.grbDoor.Controls.Add(this.ultraLabel1);
            this.grbDoor.Controls.Add(this.cmbDoorOffset);
            this.grbDoor.Controls.Add(this.lblHeightAttribute);
            this.grbDoor.Controls.Add(this.cmbDoorHeight);
            this.grbDoor.Controls.Add(this.lblBlockDoor);
            this.grbDoor.Controls.Add(this.cmbDoorBlock);
            ApplyHelpAndToolTip(resources, this.grbDoor, "grbDoor");
            // 
            // cmbDoorOffset
            // 
            resources.ApplyResources(this.cmbDoorOffset, "cmbDoorOffset");
            this.cmbDoorOffset.DropDownListWidth = -1;
            this.cmbDoorOffset.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbDoorOffset, "cmbDoorOffset");
            // 
            // lblHeightAttribute
            // 
            resources.ApplyResources(this.lblHeightAttribute, "lblHeightAttribute");
            ApplyHelpAndToolTip(resources, this.lblHeightAttribute, "lblHeightAttribute");
            // 
            // cmbDoorHeight
            // 
            resources.ApplyResources(this.cmbDoorHeight, "cmbDoorHeight");
            this.cmbDoorHeight.DropDownListWidth = -1;
            this.cmbDoorHeight.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbDoorHeight, "cmbDoorHeight");
            // 
            // lblBlockDoor
            // 
            resources.ApplyResources(this.lblBlockDoor, "lblBlockDoor");
            ApplyHelpAndToolTip(resources, this.lblBlockDoor, "lblBlockDoor");
            // 
            // cmbDoorBlock
            // 
            resources.ApplyResources(this.cmbDoorBlock, "cmbDoorBlock");
            this.cmbDoorBlock.DropDownListWidth = -1;
            this.cmbDoorBlock.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbDoorBlock, "cmbDoorBlock");
            this.cmbDoorBlock.SelectionChanged += new EventHandler(this.cmbChildBlock_SelectionChanged);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // grbPanels
            // 
            resources.ApplyResources(this.grbPanels, "grbPanels");
            this.grbPanels.Controls.Add(this.ultraLabel4);
            this.grbPanels.Controls.Add(this.cmbPanelOffset);
            this.grbPanels.Controls.Add(this.ultraLabel5);
            this.grbPanels.Controls.Add(this.cmbPanelHeight);
            this.grbPanels.Controls.Add(this.ultraLabel6);
            this.grbPanels.Controls.Add(this.cmbPanelBlock);
            ApplyHelpAndToolTip(resources, this.grbPanels, "grbPanels");
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            ApplyHelpAndToolTip(resources, this.ultraLabel4, "ultraLabel4");
            // 
            // cmbPanelOffset
            // 
            resources.ApplyResources(this.cmbPanelOffset, "cmbPanelOffset");
            this.cmbPanelOffset.DropDownListWidth = -1;
            this.cmbPanelOffset.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbPanelOffset, "cmbPanelOffset");
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            ApplyHelpAndToolTip(resources, this.ultraLabel5, "ultraLabel5");
            // 
            // cmbPanelHeight
            // 
            resources.ApplyResources(this.cmbPanelHeight, "cmbPanelHeight");
            this.cmbPanelHeight.DropDownListWidth = -1;
            this.cmbPanelHeight.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbPanelHeight, "cmbPanelHeight");
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            ApplyHelpAndToolTip(resources, this.ultraLabel6, "ultraLabel6");
            // 
            // cmbPanelBlock
            // 
            resources.ApplyResources(this.cmbPanelBlock, "cmbPanelBlock");
            this.cmbPanelBlock.DropDownListWidth = -1;
            this.cmbPanelBlock.DropDownStyle = DropDownStyle.DropDownList;
            ApplyHelpAndToolTip(resources, this.cmbPanelBlock, "cmbPanelBlock");
            this.cmbPanelBlock.SelectionChanged += new EventHandler(this.cmbChildBlock_SelectionChanged);
            // 
            // lblDefaultLayerHeightUnit
            // 
            resources.ApplyResources(this.lblDefaultLayerHeightUnit, "lblDefaultLayerHeightUnit");
            ApplyHelpAndToolTip(resources, this.lblDefaultLayerHeightUnit, "lblDefaultLayerHeightUnit");
            // 
            // lblDefaultLayerHeight
            // 
            resources.ApplyResources(this.lblDefaultLayerHeight, "lblDefaultLayerHeight");
            ApplyHelpAndToolTip(resources, this.lblDefaultLayerHeight, "lblDefaultLayerHeight");
            // 
            // numDefaultLayerHeight
            // 
            resources.ApplyResources(this.numDefaultLayerHeight, "numDefaultLayerHeight");
            ApplyHelpAndToolTip(resources, this.numDefaultLayerHeight, "numDefaultLayerHeight");
            this.numDefaultLayerHeight.PromptChar = ' ';
            // 
            // uneGridLength
            // 
            resources.ApplyResources(this.uneGridLength, "uneGridLength");
            this.uneGridLength.MaskInput = "-nnnn.n";
            this.uneGridLength.MaxValue = 1000d;
            this.uneGridLength.MinValue = 0.1;
            this.uneGridLength.NumericType = NumericType.Double;
            this.uneGridLength.PromptChar = ' ';
            this.uneGridLength.TabNavigation = MaskedEditTabNavigation.NextControl;
            ApplyHelpAndToolTip(resources, this.uneGridLength, "uneGridLength");
            this.uneGridLength.Value = 10d;
            // 
            // lblGridSize
            // 
            resources.ApplyResources(this.lblGridSize, "lblGridSize");
            ApplyHelpAndToolTip(resources, this.lblGridSize, "lblGridSize");
            // 
            // lblGridLengthUnit
            // 
            resources.ApplyResources(this.lblGridLengthUnit, "lblGridLengthUnit");
            ApplyHelpAndToolTip(resources, this.lblGridLengthUnit, "lblGridLengthUnit");
            // 
            // toolTipper
            // 
            this.toolTipper.IsBalloon = true;
            this.toolTipper.ShowAlways = true;
            // 
            // UctrlWizardStep2Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uneGridLength);
            this.Controls.Add(this.lblGridSize);
            this.Controls.Add(this.lblGridLengthUnit);
            this.Controls.Add(this.lblDefaultLayerHeightUnit);
            this.Controls.Add(this.lblDefaultLayerHeight);
            this.Controls.Add(this.numDefaultLayerHeight);
            this.Controls.Add(this.grbPanels);
            this.Controls.Add(this.chkImportChildren);
            this.Controls.Add(this.grbWindows);
            this.Controls.Add(this.chkImportRoomnames);
            this.Controls.Add(this.grbDoor);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "UctrlWizardStep2Settings";
            this.helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            this.toolTipper.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((ISupportInitialize)this.chkImportChildren).EndInit();
            ((ISupportInitialize)this.cmbWindowHeight).EndInit();
            ((ISupportInitialize)this.grbWindows).EndInit();
            this.grbWindows.ResumeLayout(false);
            this.grbWindows.PerformLayout();
            ((ISupportInitialize)this.cmbWindowOffset).EndInit();
            ((ISupportInitialize)this.cmbWindowBlock).EndInit();
            ((ISupportInitialize)this.chkImportRoomnames).EndInit();
            ((ISupportInitialize)this.grbDoor).EndInit();
            this.grbDoor.ResumeLayout(false);
            this.grbDoor.PerformLayout();
            ((ISupportInitialize)this.cmbDoorOffset).EndInit();
            ((ISupportInitialize)this.cmbDoorHeight).EndInit();
            ((ISupportInitialize)this.cmbDoorBlock).EndInit();
            ((ISupportInitialize)this.grbPanels).EndInit();
            this.grbPanels.ResumeLayout(false);
            this.grbPanels.PerformLayout();
            ((ISupportInitialize)this.cmbPanelOffset).EndInit();
            ((ISupportInitialize)this.cmbPanelHeight).EndInit();
            ((ISupportInitialize)this.cmbPanelBlock).EndInit();
            ((ISupportInitialize)this.numDefaultLayerHeight).EndInit();
            ((ISupportInitialize)this.uneGridLength).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
