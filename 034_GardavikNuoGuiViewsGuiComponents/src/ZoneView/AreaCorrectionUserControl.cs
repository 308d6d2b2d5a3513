/*
 * Shows a zone's floor-area figures from an EpgZoneData binding source, lets the user enter their
 * own usage area, and displays the gap between the calculated and entered areas. SetBindings ties
 * each editor to its model property. UpdateControls decides which rows are visible and what
 * colours they use, then recomputes the gap. The gap is also recomputed each time the entered-area
 * editor changes.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ZoneView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
    public partial class AreaCorrectionUserControl : BaseView, IAreaCorrectionView
    {
        public AreaCorrectionUserControl(ComponentInputModeType inputMode, BindingSource bindingSource)
            : base(inputMode, bindingSource)
        {
            // The controls are built before the presenter is created, so they already exist when
            // the presenter receives this view.
            InitializeComponent();
            Presenter = new AreaCorrectionViewPresenter(this);
        }

        private void UneAreaSpecifiedOnValueChanged(object sender, EventArgs e)
        {
            // Runs on every change to the entered-area editor, so the displayed correction follows
            // edits without waiting for UpdateControls.
            SetDeltaCorrection();
        }

        protected sealed override void SetBindings()
        {
            // Each binding formats its value and writes back to the source on every property
            // change, not only on validation.
            uneCalculatedAreaCentreToCentre.DataBindings.Add("Value", ViewBindingSource, "ExternalFloorArea", true, DataSourceUpdateMode.OnPropertyChanged);
            uneAreaEnvelopeWall.DataBindings.Add("Value", ViewBindingSource, "FloorAreaOfEnvelopeParts", true, DataSourceUpdateMode.OnPropertyChanged);
            uneAreaInsideWall.DataBindings.Add("Value", ViewBindingSource, "FloorAreaOfInternalParts", true, DataSourceUpdateMode.OnPropertyChanged);
            uneAreaVentilation.DataBindings.Add("Value", ViewBindingSource, "FloorAreaBelowMinVentilationHeight", true, DataSourceUpdateMode.OnPropertyChanged);
            uneCalculatedArea.DataBindings.Add("Value", ViewBindingSource, "ZoneUsageArea", true, DataSourceUpdateMode.OnPropertyChanged);
            chkAreaSpecified.DataBindings.Add("Checked", ViewBindingSource, "HasUserDefinedUsageArea", true, DataSourceUpdateMode.OnPropertyChanged);
            uneAreaSpecified.DataBindings.Add("Value", ViewBindingSource, "UsageArea", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void UpdateControls()
        {
            if (ViewBindingSource.Current != null)
            {
                // The cast assumes the current item is an EpgZoneData; any other type throws
                // InvalidCastException.
                var current = (EpgZoneData)ViewBindingSource.Current;

                CalculationModuleType licensedAndUsedAndHighlightedModules = Presenter.LicensedAndUsedAndHighlightedNativeModules;
                CalculationModuleType licensedAndUsedModules = Presenter.LicensedAndUsedNativeModules;

                // A single visibility check on UsageArea governs both the correction row and the
                // entered-area editor with its unit, but the checkbox stays visible.
                var areaNominalVisible = IsVisible(current, "UsageArea", licensedAndUsedModules);
                lblAreaCorrection.Visible = areaNominalVisible;
                lblAreaCorrectionMinPlus.Visible = areaNominalVisible;
                uneAreaCorrectionDelta.Visible = areaNominalVisible;
                lblAreaCorrectionUnit.Visible = areaNominalVisible;
                pnlUnderlineUnder.Visible = areaNominalVisible;

                uneAreaSpecified.Visible = areaNominalVisible;
                lblAreaSpecifiedUnit.Visible = areaNominalVisible;
                // Visibility uses the licensed-and-used module set, while text colours use the
                // licensed, used and highlighted set.
                chkAreaSpecified.Appearance.ForeColor = TextColor(current, "HasUserDefinedUsageArea", licensedAndUsedAndHighlightedModules);
                lblAreaSpecifiedUnit.Appearance.ForeColor = TextColor(current, "UsageArea", licensedAndUsedAndHighlightedModules);

                // Turning AutoSize off and back on makes the table re-measure after rows are shown
                // or hidden.
                tblAreaCorrection.AutoSize = false;
                tblAreaCorrection.AutoSize = true;

                SetDeltaCorrection();
            }
        }

        private void SetDeltaCorrection()
        {
            // Both values are rounded to one decimal, matching the editors' nnnnnnn.n masks,
            // before they are subtracted.
            Double nominal = Math.Round(Convert.ToDouble(uneCalculatedArea.Value), 1);
            Double user = Math.Round(Convert.ToDouble(uneAreaSpecified.Value), 1);
            Double correction = nominal - user;
            // The editor shows only the size of the gap, and the label gives its sign. For
            // example, calculated 120.0 and entered 125.5 give -5.5, so the editor shows 5.5 and
            // the label shows "+". Calculated 100.0 and entered 98.0 show 2.0 with "-". Gaps
            // within ±0.01 leave the label empty.
            uneAreaCorrectionDelta.Value = Math.Abs(correction);
            lblAreaCorrectionMinPlus.Text = (correction < -0.01) ? "+" : ((correction > 0.01) ? "-" : string.Empty);
        }
    }
}
