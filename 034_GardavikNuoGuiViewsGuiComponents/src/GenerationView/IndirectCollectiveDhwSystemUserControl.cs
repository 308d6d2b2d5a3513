/*
 * Shows and edits one indirect collective hot-water system as a WinForms view over a shared
 * BindingSource. The constructor builds the controls and then a presenter that receives this view.
 * SetBindings wires the flat-rate checkbox and the system insulation combo two-way, writing to the
 * source on every property change. UpdateControls reads the current item and the presenter's
 * module lists to set those two rows' visibility and text colour, and hides all the other rows
 * whatever the model holds.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class IndirectCollectiveDhwSystemUserControl : BaseView, IIndirectCollectiveDhwSystemView
    {
        public IndirectCollectiveDhwSystemUserControl(ComponentInputModeType viewInputMode, BindingSource bindingSource)
            : base(viewInputMode, bindingSource)
        {
            InitializeComponent();
            this.Presenter = new IndirectCollectiveDhwSystemPresenter(this);
        }

        #region Method overriding

        protected sealed override void SetBindings()
        {
            // Items are filled before Value is bound, so the bound enum value has an item to
            // select.
            ControlsHelper.BindLocalizedEnum(cmbSystemInsulationThickness, typeof(DistributionDhwInsulationThickness));
            this.chkEfficiencyBasedOnFlateRate.DataBindings.Add("Checked", this.ViewBindingSource, "EfficiencyBasedOnFlatRate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.cmbSystemInsulationThickness.DataBindings.Add("Value", this.ViewBindingSource, "SystemInsulationThickness", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void UpdateControls()
        {
            // Paired with ResumeLayout at the end, so the many visibility changes below lead to a
            // single layout pass.
            this.SuspendLayout();
            // The cast throws if Current holds another type; a null Current is passed on as null
            // to IsVisible and TextColor.
            var collectiveDhw = (IndirectCollectiveDhwSystem)this.ViewBindingSource.Current;
            var visibleModules = this.Presenter.UsedAndLicensedModules;
            var textColorModules = this.Presenter.HighlightedAndLicensedModules;

            // Disabled even when visible, so the checkbox only displays the bound value.
            this.chkEfficiencyBasedOnFlateRate.Enabled = false;
            this.chkEfficiencyBasedOnFlateRate.Visible = this.IsVisible(collectiveDhw, "EfficiencyBasedOnFlatRate", visibleModules);
            this.chkEfficiencyBasedOnFlateRate.Appearance.ForeColor = this.TextColor(collectiveDhw, "EfficiencyBasedOnFlatRate", textColorModules);

            this.lblSystemInsulationThickness.Visible =
                this.cmbSystemInsulationThickness.Visible = this.IsVisible(collectiveDhw, "SystemInsulationThickness", visibleModules);
            this.lblSystemInsulationThickness.Appearance.ForeColor = this.TextColor(collectiveDhw, "SystemInsulationThickness", textColorModules);

            // These rows are hidden on every call, so only the checkbox and system insulation rows
            // can appear.
            this.lblOuterSurface.Visible =
                this.uneOuterSurface.Visible =
                this.lblOuterSurfaceUnit.Visible = false;
            this.lblVolume.Visible =
                this.uneVolume.Visible =
                this.lblVolumeUnit.Visible = false;
            this.lblLossFactor.Visible =
                this.uneLossFactor.Visible =
                 this.lblLossFactorUnit.Visible = false;
            this.lblDiameter.Visible =
                 this.cmbDiameter.Visible = false;
            this.lblIsolationThicknes.Visible =
                this.cmbIsolationThicknes.Visible = false;

            // Turning AutoSize off and on makes the table size itself again after rows were
            // hidden.
            this.tblIndirectCollectiveDhwSystemUserControl.AutoSize = false;
            this.tblIndirectCollectiveDhwSystemUserControl.AutoSize = true;
            this.ResumeLayout();
        }

        #endregion
    }
}
