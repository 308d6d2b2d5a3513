/*
 * A wizard page where the user picks how the project geometry will be entered, from a five-item
 * option set whose values are string keys. GeometryInputToKey and KeyToGeometryInput translate
 * between those keys and the GeometryInput enum held in the shared NewProjectData. LoadData writes
 * the stored choice into the option set under PreventPropertiesSet. After that, each ValueChanged
 * event converts the selected key back and stores it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.NewProject.WizardPages
{
    public class UctrlWizardStep4Geometry : UctrlWizardStepBase
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private UltraLabel ultraLabel1;
        private UltraOptionSet uosGeometryInput;
        private UltraLabel lblInfo;
        private HelpProvider helpProvider1;

        #endregion

        #region Private Properties

        private NewProjectData NewProjectData
        {
            get { return (NewProjectData)WizardDataObject; }
        }

        #endregion

        #region Constructor

        public UctrlWizardStep4Geometry()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void UpdateControls()
        {
            UpdateFormOk();
        }

        private void UpdateFormOk()
        {
            // Any selected option counts, including the first item, whose key maps to
            // GeometryInput.None; only a null value leaves the page not ok.
            FormOk = (uosGeometryInput.Value != null);
        }

        private void SetNewProjectProperties()
        {
            // LoadData holds this flag while setting Value in code, so the raised ValueChanged
            // does not write the same choice back.
            if (PreventPropertiesSet)
                return;

            // Example: selecting the second option gives the key "House wizard", which maps to
            // GeometryInput.HouseWizard.
            NewProjectData.GeometryInput = KeyToGeometryInput(uosGeometryInput.Value.ToString());
            UpdateControls();
        }

        private void UosGeometryInputValueChanged(object sender, EventArgs e)
        {
            SetNewProjectProperties();
        }

        /// <summary>
        /// Shared by both mapping methods and by the fifth option in InitializeComponent, so those
        /// three stay in step; the other keys are repeated literals that must be changed in all
        /// three places together.
        /// </summary>
        const string BimImportKey = "BIM_import";

        /// <summary>
        /// Each case must return a key that the option set offers and that KeyToGeometryInput maps
        /// back to the same value; an unlisted enum value throws ArgumentOutOfRangeException.
        /// </summary>
        private string GeometryInputToKey(GeometryInput geometryInput)
        {
            switch (geometryInput)
            {
                case GeometryInput.None:
                    return "";
                case GeometryInput.HouseWizard:
                    return "House wizard";
                case GeometryInput.UtilityWizard:
                    return "Utility wizard";
                case GeometryInput.AutoCADImport:
                    return "AutoCAD import";
                case GeometryInput.IFCImport:
                    return BimImportKey;
                default:
                    throw new ArgumentOutOfRangeException("geometryInput");
            }
        }

        /// <summary>
        /// Inverse of GeometryInputToKey; any key not listed, such as an option value added in the
        /// designer without a matching case, throws ArgumentOutOfRangeException from the change
        /// handler.
        /// </summary>
        private GeometryInput KeyToGeometryInput(string key)
        {
            switch (key)
            {
                case "":
                    return GeometryInput.None;
                case "House wizard":
                    return GeometryInput.HouseWizard;
                case "Utility wizard":
                    return GeometryInput.UtilityWizard;
                case "AutoCAD import":
                    return GeometryInput.AutoCADImport;
                case BimImportKey:
                    return GeometryInput.IFCImport;
                default:
                    throw new ArgumentOutOfRangeException("key");
            }
        }

        #endregion

        #region Public Properties

        public override bool ShowPreview
        {
            get { return false; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Empty because the change handler stores each choice in NewProjectData when it is made.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }

        public override void LoadData()
        {
            if (NewProjectData != null)
            {
                PreventPropertiesSet = true;

                uosGeometryInput.Value = GeometryInputToKey(NewProjectData.GeometryInput);

                PreventPropertiesSet = false;

                // Run after the guard is lifted so FormOk reflects the restored option.
                UpdateControls();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep4Geometry));
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            this.ultraLabel1 = new UltraLabel();
            this.uosGeometryInput = new UltraOptionSet();
            this.lblInfo = new UltraLabel();
            this.helpProvider1 = new HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.uosGeometryInput)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ultraLabel1
            // 
            this.helpProvider1.SetHelpKeyword(this.ultraLabel1, resources.GetString("ultraLabel1.HelpKeyword"));
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.helpProvider1.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // uosGeometryInput
            // 
            this.helpProvider1.SetHelpKeyword(this.uosGeometryInput, resources.GetString("uosGeometryInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosGeometryInput, ((HelpNavigator)(resources.GetObject("uosGeometryInput.HelpNavigator"))));
            valueListItem1.DataValue = "";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "House wizard";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Utility wizard";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "AutoCAD import";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = BimImportKey;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.uosGeometryInput.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.uosGeometryInput.ItemSpacingVertical = 6;
            resources.ApplyResources(this.uosGeometryInput, "uosGeometryInput");
            this.uosGeometryInput.Name = "uosGeometryInput";
            this.helpProvider1.SetShowHelp(this.uosGeometryInput, ((bool)(resources.GetObject("uosGeometryInput.ShowHelp"))));
            this.uosGeometryInput.ValueChanged += new EventHandler(this.UosGeometryInputValueChanged);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // UctrlWizardStep4Geometry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.uosGeometryInput);
            this.Controls.Add(this.ultraLabel1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep4Geometry";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.uosGeometryInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
