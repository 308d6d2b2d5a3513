/*
 * Refreshes the air handling unit view. UpdateControls reads the licensed calculation modules and
 * the current AhuData, then sets which fan and distribution-net controls show and what colour they
 * take. Binding-complete handlers re-read the values of dependent editors after an edit reaches
 * the data source, so the editors show what the model now holds. The AhuData property is how this
 * code reaches the record behind ViewBindingSource.Current, and UpdateControls reads it there.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
    public partial class AirHandlingUnitUserControl : ViewComponentBase, IAirHandlingUnitView
    {
        #region override
        /// <summary>
        /// The base call runs first. The temperature sub-control is then given
        /// ViewControlContainer.Settings, not the settings argument, and redrawn.
        /// </summary>
        public override void SetProjectSettings(DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings settings)
        {
            base.SetProjectSettings(settings);
            UctrlTemperature.SetProjectSettings(ViewControlContainer.Settings);
            UctrlTemperature.UpdateView();
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();
            // Layout is suspended while many Visible flags change, so the layout pass runs once at
            // ResumeLayout rather than once per change.
            SuspendLayout();
            lblDescriptionExhaustFans.Visible = !AhuData.HasMechanicalAirExhaust;
            // The temperature sub-control is only redrawn when the main list exists and its first
            // entry is selected; with no list it is skipped.
            if (MainListUserControl != null && MainListUserControl.SelectedIndex == 0)
            {
                UctrlTemperature.UpdateView();
            }

            // The module flags are read once here and used both for the fan check and for both
            // distribution-net visibility checks.
            CalculationModuleType modules = ViewPresenter.UsedAndLicensedModules;
            AirHandlingUnitViewPresenter tmpViewPresenter = (AirHandlingUnitViewPresenter) ViewPresenter;
            // This is a flags test: with modules = Ventilation | another flag, the AND leaves
            // Ventilation, so the result is true; without the Ventilation bit it is false.
            bool hideFansAttribute = ((modules & CalculationModuleType.Ventilation) == CalculationModuleType.Ventilation);
            // The fan count and power editors are hidden only when the presenter reports a
            // flat-rate fan power for the current input mode and Ventilation is among the modules;
            // otherwise their visibility is left as it was.
            if (tmpViewPresenter.FanPowerBasedOnFlatRate(ViewInputMode) && hideFansAttribute)
            {
                uneSupplyNumberOfFans.Visible = lblSupplyNumberOfFans.Visible = lblSupplyNumberOfFansUnit.Visible = uneSupplyPower.Visible = lblSupplyPower.Visible = lblSupplyPowerUnit.Visible = false;
                // The count and power labels were just set to false, so the group heading's
                // visibility here follows only the default temperature-rise label.
                lblSupplyFans.Visible = lblSupplyHasDefaultAirTemperatureRise.Visible || lblSupplyPower.Visible || lblSupplyNumberOfFans.Visible;

                uneExhaustNumberOfFans.Visible = lblExhaustNumberOfFans.Visible = lblExhaustNumberOfFansUnit.Visible = uneExhaustPower.Visible = lblExhaustPower.Visible = lblExhaustPowerUnit.Visible = false;
                // The exhaust heading follows the same rule as the supply heading above.
                lblExhaustFans.Visible = lblExhaustHasDefaultAirTemperatureRise.Visible || lblExhaustPower.Visible || lblExhaustNumberOfFans.Visible;
            }

            // AhuData is read once into a local, so the getter's cast is not repeated.
            AhuData ahuData = AhuData;
            HeatingCoil tmpHc = ahuData.HeatingCoil;
            CoolingCoil tmpCc = ahuData.CoolingCoil;

            // Visible/hide 'Distribution net heating' 
            bool visible = ahuData.HasHeatingCoil && IsVisible(tmpHc, "DistributionNet", modules);
            lnk2DistributionNetHeating.Visible = visible;
            lblDistributionNetHeating.Visible = visible;
            // Color 'Distribution net heating' 
            CalculationModuleType highlightedAndLicensedModules = ViewPresenter.HighlightedAndLicensedModules;
            // Visibility uses the used-and-licensed modules, but the colour uses the
            // highlighted-and-licensed set, so a visible label can still be coloured differently.
            lblDistributionNetHeating.Appearance.ForeColor = TextColor(tmpHc, "DistributionNet", highlightedAndLicensedModules);

            // Visible/hide 'Distribution net cooling' 
            visible = ahuData.HasCoolingCoil && IsVisible(tmpCc, "DistributionNet", modules);
            lnk2DistributionNetCooling.Visible = visible;
            lblDistributionNetCooling.Visible = visible;
            // Color 'Distribution net cooling' 
            lblDistributionNetCooling.Appearance.ForeColor = TextColor(tmpCc, "DistributionNet", highlightedAndLicensedModules);

            ResumeLayout();
        }

        #endregion

        #region Private methods

        private void AirHandlingUnitUserControl_SupplyWarming_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // BindingComplete also fires when data flows into the control. Only after a
            // DataSourceUpdate, when a typed value has been pushed to the model, is the dependent
            // editor re-read. The Count check avoids indexing an empty DataBindings collection,
            // which would throw.
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                if (uneSupplyAirTemperatureRise.DataBindings.Count > 0)
                    uneSupplyAirTemperatureRise.DataBindings[0].ReadValue();
        }

        private void AirHandlingUnitUserControl_ExhaustWarming_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                if (uneExhaustAirTemperatureRise.DataBindings.Count > 0)
                    uneExhaustAirTemperatureRise.DataBindings[0].ReadValue();
        }

        private void AirHandlingUnitUserControl_HeatExchangerType_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                if (uneHeatRecoveryEfficiency.DataBindings.Count > 0)
                    uneHeatRecoveryEfficiency.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// After a heating-coil edit is stored, each of the four water and air temperature editors
        /// re-reads its first binding. Any editor with no binding is skipped.
        /// </summary>
        private void AirHandlingUnitUserControl_HcSpecifications_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (uneHcWaterSupply.DataBindings.Count > 0)
                    uneHcWaterSupply.DataBindings[0].ReadValue();
                if (uneHcWaterDischarge.DataBindings.Count > 0)
                    uneHcWaterDischarge.DataBindings[0].ReadValue();
                if (uneHcAirInlet.DataBindings.Count > 0)
                    uneHcAirInlet.DataBindings[0].ReadValue();
                if (uneHcAirOutlet.DataBindings.Count > 0)
                    uneHcAirOutlet.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// Same pattern as the heating coil, covering six editors that include both
        /// relative-humidity fields.
        /// </summary>
        private void AirHandlingUnitUserControl_CcSpecifications_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (uneCcWaterSupply.DataBindings.Count > 0)
                    uneCcWaterSupply.DataBindings[0].ReadValue();
                if (uneCcWaterDischarge.DataBindings.Count > 0)
                    uneCcWaterDischarge.DataBindings[0].ReadValue();
                if (uneCcAirInlet.DataBindings.Count > 0)
                    uneCcAirInlet.DataBindings[0].ReadValue();
                if (uneCcAirOutlet.DataBindings.Count > 0)
                    uneCcAirOutlet.DataBindings[0].ReadValue();
                if (uneCcAirInletRH.DataBindings.Count > 0)
                    uneCcAirInletRH.DataBindings[0].ReadValue();
                if (uneCcAirOutletRH.DataBindings.Count > 0)
                    uneCcAirOutletRH.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// After a night-heating edit is stored, the on and off indoor temperature editors re-read
        /// their values.
        /// </summary>
        private void AirHandlingUnitUserControl_NightHeating_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (uneIndoorTemperatureForNightHeatingOn.DataBindings.Count > 0)
                    uneIndoorTemperatureForNightHeatingOn.DataBindings[0].ReadValue();
                if (uneIndoorTemperatureForNightHeatingOff.DataBindings.Count > 0)
                    uneIndoorTemperatureForNightHeatingOff.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// After a night-cooling edit is stored, all four threshold editors re-read their values.
        /// </summary>
        private void AirHandlingUnitUserControl_NightCooling_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (uneIndoorTemperatureForNightCoolingOn.DataBindings.Count > 0)
                    uneIndoorTemperatureForNightCoolingOn.DataBindings[0].ReadValue();
                if (uneMinimumOutsideTemperatureForNightCooling.DataBindings.Count > 0)
                    uneMinimumOutsideTemperatureForNightCooling.DataBindings[0].ReadValue();
                if (uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.DataBindings.Count > 0)
                    uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.DataBindings[0].ReadValue();
                if (uneIndoorTemperatureForNightCoolingOff.DataBindings.Count > 0)
                    uneIndoorTemperatureForNightCoolingOff.DataBindings[0].ReadValue();
            }
        }

        /// <summary>
        /// Unlike the other handlers this one does not check BindingCompleteContext, so both labels
        /// re-read on every binding completion in either direction.
        /// </summary>
        private void AirHandlingUnitUserControlBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (lblVentilationSystemType.DataBindings.Count > 0)
                lblVentilationSystemType.DataBindings[0].ReadValue();
            if (lblVentilationControlType.DataBindings.Count > 0)
                lblVentilationControlType.DataBindings[0].ReadValue();
        }

        private void UctrlTemperature_TemperatureSelectionChanged(object sender, EventArgs e)
        {
            // The sender must be an UltraComboEditor whose selected item's DataValue is an
            // AhuOutletTemperatureType. Either hard cast throws otherwise, and with no selected
            // item the SelectedItem access fails.
            bool showTemperatureDefaultValues = (AhuOutletTemperatureType) ((Infragistics.Win.UltraWinEditors.UltraComboEditor) sender).SelectedItem.DataValue == AhuOutletTemperatureType.DefaultOutletTemperature;
            UctrlTemperature.VisibleTemperatureTypeDefault(showTemperatureDefaultValues);
            // Default-value fields have just been shown or hidden, so ControlsHelper is asked to
            // update egbAirDistribution after the change.
            ControlsHelper.UpdateEgbHeight(egbAirDistribution);
        }

        #endregion

        #region Properties

        public AhuData AhuData
        {
            get
            {
                // With no binding source yet, null is returned. Callers such as UpdateControls
                // then dereference it, so they need the source to be set.
                if (ViewBindingSource == null)
                {
                    return null;
                }
                // The current item must be a LibraryItem<AhuData>; any other type makes the cast
                // throw InvalidCastException.
                return ((LibraryItem<AhuData>) ViewBindingSource.Current).Data;
            }
        }

        public BindingSource BindingSourceDistributionNetHeating { get; set; }
        public BindingSource BindingSourceDistributionNetCooling { get; set; }

        #endregion

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, not from
            // a finalizer. The base Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
