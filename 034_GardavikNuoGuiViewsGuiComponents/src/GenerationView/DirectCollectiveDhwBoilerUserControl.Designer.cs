namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.Library.InheritedControls;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

    /// <summary>
    /// Direct collective DHW boiler user control.
    /// </summary>
    public class DirectCollectiveDhwBoilerUserControl : BindingUserControl, IDirectCollectiveDhwBoilerView
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectCollectiveDhwBoilerUserControl"/> class.
        /// </summary>
        /// <param name="bsDirectCollectiveDhwBoiler">Binding source.</param>
        /// <param name="componentInputModeType">Component input mode type.</param>
        public DirectCollectiveDhwBoilerUserControl(BindingSource bsDirectCollectiveDhwBoiler, 
                                                    ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            InitializeComponent();
            this._bsDirectCollectiveDhwBoiler = bsDirectCollectiveDhwBoiler;
            if (!Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                Presenter = new DirectCollectiveDhwBoilerPresenter(this);
            }
        }
        #endregion

        /// <summary>
        /// End initialize view.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();
            OverallSuspendLayout();
            PerformBindingControlContainer();

            // Refresh to data changed in binding information.
            UpdateAll();

            PerformHighlightComponentControlContainer();
            OverallResumeLayout();
        }

        /// <summary>
        /// Compose binding control container.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
                                       {
                                           {
                                               this._bsDirectCollectiveDhwBoiler,
                                               new List<BindingControlSet>
                                                   {
                                                       new BindingControlSet(
                                                           this.uneVolume, PropertyNameValue, "StorageTankVolume")
                                                   }
                                           }
                                       };
        }

        /// <summary>
        /// Compose visibility component control container.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                   {
                                                       {
                                                           _bsDirectCollectiveDhwBoiler,
                                                           new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet(
                                                                   "StorageTankVolume",
                                                                   new List<Control>
                                                                       {
                                                                           this.lblVolume,
                                                                           this.uneVolume,
                                                                           this.lblVolumeUnit
                                                                       })
                                                               }
                                                           }
                                                   };
        }

        /// <summary>
        /// Compose visibility group box control container.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
                                                   {
                                                       this.egbDirectCollectiveDhw
                                                   };
        }

        /// <summary>
        /// Compose highlight component control container.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                   {
                                                       {
                                                           this._bsDirectCollectiveDhwBoiler,
                                                           new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet(
                                                                   "StorageTankVolume",
                                                                   new List<Control>
                                                                       {
                                                                           this.lblVolume,
                                                                           this.lblVolumeUnit
                                                                       })
                                                               }
                                                           }
                                                   };
        }

        #region Override Methods
        /// <summary>
        /// Update all.
        /// </summary>
        public override void UpdateAll()
        {
            DhwGasBoilerCollectiveDirectData directCollectiveDhwBoiler =
                (DhwGasBoilerCollectiveDirectData)this._bsDirectCollectiveDhwBoiler.Current;
            if (directCollectiveDhwBoiler != null && ((DomesticHotWaterGeneratorData)directCollectiveDhwBoiler.GeneratorData).HasDirectCollectiveDhwBoiler)
            {
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
            {
                this.egbDirectCollectiveDhw.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">If true, release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectCollectiveDhwBoilerUserControl));
            this.tblDhwBoilerCollectiveDirectUserControl = new TableLayoutPanelExtended();
            this.lblVolume = new UltraLabel();
            this.uneVolume = new SelectOnTabNumericEditor();
            this.lblVolumeUnit = new UltraLabel();
            this.helpProvider1 = new HelpProvider();
            this.egbDirectCollectiveDhw = new UltraExpandableGroupBox();
            this.egbpDirectCollectiveDhw = new UltraExpandableGroupBoxPanel();
            this.tblDhwBoilerCollectiveDirectUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDirectCollectiveDhw)).BeginInit();
            this.egbDirectCollectiveDhw.SuspendLayout();
            this.egbpDirectCollectiveDhw.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblDhwBoilerCollectiveDirectUserControl
            // 
            resources.ApplyResources(this.tblDhwBoilerCollectiveDirectUserControl, "tblDhwBoilerCollectiveDirectUserControl");
            this.tblDhwBoilerCollectiveDirectUserControl.BackColor = System.Drawing.Color.Transparent;
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.lblVolume, 0, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.uneVolume, 1, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Controls.Add(this.lblVolumeUnit, 2, 0);
            this.tblDhwBoilerCollectiveDirectUserControl.Name = "tblDhwBoilerCollectiveDirectUserControl";
            this.helpProvider1.SetShowHelp(this.tblDhwBoilerCollectiveDirectUserControl, ((bool)(resources.GetObject("tblDhwBoilerCollectiveDirectUserControl.ShowHelp"))));
            // 
            // lblVolume
            // 
            resources.ApplyResources(this.lblVolume, "lblVolume");
            this.lblVolume.Name = "lblVolume";
            this.helpProvider1.SetShowHelp(this.lblVolume, ((bool)(resources.GetObject("lblVolume.ShowHelp"))));
            // 
            // uneVolume
            // 
            this.helpProvider1.SetHelpKeyword(this.uneVolume, resources.GetString("uneVolume.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneVolume, ((HelpNavigator)(resources.GetObject("uneVolume.HelpNavigator"))));
            resources.ApplyResources(this.uneVolume, "uneVolume");
            this.uneVolume.MaskInput = "nnnn";
            this.uneVolume.MaxValue = 9999;
            this.uneVolume.MinValue = 0;
            this.uneVolume.Name = "uneVolume";
            this.uneVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneVolume.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneVolume, ((bool)(resources.GetObject("uneVolume.ShowHelp"))));
            // 
            // lblVolumeUnit
            // 
            resources.ApplyResources(this.lblVolumeUnit, "lblVolumeUnit");
            this.lblVolumeUnit.Name = "lblVolumeUnit";
            this.helpProvider1.SetShowHelp(this.lblVolumeUnit, ((bool)(resources.GetObject("lblVolumeUnit.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // egbDirectCollectiveDhw
            // 
            this.egbDirectCollectiveDhw.Controls.Add(this.egbpDirectCollectiveDhw);
            this.egbDirectCollectiveDhw.ExpandedSize = new System.Drawing.Size(525, 60);
            this.egbDirectCollectiveDhw.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbDirectCollectiveDhw, "egbDirectCollectiveDhw");
            this.egbDirectCollectiveDhw.Name = "egbDirectCollectiveDhw";
            this.egbDirectCollectiveDhw.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDirectCollectiveDhw, ((bool)(resources.GetObject("egbDirectCollectiveDhw.ShowHelp"))));
            this.egbDirectCollectiveDhw.TabStop = false;
            // 
            // egbpDirectCollectiveDhw
            // 
            resources.ApplyResources(this.egbpDirectCollectiveDhw, "egbpDirectCollectiveDhw");
            this.egbpDirectCollectiveDhw.Controls.Add(this.tblDhwBoilerCollectiveDirectUserControl);
            this.egbpDirectCollectiveDhw.Name = "egbpDirectCollectiveDhw";
            this.helpProvider1.SetShowHelp(this.egbpDirectCollectiveDhw, ((bool)(resources.GetObject("egbpDirectCollectiveDhw.ShowHelp"))));
            // 
            // DirectCollectiveDhwBoilerUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.egbDirectCollectiveDhw);
            this.Name = "DirectCollectiveDhwBoilerUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblDhwBoilerCollectiveDirectUserControl.ResumeLayout(false);
            this.tblDhwBoilerCollectiveDirectUserControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDirectCollectiveDhw)).EndInit();
            this.egbDirectCollectiveDhw.ResumeLayout(false);
            this.egbDirectCollectiveDhw.PerformLayout();
            this.egbpDirectCollectiveDhw.ResumeLayout(false);
            this.egbpDirectCollectiveDhw.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Private Variable
        
        /// <summary>
        /// Direct collective DHW binding source.
        /// </summary>
        private readonly BindingSource _bsDirectCollectiveDhwBoiler;

        /// <summary>
        /// Contains the components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Collective direct DHW table layout panel.
        /// </summary>
        private TableLayoutPanelExtended tblDhwBoilerCollectiveDirectUserControl;

        /// <summary>
        /// Volume label.
        /// </summary>
        private UltraLabel lblVolume;

        /// <summary>
        /// Volume numeric editor.
        /// </summary>
        private SelectOnTabNumericEditor uneVolume;

        /// <summary>
        /// Volume unit label.
        /// </summary>
        private UltraLabel lblVolumeUnit;

        /// <summary>
        /// Help provider.
        /// </summary>
        private HelpProvider helpProvider1;

        /// <summary>
        /// Expandable Group Box.
        /// </summary>
        private UltraExpandableGroupBox egbDirectCollectiveDhw;

        /// <summary>
        /// Expandable Group Panel.
        /// </summary>
        private UltraExpandableGroupBoxPanel egbpDirectCollectiveDhw;
        #endregion
    }
}
