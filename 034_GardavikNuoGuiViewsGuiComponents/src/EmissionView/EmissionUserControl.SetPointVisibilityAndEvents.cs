/*
 * Decides which set-point and set-point-correction editors of the emission view are shown, and
 * what colour their labels get, from the selected emission device, the calculation modules in use
 * and whether adaptive temperature limits control applies. It also routes list and combo events to
 * presenter calls and control refreshes. Each group-box method works out per-row relevance from
 * the EmissionDevice and hands it to row methods. Each row method reads the current item of a
 * binding source and ANDs the item's own property visibility with that relevance. Day and night
 * column labels are derived afterwards from the editors they head. The subscribe and unsubscribe
 * methods attach and detach the same three handlers and are meant to be called in pairs.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
    public partial class EmissionUserControl : ViewComponentBase, IEmissionView
    {
        /// <summary>
        /// Heating and cooling rows count as relevant only when adaptive temperature limits control
        /// is absent, while the carbon dioxide upper row ignores that flag. For example, with
        /// adaptive control on and CarbonDioxideSetPointUpper visible, the box is still shown, but
        /// only the carbon dioxide row can appear in it. The box stays visible while any of the
        /// three rows is relevant.
        /// </summary>
        private void SetPointGroupBoxVisibility(EmissionDevice emissionDevice, bool hasAdaptiveTemperatureLimitsControl, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            bool isRelevant = !hasAdaptiveTemperatureLimitsControl && IsVisible(emissionDevice, "SetPointTemperaturesHeating", moduleTypeUsed, exposedTypesUsed);
            bool isRelevant2 = !hasAdaptiveTemperatureLimitsControl && IsVisible(emissionDevice, "SetPointTemperaturesCooling", moduleTypeUsed, exposedTypesUsed);
            bool isRelevant3 = IsVisible(emissionDevice, "CarbonDioxideSetPointUpper", moduleTypeUsed, exposedTypesUsed);
            ((Control)(object)egbSetpoints).Visible = isRelevant || isRelevant2 || isRelevant3;
            // Child controls are updated only while the box is visible, so when the box is hidden
            // they keep whatever Visible and colour values they last had.
            if (((Control)(object)egbSetpoints).Visible)
            {
                ((Control)(object)egbSetpoints).Enabled = !FollowTemplate();
                // The three row methods must run before the day and night column labels are set,
                // because those labels take their visibility from the editors these calls show or
                // hide.
                SetPointHeatingVisibility(isRelevant, moduleTypeUsed, moduleHighlightUsed, exposedTypesUsed);
                SetPointCoolingVisibility(isRelevant2, moduleTypeUsed, moduleHighlightUsed, exposedTypesUsed);
                SetPointCarbonDioxideUpperVisibility(isRelevant3, moduleTypeUsed, moduleHighlightUsed, exposedTypesUsed);
                ((Control)(object)lblSetpointsDay).Visible = ((Control)(object)uneSetpointsHeatingDay).Visible || ((Control)(object)uneSetpointsCoolingDay).Visible || ((Control)(object)uneConcentrationDayUpper).Visible;
                ((Control)(object)lblSetpointsNight).Visible = ((Control)(object)uneSetpointsHeatingNight).Visible || ((Control)(object)uneSetpointsCoolingNight).Visible || ((Control)(object)uneConcentrationNightUpper).Visible;
            }
        }

        private void SetPointHeatingVisibility(bool isRelevant, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            // Reads the heating SetPointTemperatures that is current in its binding source, which
            // is the same object the heating correction row uses. The input-mode combo follows
            // HasDefaultTemperatures, and the day and night editors follow their own properties.
            // Each is also gated by the group relevance. Label colours come from
            // moduleHighlightUsed rather than moduleTypeUsed, and they are set even when the
            // controls are hidden.
            SetPointTemperatures val = (SetPointTemperatures)_bsSetPointTemperaturesHeating.Current;
            bool flag = IsVisible(val, "HasDefaultTemperatures", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsHeating).Visible = flag;
            ((Control)(object)cmbSetpointsHeatingInput).Visible = flag;
            flag = IsVisible(val, "TemperatureDay", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsHeatingDayUnit).Visible = flag;
            ((Control)(object)uneSetpointsHeatingDay).Visible = flag;
            flag = IsVisible(val, "TemperatureNight", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsHeatingNightUnit).Visible = flag;
            ((Control)(object)uneSetpointsHeatingNight).Visible = flag;
            ((ControlBase)(object)lblSetpointsHeating).Appearance.ForeColor = TextColor(val, "HasDefaultTemperatures", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointsHeatingDayUnit).Appearance.ForeColor = TextColor(val, "TemperatureDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointsHeatingNightUnit).Appearance.ForeColor = TextColor(val, "TemperatureNight", moduleHighlightUsed);
        }

        private void SetPointCoolingVisibility(bool isRelevant, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            // Mirrors the heating row, but reads the current item of the cooling binding source
            // and drives the cooling controls.
            SetPointTemperatures val = (SetPointTemperatures)_bsSetPointTemperaturesCooling.Current;
            bool flag = IsVisible(val, "HasDefaultTemperatures", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsCooling).Visible = flag;
            ((Control)(object)cmbSetpointsCoolingInput).Visible = flag;
            flag = IsVisible(val, "TemperatureDay", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsCoolingDayUnit).Visible = flag;
            ((Control)(object)uneSetpointsCoolingDay).Visible = flag;
            flag = IsVisible(val, "TemperatureNight", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointsCoolingNightUnit).Visible = flag;
            ((Control)(object)uneSetpointsCoolingNight).Visible = flag;
            ((ControlBase)(object)lblSetpointsCooling).Appearance.ForeColor = TextColor(val, "HasDefaultTemperatures", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointsCoolingDayUnit).Appearance.ForeColor = TextColor(val, "TemperatureDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointsCoolingNightUnit).Appearance.ForeColor = TextColor(val, "TemperatureNight", moduleHighlightUsed);
        }

        private void SetPointCarbonDioxideUpperVisibility(bool isRelevant, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            // In this row the row label follows ConcentrationDay together with the day editor and
            // its unit, so the label disappears with the day value even when the night value is
            // still shown.
            CarbonDioxideSetPoint val = (CarbonDioxideSetPoint)_bsCarbonDioxideSetPointUpper.Current;
            bool flag = IsVisible(val, "ConcentrationDay", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblCarbonDioxideUpper).Visible = flag;
            ((Control)(object)uneConcentrationDayUpper).Visible = flag;
            ((Control)(object)lblConcentrationDayUpperUnit).Visible = flag;
            flag = IsVisible(val, "ConcentrationNight", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)uneConcentrationNightUpper).Visible = flag;
            ((Control)(object)lblConcentrationNightUpperUnit).Visible = flag;
            // The ConcentrationDay colour is computed once and shared by the row label and the day
            // unit. The night unit gets its own colour.
            Color color = TextColor(val, "ConcentrationDay", moduleHighlightUsed);
            ((ControlBase)(object)lblCarbonDioxideUpper).Appearance.ForeColor = color;
            ((ControlBase)(object)lblConcentrationDayUpperUnit).Appearance.ForeColor = color;
            ((ControlBase)(object)lblConcentrationNightUpperUnit).Appearance.ForeColor = TextColor(val, "ConcentrationNight", moduleHighlightUsed);
        }

        /// <summary>
        /// The correction box is shown only with adaptive temperature limits control on and heating
        /// or cooling relevant. This is the opposite of the adaptive condition in
        /// SetPointGroupBoxVisibility, so heating and cooling appear either as fixed set points or
        /// as corrections, never both. For example, adaptive true with only the heating property
        /// visible gives a visible box whose cooling rows are passed a relevance of false.
        /// </summary>
        private void SetPointCorrectionGroupBoxVisibility(EmissionDevice emissionDevice, bool hasAdaptiveTemperatureLimitsControl, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            bool flag = IsVisible(emissionDevice, "SetPointTemperaturesHeating", moduleTypeUsed, exposedTypesUsed);
            bool isRelevant = IsVisible(emissionDevice, "SetPointTemperaturesCooling", moduleTypeUsed, exposedTypesUsed);
            ((Control)(object)egbSetpointCorrections).Visible = hasAdaptiveTemperatureLimitsControl && (flag || isRelevant);
            if (((Control)(object)egbSetpointCorrections).Visible)
            {
                ((Control)(object)egbSetpointCorrections).Enabled = !FollowTemplate();
                // The row calls come before the day and night header labels, because those labels
                // read the editors' Visible values that these calls set.
                SetPointCorrectionHeatingVisibility(flag, moduleTypeUsed, moduleHighlightUsed, exposedTypesUsed);
                SetPointCorrectionCoolingVisibility(isRelevant, moduleTypeUsed, moduleHighlightUsed, exposedTypesUsed);
                ((Control)(object)lblSetpointCorrectionsDay).Visible = ((Control)(object)uneSetpointCorrectionHeatingDay).Visible || ((Control)(object)uneSetpointCorrectionCoolingDay).Visible;
                ((Control)(object)lblSetpointCorrectionsNight).Visible = ((Control)(object)uneSetpointCorrectionHeatingNight).Visible || ((Control)(object)uneSetpointCorrectionCoolingNight).Visible;
            }
        }

        private void SetPointCorrectionHeatingVisibility(bool isRelevant, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            SetPointTemperatures val = (SetPointTemperatures)_bsSetPointTemperaturesHeating.Current;
            // Unlike the set-point rows, the row header is shown when either the day or the night
            // rise is visible. Its colour always comes from TemperatureRiseDay, even when only the
            // night rise is shown.
            bool flag = IsVisible(val, "TemperatureRiseDay", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointCorrectionHeatingDayUnit).Visible = flag;
            ((Control)(object)uneSetpointCorrectionHeatingDay).Visible = flag;
            bool flag2 = IsVisible(val, "TemperatureRiseNight", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointCorrectionHeatingNightUnit).Visible = flag2;
            ((Control)(object)uneSetpointCorrectionHeatingNight).Visible = flag2;
            ((Control)(object)lblSetpointCorrectionsHeating).Visible = flag || flag2;
            ((ControlBase)(object)lblSetpointCorrectionsHeating).Appearance.ForeColor = TextColor(val, "TemperatureRiseDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointCorrectionHeatingDayUnit).Appearance.ForeColor = TextColor(val, "TemperatureRiseDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointCorrectionHeatingNightUnit).Appearance.ForeColor = TextColor(val, "TemperatureRiseNight", moduleHighlightUsed);
        }

        private void SetPointCorrectionCoolingVisibility(bool isRelevant, CalculationModuleType moduleTypeUsed, CalculationModuleType moduleHighlightUsed, ExposedDataType exposedTypesUsed)
        {
            SetPointTemperatures val = (SetPointTemperatures)_bsSetPointTemperaturesCooling.Current;
            // Mirrors the heating correction row, using the cooling set-point temperatures and
            // cooling controls.
            bool flag = IsVisible(val, "TemperatureRiseDay", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointCorrectionCoolingDayUnit).Visible = flag;
            ((Control)(object)uneSetpointCorrectionCoolingDay).Visible = flag;
            bool flag2 = IsVisible(val, "TemperatureRiseNight", moduleTypeUsed, exposedTypesUsed) && isRelevant;
            ((Control)(object)lblSetpointCorrectionCoolingNightUnit).Visible = flag2;
            ((Control)(object)uneSetpointCorrectionCoolingNight).Visible = flag2;
            ((Control)(object)lblSetpointCorrectionsCooling).Visible = flag || flag2;
            ((ControlBase)(object)lblSetpointCorrectionsCooling).Appearance.ForeColor = TextColor(val, "TemperatureRiseDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointCorrectionCoolingDayUnit).Appearance.ForeColor = TextColor(val, "TemperatureRiseDay", moduleHighlightUsed);
            ((ControlBase)(object)lblSetpointCorrectionCoolingNightUnit).Appearance.ForeColor = TextColor(val, "TemperatureRiseNight", moduleHighlightUsed);
        }

        /// <summary>
        /// Selection, add, copy, delete and index changes in the device list all end in a full
        /// UpdateControls, so visibility is recomputed from scratch each time.
        /// </summary>
        private void EmissionListAfterSelectChange(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void LstEmissionDevicesAfterAddNewItem(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void LstEmissionDevicesAfterCopyItem(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void LstEmissionDevicesAfterDeleteItem(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void LstEmissionDevicesNewItemRequested(object sender, EventArgs e)
        {
            // Only asks the presenter to add a device. This handler triggers no refresh of its
            // own.
            ViewPresenter.AddEmissionDevice();
        }

        private void LstEmissionDevicesItemCopyRequested(object sender, ItemCopyEventArgs e)
        {
            // Originals that are not an EmissionDevice are ignored. Otherwise the presenter
            // creates the copy, and the list then selects it by value, so the copy becomes the
            // item being edited.
            if (e.OriginalObject is EmissionDevice val)
            {
                EmissionDevice emissionDevice = ViewPresenter.CopyEmissionDevice(val);
                lstEmissionDevices.SelectByValue(emissionDevice);
            }
        }

        private void LstEmissionDevicesSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void CmbEmissionTypeSelectionChangeCommitted(object sender, EventArgs e)
        {
            // The presenter regenerates the name from the committed type before the controls are
            // refreshed, so the refresh reflects the new name.
            ViewPresenter.GenerateName();
            UpdateControls();
        }

        private void CmbIsLowTemperatureSelectionChanged(object sender, EventArgs e)
        {
            // A low-temperature change takes the same path that a device-type change triggers
            // below.
            OnDeviceTypeOrIsLowTemperatureChanged();
        }

        /// <summary>
        /// Sets the list height to the sum of the visible type, heating power, cooling power,
        /// set-point and distribution network boxes. Example: type 120 and set points 90 visible,
        /// the rest hidden, gives 210. If all are hidden, the sum is 0 and is raised to the minimum
        /// of 100.
        /// </summary>
        private void EgbSizeChanged(object sender, EventArgs e)
        {
            ((Control)(object)lstEmissionDevices).Height = 0;
            if (((Control)(object)egbTypeOfEmission).Visible)
            {
                ((Control)(object)lstEmissionDevices).Height += ((Control)(object)egbTypeOfEmission).Height;
            }
            if (((Control)(object)egbHeatingPower).Visible)
            {
                ((Control)(object)lstEmissionDevices).Height += ((Control)(object)egbHeatingPower).Height;
            }
            if (((Control)(object)egbCoolingPower).Visible)
            {
                ((Control)(object)lstEmissionDevices).Height += ((Control)(object)egbCoolingPower).Height;
            }
            if (((Control)(object)egbSetpoints).Visible)
            {
                ((Control)(object)lstEmissionDevices).Height += ((Control)(object)egbSetpoints).Height;
            }
            if (((Control)(object)egbDistributionNetwork).Visible)
            {
                ((Control)(object)lstEmissionDevices).Height += ((Control)(object)egbDistributionNetwork).Height;
            }
            // Keeps the list usable when few or no boxes are visible.
            if (((Control)(object)lstEmissionDevices).Height < 100)
            {
                ((Control)(object)lstEmissionDevices).Height = 100;
            }
        }

        private void CmbDeviceTypeSelectionChanged(object sender, EventArgs e)
        {
            // A null value skips the label update and the change notification, but the controls
            // are still refreshed below.
            if (cmbDeviceType.Value != null)
            {
                EmissionDeviceType emissionDeviceType = (EmissionDeviceType)cmbDeviceType.Value;
                switch (emissionDeviceType)
                {
                    // Picks the distribution network label text from the device type. Both
                    // combined and separated heating-and-cooling share one text.
                    case EmissionDeviceType.Heating:
                        ((Control)(object)lblDistributionNet1).Text = EmissionUserControlResources.DistributionNetH;
                        break;
                    case EmissionDeviceType.Cooling:
                        ((Control)(object)lblDistributionNet1).Text = EmissionUserControlResources.DistributionNetC;
                        break;
                    case EmissionDeviceType.HeatingAndCoolingSeparated:
                    case EmissionDeviceType.HeatingAndCoolingCombined:
                        ((Control)(object)lblDistributionNet1).Text = EmissionUserControlResources.DistributionNetHandC;
                        break;
                    // Variable air volume leaves the label text as it was.
                    case EmissionDeviceType.VariableAirVolume:
                        break;
                    default:
                        {
                            // Any other enum value throws, with its message formatted in the
                            // invariant culture, before UpdateControls runs.
                            string text = string.Format(CultureInfo.InvariantCulture, Properties.Resources.Exception_ValueNotHandledFormat, new object[1] { emissionDeviceType });
                            throw new InvalidOperationException(text);
                        }
                }
                // Notified only for a non-null type, after the label text is set.
                OnDeviceTypeOrIsLowTemperatureChanged();
            }
            UpdateControls();
        }

        /// <summary>
        /// Outside template mode this always returns false, so the boxes stay enabled. In template
        /// mode the view binding source's current item is cast to the emission aspect, and a failed
        /// cast throws. The method returns true, which disables the boxes, when the aspect is not
        /// overridden and so follows its template.
        /// </summary>
        private bool FollowTemplate()
        {
            if (base.ViewInputMode == ComponentInputModeType.Template)
            {
                Aspect<EmissionData, EmissionTemplate> aspect = (Aspect<EmissionData, EmissionTemplate>)base.ViewBindingSource.Current;
                return !aspect.IsOverriden;
            }

            return false;
        }

        private void SubscribeToExternalEvents()
        {
            // Adding a handler that is already attached makes it run twice per event, so calls
            // must alternate with UnsubscribeFromExternalEvents.
            lstEmissionDevices.SelectedIndexChanged += LstEmissionDevicesSelectedIndexChanged;
            cmbDeviceType.SelectionChanged += CmbDeviceTypeSelectionChanged;
            cmbIsLowTemperature.SelectionChanged += CmbIsLowTemperatureSelectionChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Removes exactly the three handlers added in SubscribeToExternalEvents. Removing one
            // that is not attached has no effect.
            lstEmissionDevices.SelectedIndexChanged -= LstEmissionDevicesSelectedIndexChanged;
            cmbDeviceType.SelectionChanged -= CmbDeviceTypeSelectionChanged;
            cmbIsLowTemperature.SelectionChanged -= CmbIsLowTemperatureSelectionChanged;
        }
    }
}
