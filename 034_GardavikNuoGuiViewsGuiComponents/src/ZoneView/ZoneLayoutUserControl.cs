/*
 * Shows a zone's residential position as a bold heading, a label and a drop-down list bound to the
 * current EpgZoneData. The presenter is built with the heat loss calculation settings of the
 * project version that is current when the control is created. UpdateControls first sets
 * visibility and colour from the presenter's module sets. It then hides all three controls when
 * the heat loss calculation module is present and the chosen method is not Method2017.
 */
using System.Windows.Forms;
using Pluto = Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ZoneView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
    public class ZoneLayoutUserControl : BaseView, IZoneLayoutView
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid layout: the heading sits alone in row 0; the position label and the combo share row
        /// 1.
        /// </summary>
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblResidential;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraLabel lblResidential;
        private Infragistics.Win.Misc.UltraLabel lblPosition;
        /// <summary>
        /// The designer sets DropDownList style, so only values already in the list can be chosen.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPosition;

        public ZoneLayoutUserControl(ComponentInputModeType inputMode, BindingSource bindingSource) : base(inputMode, bindingSource)
        {
            InitializeComponent();
            // The project manager comes from the service locator, so one must be registered before
            // this control is built.
            NuoGui.DomainModel.Interfaces.IProjectManager projectManager =
                Gardavik.Elements.Common.ServiceLocator.Container.Resolve<NuoGui.DomainModel.Interfaces.IProjectManager>();
            base.Presenter = new ZoneLayoutPresenter(this, projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings);
        }

        protected sealed override void SetBindings()
        {
            // The enum items are loaded before the binding is added, so the bound Value has
            // entries to match.
            ControlsHelper.BindLocalizedEnum(cmbPosition, typeof(ResidentialPosition));
            cmbPosition.DataBindings.Add("Value", ViewBindingSource, "ResidentialPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Hides the base Presenter with a typed cast; the constructor always assigns a
        /// ZoneLayoutPresenter, so the cast holds.
        /// </summary>
        public new ZoneLayoutPresenter Presenter
        {
            get { return (ZoneLayoutPresenter)base.Presenter; }
        }

        public override void UpdateControls()
        {
            if (ViewBindingSource.Current != null)
            {
                EpgZoneData ez = (EpgZoneData) ViewBindingSource.Current;
                Pluto licencesAndInput = Presenter.LicensedAndUsedAndHighlightedNativeModules;
                Pluto emptiesAndLicenses = Presenter.LicensedAndUsedNativeModules;

                // The position label's colour uses the highlighted set, while visibility uses the
                // set without it.
                bool showResidentialPosition = IsVisible(ez, "ResidentialPosition", emptiesAndLicenses);
                lblResidential.Visible = showResidentialPosition;
                lblPosition.Visible = showResidentialPosition;
                lblPosition.Appearance.ForeColor = TextColor(ez, "ResidentialPosition", licencesAndInput);
                cmbPosition.Visible = showResidentialPosition;

                // Toggling AutoSize makes the panel resize to the controls that are now visible;
                // the method check below runs after this step.
                tblResidential.AutoSize = false;
                tblResidential.AutoSize = true;
                // Requires every bit of HeatLossCalculation in the set; for example, a set with
                // that flag and method Method2017 keeps the IsVisible result, but any other method
                // hides all three controls.
                bool useSimple = (emptiesAndLicenses & Pluto.HeatLossCalculation) == Pluto.HeatLossCalculation;
                if (useSimple)
                {
                    HeatLossCalculationMethod heatLossCalculatinMethod = Presenter.GetHeatLossCalculationMethod();
                    if (heatLossCalculatinMethod != HeatLossCalculationMethod.Method2017)
                    {
                        lblResidential.Visible = false;
                        lblPosition.Visible = false;
                        cmbPosition.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// The container is disposed only when disposing is true; base.Dispose always runs after
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneLayoutUserControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.tblResidential = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblPosition = new Infragistics.Win.Misc.UltraLabel();
            this.lblResidential = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPosition = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblResidential.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // tblResidential
            // 
            resources.ApplyResources(this.tblResidential, "tblResidential");
            this.tblResidential.Controls.Add(this.lblPosition, 0, 1);
            this.tblResidential.Controls.Add(this.lblResidential, 0, 0);
            this.tblResidential.Controls.Add(this.cmbPosition, 1, 1);
            this.tblResidential.Name = "tblResidential";
            this.helpProvider1.SetShowHelp(this.tblResidential, ((bool)(resources.GetObject("tblResidential.ShowHelp"))));
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            this.helpProvider1.SetShowHelp(this.lblPosition, ((bool)(resources.GetObject("lblPosition.ShowHelp"))));
            // 
            // lblResidential
            // 
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this.lblResidential.Appearance = appearance2;
            resources.ApplyResources(this.lblResidential, "lblResidential");
            this.lblResidential.Name = "lblResidential";
            this.helpProvider1.SetShowHelp(this.lblResidential, ((bool)(resources.GetObject("lblResidential.ShowHelp"))));
            // 
            // cmbPosition
            // 
            this.cmbPosition.DropDownListWidth = -1;
            this.cmbPosition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbPosition, resources.GetString("cmbPosition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPosition.HelpNavigator"))));
            resources.ApplyResources(this.cmbPosition, "cmbPosition");
            this.cmbPosition.Name = "cmbPosition";
            this.helpProvider1.SetShowHelp(this.cmbPosition, ((bool)(resources.GetObject("cmbPosition.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ZoneLayoutUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblResidential);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ZoneLayoutUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblResidential.ResumeLayout(false);
            this.tblResidential.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
