/*
 * A Windows Forms panel that shows and edits one storage tank setting: a drop-down for the system
 * insulation thickness, inside a collapsible group box. The caller passes in a BindingSource whose
 * current item is a StorageTankBiomass, then calls EndInitView once. That call builds the binding,
 * visibility and highlight tables, then applies them. UpdateAll shows the group box and its
 * controls only when the current item exists and has a biomass storage tank; otherwise it hides
 * the group box.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    /// <summary>
    /// Storage tank biomass UserControl
    /// </summary>
    public class StorageTankBiomassUserControl : BindingUserControl, IStorageTankBiomassView
    {
        #region Binding fields

        /// <summary>
        /// Binds the storage tank biomass properties
        /// </summary>
        private readonly BindingSource _bsStorageTankBiomass;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageTankBiomassUserControl" /> class.
        /// </summary>
        public StorageTankBiomassUserControl(BindingSource bsStorageTankBiomass, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            InitializeComponent();

            // This is stored before any Compose method runs, because every table they build is
            // keyed by this binding source.
            _bsStorageTankBiomass = bsStorageTankBiomass;

            // In the designer the combo is not filled and no presenter is created, so the control
            // can be drawn without domain data.
            if (!OperationInfoBase.IsInDesignMode)
            {
                FillComboBoxes();

                // The presenter receives this control as its view and is created only after the
                // combo already holds its items.
                Presenter = new StorageTankBiomassPresenter(this);
            }
        }

        public void EndInitView()
        {
            // The Compose calls only fill the container tables. They must come before the Perform
            // calls below, which read those tables.
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            // Binding, the visibility update and highlighting all run inside one suspended layout
            // pass, so the controls are laid out once at the end.
            OverallSuspendLayout();
            PerformBindingControlContainer();
            UpdateAll();
            PerformHighlightComponentControlContainer();
            OverallResumeLayout();
        }

        /// <summary>
        /// Set binding controls to bind to data source
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // Only one binding exists: the combo's value is tied to the SystemInsulationThickness
            // property of the current item.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsStorageTankBiomass, new List<BindingControlSet> { new BindingControlSet(cmbSystemInsulationThickness, PropertyNameValue, "SystemInsulationThickness") }
                }
            };
        }

        /// <summary>
        ///     Set visible controls to display Component data using source and property name.
        ///     When the control visibility is related to that value
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // The label and the combo are shown or hidden together, based on the
            // SystemInsulationThickness entry.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsStorageTankBiomass,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SystemInsulationThickness", new List<Control> { lblSystemInsulationThickness, cmbSystemInsulationThickness })
                    }
                }
            };
        }

        /// <summary>
        ///     Set visible controls to display GroupBoxComponent data using source and property name.
        ///     When the control visibility is related to that value
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // This group box is the only one whose visibility the base class manages for this
            // view.
            VisibilityGroupBoxControlContainer = new List<Control> { egbStorageTankBiomassDhw };
        }

        /// <summary>
        ///     Set highlight controls to display Highlight data by the control's tab name.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // Only the label is highlighted, not the combo.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsStorageTankBiomass,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SystemInsulationThickness", new List<Control> { lblSystemInsulationThickness })
                    }
                }
            };
        }

        /// <summary>
        /// Update all bind controls
        /// </summary>
        public override void UpdateAll()
        {
            // A direct cast, so the current item must be a StorageTankBiomass or null.
            StorageTankBiomass storageTankBiomass = (StorageTankBiomass)_bsStorageTankBiomass.Current;

            // If there is no current item, or the item has no biomass storage tank, the whole
            // group box is hidden. The per-control visibility rules are skipped in that case.
            if ((DomainObject)storageTankBiomass != null && storageTankBiomass.HasStorageTankBiomass)
            {
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
            {
                egbStorageTankBiomassDhw.Visible = false;
            }
        }

        /// <summary>
        /// Fills the combo boxes.
        /// </summary>
        private void FillComboBoxes()
        {
            // The drop-down list takes its choices from the DistributionDhwInsulationThickness
            // enum type. Because its style is DropDownList, the user can pick only those values.
            ControlsHelper.BindLocalizedEnum(cmbSystemInsulationThickness, typeof(DistributionDhwInsulationThickness));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The base class is always called so that it can release its own resources, whether or
            // not this container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StorageTankBiomassUserControl));
            helpProvider1 = new HelpProvider();
            egbStorageTankBiomassDhw = new UltraExpandableGroupBox();
            egbpStorageTankBiomassDhw = new UltraExpandableGroupBoxPanel();
            tblIndirectCollectiveDhwSystemUserControl = new TableLayoutPanelExtended();
            lblSystemInsulationThickness = new UltraLabel();
            cmbSystemInsulationThickness = new UltraComboEditor();
            ((ISupportInitialize)(egbStorageTankBiomassDhw)).BeginInit();
            egbStorageTankBiomassDhw.SuspendLayout();
            egbpStorageTankBiomassDhw.SuspendLayout();
            tblIndirectCollectiveDhwSystemUserControl.SuspendLayout();
            ((ISupportInitialize)(cmbSystemInsulationThickness)).BeginInit();
            SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // egbStorageTankBiomassDhw
            // 
            resources.ApplyResources(egbStorageTankBiomassDhw, "egbStorageTankBiomassDhw");
            egbStorageTankBiomassDhw.Controls.Add(egbpStorageTankBiomassDhw);
            egbStorageTankBiomassDhw.ExpandedSize = new Size(525, 53);
            egbStorageTankBiomassDhw.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansionAndActivateGroupBox;
            helpProvider1.SetHelpKeyword(egbStorageTankBiomassDhw, resources.GetString("egbStorageTankBiomassDhw.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbStorageTankBiomassDhw, (HelpNavigator)(resources.GetObject("egbStorageTankBiomassDhw.HelpNavigator")));
            helpProvider1.SetHelpString(egbStorageTankBiomassDhw, resources.GetString("egbStorageTankBiomassDhw.HelpString"));
            egbStorageTankBiomassDhw.Name = "egbStorageTankBiomassDhw";
            egbStorageTankBiomassDhw.ShowFocus = false;
            helpProvider1.SetShowHelp(egbStorageTankBiomassDhw, ((bool)(resources.GetObject("egbStorageTankBiomassDhw.ShowHelp"))));
            egbStorageTankBiomassDhw.TabStop = false;
            // 
            // egbpStorageTankBiomassDhw
            // 
            resources.ApplyResources(egbpStorageTankBiomassDhw, "egbpStorageTankBiomassDhw");
            egbpStorageTankBiomassDhw.Controls.Add(tblIndirectCollectiveDhwSystemUserControl);
            helpProvider1.SetHelpKeyword(egbpStorageTankBiomassDhw, resources.GetString("egbpStorageTankBiomassDhw.HelpKeyword"));
            helpProvider1.SetHelpNavigator(egbpStorageTankBiomassDhw, (HelpNavigator)(resources.GetObject("egbpStorageTankBiomassDhw.HelpNavigator")));
            helpProvider1.SetHelpString(egbpStorageTankBiomassDhw, resources.GetString("egbpStorageTankBiomassDhw.HelpString"));
            egbpStorageTankBiomassDhw.Name = "egbpStorageTankBiomassDhw";
            helpProvider1.SetShowHelp(egbpStorageTankBiomassDhw, ((bool)(resources.GetObject("egbpStorageTankBiomassDhw.ShowHelp"))));
            // 
            // tblIndirectCollectiveDhwSystemUserControl
            // 
            resources.ApplyResources(tblIndirectCollectiveDhwSystemUserControl, "tblIndirectCollectiveDhwSystemUserControl");
            tblIndirectCollectiveDhwSystemUserControl.BackColor = Color.Transparent;
            tblIndirectCollectiveDhwSystemUserControl.Controls.Add(lblSystemInsulationThickness, 0, 0);
            tblIndirectCollectiveDhwSystemUserControl.Controls.Add(cmbSystemInsulationThickness, 1, 0);
            helpProvider1.SetHelpKeyword(tblIndirectCollectiveDhwSystemUserControl, resources.GetString("tblIndirectCollectiveDhwSystemUserControl.HelpKeyword"));
            helpProvider1.SetHelpNavigator(tblIndirectCollectiveDhwSystemUserControl, (HelpNavigator)(resources.GetObject("tblIndirectCollectiveDhwSystemUserControl.HelpNavigator")));
            helpProvider1.SetHelpString(tblIndirectCollectiveDhwSystemUserControl, resources.GetString("tblIndirectCollectiveDhwSystemUserControl.HelpString"));
            tblIndirectCollectiveDhwSystemUserControl.Name = "tblIndirectCollectiveDhwSystemUserControl";
            helpProvider1.SetShowHelp(tblIndirectCollectiveDhwSystemUserControl, ((bool)(resources.GetObject("tblIndirectCollectiveDhwSystemUserControl.ShowHelp"))));
            // 
            // lblSystemInsulationThickness
            // 
            resources.ApplyResources(lblSystemInsulationThickness, "lblSystemInsulationThickness");
            helpProvider1.SetHelpKeyword(lblSystemInsulationThickness, resources.GetString("lblSystemInsulationThickness.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblSystemInsulationThickness, (HelpNavigator)(resources.GetObject("lblSystemInsulationThickness.HelpNavigator")));
            helpProvider1.SetHelpString(lblSystemInsulationThickness, resources.GetString("lblSystemInsulationThickness.HelpString"));
            lblSystemInsulationThickness.Name = "lblSystemInsulationThickness";
            helpProvider1.SetShowHelp(lblSystemInsulationThickness, ((bool)(resources.GetObject("lblSystemInsulationThickness.ShowHelp"))));
            // 
            // cmbSystemInsulationThickness
            // 
            resources.ApplyResources(cmbSystemInsulationThickness, "cmbSystemInsulationThickness");
            tblIndirectCollectiveDhwSystemUserControl.SetColumnSpan(cmbSystemInsulationThickness, 2);
            cmbSystemInsulationThickness.DropDownListWidth = -1;
            cmbSystemInsulationThickness.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbSystemInsulationThickness, resources.GetString("cmbSystemInsulationThickness.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbSystemInsulationThickness, (HelpNavigator)(resources.GetObject("cmbSystemInsulationThickness.HelpNavigator")));
            helpProvider1.SetHelpString(cmbSystemInsulationThickness, resources.GetString("cmbSystemInsulationThickness.HelpString"));
            cmbSystemInsulationThickness.Name = "cmbSystemInsulationThickness";
            helpProvider1.SetShowHelp(cmbSystemInsulationThickness, ((bool)(resources.GetObject("cmbSystemInsulationThickness.ShowHelp"))));
            // 
            // StorageTankBiomassUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(egbStorageTankBiomassDhw);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)(resources.GetObject("$this.HelpNavigator")));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            Name = "StorageTankBiomassUserControl2";
            helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((ISupportInitialize)(egbStorageTankBiomassDhw)).EndInit();
            egbStorageTankBiomassDhw.ResumeLayout(false);
            egbStorageTankBiomassDhw.PerformLayout();
            egbpStorageTankBiomassDhw.ResumeLayout(false);
            egbpStorageTankBiomassDhw.PerformLayout();
            tblIndirectCollectiveDhwSystemUserControl.ResumeLayout(false);
            tblIndirectCollectiveDhwSystemUserControl.PerformLayout();
            ((ISupportInitialize)(cmbSystemInsulationThickness)).EndInit();
            ResumeLayout(false);
        }

        private HelpProvider helpProvider1;
        private IContainer components;
        private UltraExpandableGroupBox egbStorageTankBiomassDhw;
        private UltraExpandableGroupBoxPanel egbpStorageTankBiomassDhw;
        private TableLayoutPanelExtended tblIndirectCollectiveDhwSystemUserControl;
        private UltraLabel lblSystemInsulationThickness;
        /// <summary>
        /// Filled by FillComboBoxes and bound through ComposeBindingControlContainer.
        /// </summary>
        private UltraComboEditor cmbSystemInsulationThickness;
    }
}
