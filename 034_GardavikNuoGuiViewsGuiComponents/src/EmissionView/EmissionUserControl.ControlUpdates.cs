/*
 * Sets which emission input controls are shown, enabled and coloured, based on the current view
 * item, the selected emission and the selected emission device. UpdateControls reads the
 * presenter's module and exposed-type lists once. It then asks IsVisible about each bound field
 * and applies the result to the label, editor and unit control for that field, and uses TextColor
 * to pick the label colour. The work nests: description fields first, then emission-level groups,
 * then device-level groups, which are evaluated only when an emission and a device are selected.
 * Layout is suspended for the whole pass and resumed on every exit path.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
    public partial class EmissionUserControl : ViewComponentBase, IEmissionView
    {
          /// <summary>
          /// Rebuilds visibility, enabled state and label colours for the whole control from the
          /// current binding positions. It is an override, so it runs whenever the base view
          /// decides the controls need refreshing. It calls OnViewUpdated only on the full path,
          /// not on the early return for an empty view.
          /// </summary>
          protected override void UpdateControls()
        {
            // The base update runs first, so anything it sets can be overridden by the
            // emission-specific rules below.
            base.UpdateControls();

            // Layout is suspended on this control and its children because dozens of Visible
            // changes follow. Without this, each change could trigger its own relayout. Both
            // suspensions are undone at each exit.
            SuspendLayout();
            // Child layouts are suspended separately because suspending the parent does not stop
            // nested group boxes from laying out their own contents.
            ControlsHelper.SuspendLayoutChildren(Controls);
            // Makes the bound controls reread the current item before Current is inspected, so the
            // checks below see the latest values rather than a stale snapshot.
            ViewBindingSource.ResetCurrentItem();

            // With no current item there is nothing to evaluate, so the method leaves every
            // control as it was. It only undoes the layout suspension, in reverse order.
            if (ViewBindingSource.Current == null)
            {
                // Children are resumed before the parent, matching the order used at the end of
                // the method.
                ControlsHelper.ResumeLayoutChildren(Controls);
                // Passing true performs the layout that was postponed, so any pending changes are
                // drawn now.
                ResumeLayout(true);
                return;
            }

            //Common variables
            var presenter = ViewPresenter;
            // When true, the emission groups are disabled and the device list hides its new, copy
            // and delete buttons. The values then stay visible but cannot be edited here.
            var followTemplate = FollowTemplate();
            // The highlighted module list is passed only to TextColor and drives label colours.
            // The two lists below are passed only to IsVisible and decide whether a field appears
            // at all.
            var nativeModuleEmissionHighlighters = presenter.LicensedAndUsedAndHighlightedNativeModules;
            // Fetched once into locals so that every IsVisible call in this pass sees the same
            // module set, rather than re-querying the presenter for each field.
            var nativeModuleEmission = presenter.LicensedAndUsedNativeModules;
            // This list is passed to every IsVisible call alongside the module list, for the
            // description item, the emission, the device and the power objects alike.
            var exposedTypes = presenter.UsedExposedTypes;

            // In FixedValue mode the item is the room's aspect and the name, description and colour
            // are not bound (see SetBindingsDescription), so the group is hidden whatever the field
            // rules say. The fields inside are only evaluated when the group itself is shown.
            egbDescription.Visible = ViewInputMode != ComponentInputModeType.FixedValue && 
                                     IsVisible((NamedItem<EmissionData>) ViewBindingSource.Current, "Name", nativeModuleEmission, exposedTypes);
            // Inside the group, each label and its editor share one visibility value, and only the
            // label takes the highlight colour. The Name rule is evaluated again here even though
            // it already decided the group's visibility.
            if (egbDescription.Visible)
            {
                // Name controls the group and also this row. If Name is hidden, the whole
                // description group is hidden, so the Description and Colour rows cannot appear on
                // their own.
                lblName.Visible = txtName.Visible = IsVisible((NamedItem<EmissionData>) ViewBindingSource.Current, "Name", nativeModuleEmission, exposedTypes);
                lblName.Appearance.ForeColor = TextColor((NamedItem<EmissionData>) ViewBindingSource.Current, "Name", nativeModuleEmissionHighlighters);

                lblDescription.Visible = txtDescription.Visible = IsVisible((NamedItem<EmissionData>) ViewBindingSource.Current, "Description", nativeModuleEmission, exposedTypes);
                lblDescription.Appearance.ForeColor = TextColor((NamedItem<EmissionData>) ViewBindingSource.Current, "Description", nativeModuleEmissionHighlighters);

                // The colour picker is tied to the "Colour" field rule, not to a field called
                // Visualisation.
                lblVisualisation.Visible = colVisualisation.Visible = IsVisible((NamedItem<EmissionData>) ViewBindingSource.Current, "Colour", nativeModuleEmission, exposedTypes);
                lblVisualisation.Appearance.ForeColor = TextColor((NamedItem<EmissionData>) ViewBindingSource.Current, "Colour", nativeModuleEmissionHighlighters);
            }
            // Position is -1 when the emission source is empty, and it must also be below Count
            // before Current is trusted. If any check fails, the else branch hides every
            // emission-dependent group.
            if (_bsEmission.Position > -1 && _bsEmission.Position < _bsEmission.Count && _bsEmission.Current != null)
            {
                // Every emission-level rule below is evaluated against this one object, so
                // changing the selected emission changes the whole lower part of the form.
                var emissionData = (EmissionData)_bsEmission.Current;

                //egbVentilationSupply
                egbVentilationSupply.Visible = IsVisible(emissionData, "AirHandlingUnit", nativeModuleEmission, exposedTypes);
                // The ventilation group is disabled rather than hidden under a template, so users
                // still see the linked unit they cannot change.
                if (egbVentilationSupply.Visible)
                {
                    egbVentilationSupply.Enabled = !followTemplate;
                    // Inside this branch the group has just been made visible, so the label and
                    // link are shown together with it.
                    lblMechanicalSupplyOnAhu.Visible = lnk2MechanicalSupplyOnAhu.Visible = egbVentilationSupply.Visible;
                    lblMechanicalSupplyOnAhu.Appearance.ForeColor = TextColor(emissionData, "AirHandlingUnit", nativeModuleEmissionHighlighters);

                    // The label's colour is set only when the label is visible, unlike most rows,
                    // which set the colour unconditionally.
                    lblVentilationSystem.Visible = lblVentilationSystemValue.Visible = IsVisible(emissionData, "VentilationSystemTypeAsString", nativeModuleEmission, exposedTypes);
                    if (lblVentilationSystem.Visible)
                        lblVentilationSystem.Appearance.ForeColor = TextColor(emissionData, "VentilationSystemTypeAsString", nativeModuleEmissionHighlighters);
                    // The decentral heat-recovery checkbox sits in the ventilation group but has
                    // its own field rule. It can be hidden while the rest of the group is shown.
                    chkHasDecentralHeatRecovery.Visible = IsVisible(emissionData, "HasDecentralHeatRecovery", nativeModuleEmission, exposedTypes);
                    chkHasDecentralHeatRecovery.Appearance.ForeColor = TextColor(emissionData, "HasDecentralHeatRecovery", nativeModuleEmissionHighlighters);
                }

                //egbControl
                egbControl.Visible = IsVisible(emissionData, "HasLocalControl", nativeModuleEmission, exposedTypes) ||
                                     IsVisible(emissionData, "EmissionControlType", nativeModuleEmission, exposedTypes);
                // The group appears when either HasLocalControl or EmissionControlType is visible.
                // For example, with HasLocalControl hidden and EmissionControlType visible, the
                // group shows but its local-control checkbox does not.
                if (egbControl.Visible)
                {
                    egbControl.Enabled = !followTemplate;
                    chkHasLocalControl.Visible = IsVisible(emissionData, "HasLocalControl", nativeModuleEmission, exposedTypes);
                    chkHasLocalControl.Appearance.ForeColor = TextColor(emissionData, "HasLocalControl", nativeModuleEmissionHighlighters);
                    // Individual metering is evaluated only inside the group. Its rule plays no
                    // part in whether the group itself is shown, so it appears only if one of the
                    // two fields above is visible.
                    chkIndividualMetering.Visible = IsVisible(emissionData, "HasIndividualMetering", nativeModuleEmission, exposedTypes);
                    chkIndividualMetering.Appearance.ForeColor = TextColor(emissionData, "HasIndividualMetering", nativeModuleEmissionHighlighters);

                    lblControlOn.Visible = cmbControlOn.Visible = IsVisible(emissionData, "EmissionControlType", nativeModuleEmission, exposedTypes);
                    lblControlOn.Appearance.ForeColor = TextColor(emissionData, "EmissionControlType", nativeModuleEmissionHighlighters);

                    // One rule on OperationSchedule drives the label, the library link, the
                    // schedule panel and the average-percentage label, so these four always appear
                    // or disappear together.
                    var operatingTimesVisible = IsVisible(emissionData, "OperationSchedule", nativeModuleEmission, exposedTypes);
                    lblOperatingTimesInput.Visible = operatingTimesVisible;
                    lnk2OperatingTimesLibrary.Visible = operatingTimesVisible;
                    pnlTimeSchedule.Visible = operatingTimesVisible;
                    lblAveragePercentage.Visible = operatingTimesVisible;
                    // Only the input label carries the highlight colour. The panel and percentage
                    // label keep their own appearance.
                    lblOperatingTimesInput.Appearance.ForeColor = TextColor(emissionData, "OperationSchedule", nativeModuleEmissionHighlighters);
                }

                //egbDevice
                var hasCooling = IsVisible(emissionData, "HasCooling", nativeModuleEmission, exposedTypes);
                // The device group is shown if either the device list or the cooling checkbox is
                // allowed. With cooling visible and devices hidden, the group shows only the
                // checkbox and the list is hidden.
                var hasDevices = IsVisible(emissionData, "EmissionDevices", nativeModuleEmission, exposedTypes);
                egbEmissionDevices.Visible = hasDevices || hasCooling;
                // The cooling checkbox's visibility and enabled state are set before the group
                // check. This keeps them current even when the whole group ends up hidden.
                chkHasCooling.Visible = hasCooling;
                chkHasCooling.Enabled = !followTemplate;
                lstEmissionDevices.Visible = hasDevices;
                // The list's new, copy and delete buttons are only touched when the group is
                // shown, and they are hidden under a template, so the device set cannot change
                // there.
                if (egbEmissionDevices.Visible)
                {
                    lstEmissionDevices.ShowNewButton = !followTemplate;
                    lstEmissionDevices.ShowCopyButton = !followTemplate;
                    lstEmissionDevices.ShowDeleteButton = !followTemplate;

                    // The same bounds check as for the emission source, applied to the selected
                    // device. When no device is selected, the else branch hides all
                    // device-dependent groups.
                    if (_bsEmissionDevice.Position > -1 && _bsEmissionDevice.Position < _bsEmissionDevice.Count && _bsEmissionDevice.Current != null)
                    {
                        // The power objects come from their own binding sources' current items,
                        // not from the device itself. They are read here because the heating and
                        // cooling power groups below test their fields.
                        var emissionDevice = (EmissionDevice)_bsEmissionDevice.Current;
                        var powerHeating = (EmissionPowerHeating)_bsPowerHeating.Current;
                        var powerCooling = (EmissionPowerCooling)_bsPowerCooling.Current;

                        // These two results are computed early because they decide the heating and
                        // cooling power groups further down, after the type-of-emission block.
                        var heatingVisible = IsVisible(emissionDevice, "PowerHeating", nativeModuleEmission, exposedTypes);
                        var coolingVisible = IsVisible(emissionDevice, "PowerCooling", nativeModuleEmission, exposedTypes);

                        //egbTypeOfEmission
                        egbTypeOfEmission.Visible = hasDevices && IsVisible(emissionDevice, "Name", nativeModuleEmission, exposedTypes);
                        // The type group also needs hasDevices. When the device list itself is
                        // hidden by the rules, none of the device-type fields appear, even with a
                        // device selected.
                        if (egbTypeOfEmission.Visible)
                        {
                            egbTypeOfEmission.Enabled = !followTemplate;

                            // Each row from here pairs a label with a combo or editor under one
                            // field rule on the device. Each row is independent of the others, so
                            // any subset of subtype rows can appear at once.
                            lblDeviceName.Visible = txtDeviceName.Visible = IsVisible(emissionDevice, "Name", nativeModuleEmission, exposedTypes);
                            lblDeviceName.Appearance.ForeColor = TextColor(emissionDevice, "Name", nativeModuleEmissionHighlighters);

                            lblDeviceType.Visible = cmbDeviceType.Visible = IsVisible(emissionDevice, "Type", nativeModuleEmission, exposedTypes);
                            lblDeviceType.Appearance.ForeColor = TextColor(emissionDevice, "Type", nativeModuleEmissionHighlighters);
                            lblDeviceHeating.Visible = cmbSubtypeHeating.Visible = IsVisible(emissionDevice, "SubtypeHeating", nativeModuleEmission, exposedTypes);
                            lblDeviceHeating.Appearance.ForeColor = TextColor(emissionDevice, "SubtypeHeating", nativeModuleEmissionHighlighters);

                            lblDeviceCooling.Visible = cmbSubtypeCooling.Visible = IsVisible(emissionDevice, "SubtypeCooling", nativeModuleEmission, exposedTypes);
                            lblDeviceCooling.Appearance.ForeColor = TextColor(emissionDevice, "SubtypeCooling", nativeModuleEmissionHighlighters);

                            lblDeviceHeatingAndCooling.Visible = cmbSubtypeHeatingAndCoolingSeparated.Visible = IsVisible(emissionDevice, "SubtypeHeatingAndCoolingSeparated", nativeModuleEmission, exposedTypes);
                            lblDeviceHeatingAndCooling.Appearance.ForeColor = TextColor(emissionDevice, "SubtypeHeatingAndCoolingSeparated", nativeModuleEmissionHighlighters);

                            lblDeviceHeatingAndCoolingCombined.Visible = cmbSubtypeHeatingAndCoolingCombined.Visible = IsVisible(emissionDevice, "SubtypeHeatingAndCoolingCombined", nativeModuleEmission, exposedTypes);
                            lblDeviceHeatingAndCoolingCombined.Appearance.ForeColor = TextColor(emissionDevice, "SubtypeHeatingAndCoolingCombined", nativeModuleEmissionHighlighters);

                            lblDeviceRadiantPanel.Visible = cmbRadiantHeaterForHighSpacesType.Visible = IsVisible(emissionDevice, "RadiantHeaterForHighSpacesType", nativeModuleEmission, exposedTypes);
                            lblDeviceRadiantPanel.Appearance.ForeColor = TextColor(emissionDevice, "RadiantHeaterForHighSpacesType", nativeModuleEmissionHighlighters);

                            lblLocationRadiator.Visible = cmbRadiatorLocation.Visible = IsVisible(emissionDevice, "RadiatorLocation", nativeModuleEmission, exposedTypes);
                            lblLocationRadiator.Appearance.ForeColor = TextColor(emissionDevice, "RadiatorLocation", nativeModuleEmissionHighlighters);

                            lblThermalActiveDeviceLocation.Visible = cmbThermalActiveDeviceLocation.Visible = IsVisible(emissionDevice, "ThermalActiveDeviceLocation", nativeModuleEmission, exposedTypes);
                            lblThermalActiveDeviceLocation.Appearance.ForeColor = TextColor(emissionDevice, "ThermalActiveDeviceLocation", nativeModuleEmissionHighlighters);

                            lblEnergyCarrierLocal.Visible = cmbEnergyCarrierRadiantHeaterForHighSpaces.Visible = IsVisible(emissionDevice, "EnergyCarrierRadiantHeaterForHighSpaces", nativeModuleEmission, exposedTypes);
                            lblEnergyCarrierLocal.Appearance.ForeColor = TextColor(emissionDevice, "EnergyCarrierRadiantHeaterForHighSpaces", nativeModuleEmissionHighlighters);

                            lblAirHeaterType.Visible = cmbAirHeaterType.Visible = IsVisible(emissionDevice, "AirHeaterType", nativeModuleEmission, exposedTypes);
                            lblAirHeaterType.Appearance.ForeColor = TextColor(emissionDevice, "AirHeaterType", nativeModuleEmissionHighlighters);

                            lblVavControl.Visible = cmbVavControl.Visible = IsVisible(emissionDevice, "VavControl", nativeModuleEmission, exposedTypes);
                            lblVavControl.Appearance.ForeColor = TextColor(emissionDevice, "VavControl", nativeModuleEmissionHighlighters);

                            lblBiomassDeviceType.Visible = cmbBiomassDeviceType.Visible = IsVisible(emissionDevice, "BiomassDeviceType", nativeModuleEmission, exposedTypes);
                            lblBiomassDeviceType.Appearance.ForeColor = TextColor(emissionDevice, "BiomassDeviceType", nativeModuleEmissionHighlighters);

                            lblBiomassDevicePosition.Visible = cmbBiomassDevicePosition.Visible = IsVisible(emissionDevice, "BiomassDevicePosition", nativeModuleEmission, exposedTypes);
                            lblBiomassDevicePosition.Appearance.ForeColor = TextColor(emissionDevice, "BiomassDevicePosition", nativeModuleEmissionHighlighters);

                            lblBiomassRating.Visible = cmbBiomassRating.Visible = IsVisible(emissionDevice, "BiomassRating", nativeModuleEmission, exposedTypes);
                            lblBiomassRating.Appearance.ForeColor = TextColor(emissionDevice, "BiomassRating", nativeModuleEmissionHighlighters);

                            chkHasCombustionGasExhaust.Visible = IsVisible(emissionDevice, "HasCombustionGasExhaust", nativeModuleEmission, exposedTypes);
                            chkHasCombustionGasExhaust.Appearance.ForeColor = TextColor(emissionDevice, "HasCombustionGasExhaust", nativeModuleEmissionHighlighters);

                            chkHasPilotFlame.Visible = IsVisible(emissionDevice, "HasPilotFlame", nativeModuleEmission, exposedTypes);
                            chkHasPilotFlame.Appearance.ForeColor = TextColor(emissionDevice, "HasPilotFlame", nativeModuleEmissionHighlighters);

                            lblIsLowTemperature.Visible = cmbIsLowTemperature.Visible = IsVisible(emissionDevice, "IsLowTemperature", nativeModuleEmission, exposedTypes);
                            lblIsLowTemperature.Appearance.ForeColor = TextColor(emissionDevice, "IsLowTemperature", nativeModuleEmissionHighlighters);

                            // The shaft-power label and unit share one result, and the editor
                            // evaluates the same ShaftPower rule a second time. All three end up
                            // with the same visibility.
                            lblShaftPower.Visible = lblShaftPowerUnit.Visible = IsVisible(emissionDevice, "ShaftPower", nativeModuleEmission, exposedTypes);
                            lblShaftPower.Appearance.ForeColor = TextColor(emissionDevice, "ShaftPower", nativeModuleEmissionHighlighters);
                            uneShaftPower.Visible = IsVisible(emissionDevice, "ShaftPower", nativeModuleEmission, exposedTypes);

                            chkHasUserDefinedGenerationEfficiencyHeating.Visible = IsVisible(emissionDevice, "HasUserDefinedGenerationEfficiencyHeating", nativeModuleEmission, exposedTypes);
                            chkHasUserDefinedGenerationEfficiencyHeating.Appearance.ForeColor = TextColor(emissionDevice, "HasUserDefinedGenerationEfficiencyHeating", nativeModuleEmissionHighlighters);

                            // The value editor and its unit label follow the value field's own
                            // rule, separate from the checkbox's "Has..." rule above. This is the
                            // same pattern as the cooling pair below.
                            var userDefinedGenerationEfficiencyHeatingIsVisible = IsVisible(emissionDevice, "UserDefinedGenerationEfficiencyHeating", nativeModuleEmission, exposedTypes);
                            uneUserDefinedGenerationEfficiencyHeating.Visible = userDefinedGenerationEfficiencyHeatingIsVisible;
                            lblUserDefinedGenerationEfficiencyHeatingUnit.Visible = userDefinedGenerationEfficiencyHeatingIsVisible;
                            lblUserDefinedGenerationEfficiencyHeatingUnit.Appearance.ForeColor = TextColor(emissionDevice, "UserDefinedGenerationEfficiencyHeating", nativeModuleEmissionHighlighters);

                            chkHasUserDefinedGenerationEfficiencyCooling.Visible = IsVisible(emissionDevice, "HasUserDefinedGenerationEfficiencyCooling", nativeModuleEmission, exposedTypes);
                            chkHasUserDefinedGenerationEfficiencyCooling.Appearance.ForeColor = TextColor(emissionDevice, "HasUserDefinedGenerationEfficiencyCooling", nativeModuleEmissionHighlighters);

                            var userDefinedGenerationEfficiencyCoolingIsVisible = IsVisible(emissionDevice, "UserDefinedGenerationEfficiencyCooling", nativeModuleEmission, exposedTypes);
                            uneUserDefinedGenerationEfficiencyCooling.Visible = userDefinedGenerationEfficiencyCoolingIsVisible;
                            lblUserDefinedGenerationEfficiencyCoolingUnit.Visible = userDefinedGenerationEfficiencyCoolingIsVisible;
                            lblUserDefinedGenerationEfficiencyCoolingUnit.Appearance.ForeColor = TextColor(emissionDevice, "UserDefinedGenerationEfficiencyCooling", nativeModuleEmissionHighlighters);
                            // The checkbox's visibility and colour are computed once and reused.
                            // The unit label below follows the checkbox's rule and colour, not the
                            // ConvectionFraction value rule.
                            var hasUserDefinedConvectionFraction = IsVisible(emissionDevice, "HasUserDefinedConvectionFraction", nativeModuleEmission, exposedTypes);
                            var convectionFractionTextColor = TextColor(emissionDevice, "HasUserDefinedConvectionFraction", nativeModuleEmissionHighlighters);

                            chkHasUserDefinedConvectionFraction.Visible = hasUserDefinedConvectionFraction;
                            chkHasUserDefinedConvectionFraction.Appearance.ForeColor = convectionFractionTextColor;

                            var convectionFractionVisible = IsVisible(emissionDevice, "ConvectionFraction", nativeModuleEmission, exposedTypes);
                            uneConvectionFraction.Visible = convectionFractionVisible;
                            // The default-value editor takes the place of the real editor. It
                            // shows only when the user-defined option is available but the value
                            // field is hidden. For example, if the flag is visible and the value
                            // hidden, the default shows; if both are visible, only
                            // uneConvectionFraction shows.
                            uneConvectionFractionDefault.Visible = hasUserDefinedConvectionFraction && !convectionFractionVisible;
                            lblConvectionFractionUnit.Visible = hasUserDefinedConvectionFraction;
                            lblConvectionFractionUnit.Appearance.ForeColor = convectionFractionTextColor;

                            chkRadiatorIsFanDriven.Visible = IsVisible(emissionDevice, "RadiatorIsFanDriven", nativeModuleEmission, exposedTypes);
                            chkRadiatorIsFanDriven.Appearance.ForeColor = TextColor(emissionDevice, "RadiatorIsFanDriven", nativeModuleEmissionHighlighters);

                            //Model can be UNiE model, do not show option for UNiE Model
                            var isUnieActive = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.UNiE);
                            // In Template mode the UNiE override does not apply, so the field rule
                            // alone decides the checkbox there.
                            if (ViewInputMode != ComponentInputModeType.Template && isUnieActive)
                            {
                                HeatLossCalculationMethod heatLossModel = ViewPresenter.HeatLossCalculationMethod;
                                // Only Method2023 hides the checkbox. Under any other heat-loss
                                // method the normal field rule stands.
                                if (heatLossModel == HeatLossCalculationMethod.Method2023)
                                    chkRadiatorIsFanDriven.Visible = false;
                            }

                        }

                        //egbHeatingPower
                        var userDefinedHeating = IsVisible(emissionDevice, "HasUserDefinedEmissionEfficiencyHeating", nativeModuleEmission, exposedTypes);
                        // The heating group shows if either the power fields or the user-defined
                        // efficiency option is allowed. Each of its two tables is then shown only
                        // for the part that applies.
                        egbHeatingPower.Visible = heatingVisible || userDefinedHeating;
                        if (egbHeatingPower.Visible)
                        {
                            egbHeatingPower.Enabled = !followTemplate;
                            // The power table and its contents are only evaluated when heating
                            // power applies, so with heatingVisible false these controls keep
                            // their earlier state inside a visible group.
                            tblHeatingPower.Visible = heatingVisible;
                            if (heatingVisible)
                            {
                                lblHeatingPowerInput.Visible = cmbHeatingPowerInput.Visible = IsVisible(powerHeating, "PowerIsUnlimited", nativeModuleEmission, exposedTypes);
                                lblHeatingPowerInput.Appearance.ForeColor = TextColor(powerHeating, "PowerIsUnlimited", nativeModuleEmissionHighlighters);

                                uneHeatingPowerDay.Visible = IsVisible(powerHeating, "PowerDay", nativeModuleEmission, exposedTypes);
                                // The day and night labels and the night editor share the
                                // PowerNight rule. The day editor above uses its own PowerDay
                                // rule, and both labels take the PowerNight colour.
                                lblHeatingPowerDay.Visible = lblHeatingPowerNight.Visible = uneHeatingPowerNight.Visible = IsVisible(powerHeating, "PowerNight", nativeModuleEmission, exposedTypes);
                                lblHeatingPowerDay.Appearance.ForeColor = lblHeatingPowerNight.Appearance.ForeColor = TextColor(powerHeating, "PowerNight", nativeModuleEmissionHighlighters);

                                cmbHeatingPowerUnit.Visible = IsVisible(powerHeating, "PowerUnit", nativeModuleEmission, exposedTypes);

                                lblHeatingPowerSpecifications.Visible = cmbHeatingPowerSpecifications.Visible = IsVisible(powerHeating, "HasDefaultSpecification", nativeModuleEmission, exposedTypes);
                                lblHeatingPowerSpecifications.Appearance.ForeColor = TextColor(powerHeating, "HasDefaultSpecification", nativeModuleEmissionHighlighters);

                                // The two branches swap how the temperature rows react to their
                                // rules. With the specification combo shown, all three rows are
                                // always visible and each rule only enables or greys out its row.
                                // Without it, each rule hides or shows its row and everything
                                // visible stays enabled.
                                if (cmbHeatingPowerSpecifications.Visible)
                                {
                                    // For example, if SupplyTemperature is not visible under the
                                    // rules, the supply row stays on screen but disabled, because
                                    // a specification has been chosen.
                                    lblHeatingSupply.Enabled = lblHeatingSupplyUnit.Enabled = uneHeatingSupply.Enabled = IsVisible(powerHeating, "SupplyTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingReturn.Enabled = lblHeatingReturnUnit.Enabled = uneHeatingReturn.Enabled = IsVisible(powerHeating, "ReturnTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingSurrounding.Enabled = lblHeatingSurroundingUnit.Enabled = uneHeatingSurrounding.Enabled = IsVisible(powerHeating, "AmbientTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingSupply.Visible = lblHeatingSupplyUnit.Visible = uneHeatingSupply.Visible = lblHeatingReturn.Visible = lblHeatingReturnUnit.Visible =
                                        uneHeatingReturn.Visible = lblHeatingSurrounding.Visible = lblHeatingSurroundingUnit.Visible = uneHeatingSurrounding.Visible = true;
                                }
                                else
                                {
                                    // Here a row that fails its rule disappears entirely, instead
                                    // of staying greyed as in the branch above.
                                    lblHeatingSupply.Visible = lblHeatingSupplyUnit.Visible = uneHeatingSupply.Visible = IsVisible(powerHeating, "SupplyTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingReturn.Visible = lblHeatingReturnUnit.Visible = uneHeatingReturn.Visible = IsVisible(powerHeating, "ReturnTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingSurrounding.Visible = lblHeatingSurroundingUnit.Visible = uneHeatingSurrounding.Visible = IsVisible(powerHeating, "AmbientTemperature", nativeModuleEmission, exposedTypes);
                                    lblHeatingSupply.Enabled = lblHeatingSupplyUnit.Enabled = uneHeatingSupply.Enabled = lblHeatingReturn.Enabled = lblHeatingReturnUnit.Enabled =
                                        uneHeatingReturn.Enabled = lblHeatingSurrounding.Enabled = lblHeatingSurroundingUnit.Enabled = uneHeatingSurrounding.Enabled = true;
                                }
                                // Colours are applied after either branch, so the label and its
                                // unit are highlighted the same way whether the row was hidden,
                                // shown or only disabled.
                                lblHeatingSupply.Appearance.ForeColor = lblHeatingSupplyUnit.Appearance.ForeColor = TextColor(powerHeating, "SupplyTemperature", nativeModuleEmissionHighlighters);
                                lblHeatingReturn.Appearance.ForeColor = lblHeatingReturnUnit.Appearance.ForeColor = TextColor(powerHeating, "ReturnTemperature", nativeModuleEmissionHighlighters);
                                lblHeatingSurrounding.Appearance.ForeColor = lblHeatingSurroundingUnit.Appearance.ForeColor = TextColor(powerHeating, "AmbientTemperature", nativeModuleEmissionHighlighters);
                            }

                            // The efficiency table follows the same flag as the group condition.
                            // With heating power hidden but this flag visible, the group shows
                            // only this table.
                            tblEfficiency.Visible = userDefinedHeating;
                            if (userDefinedHeating)
                            {
                                // Inside this branch userDefinedHeating is already true, so the
                                // checkbox is always shown here.
                                chkHasUserDefinedEmissionEfficiencyHeating.Visible = userDefinedHeating;
                                chkHasUserDefinedEmissionEfficiencyHeating.Appearance.ForeColor = TextColor(emissionDevice, "HasUserDefinedEmissionEfficiencyHeating", nativeModuleEmissionHighlighters);

                                // The value editor and its unit share the value field's own rule,
                                // so the checkbox can be visible while the value itself stays
                                // hidden.
                                uneUserDefinedEmissionEfficiencyHeating.Visible = lblUserDefinedEmissionEfficiencyHeatingUnit.Visible = IsVisible(emissionDevice, "UserDefinedEmissionEfficiencyHeating", nativeModuleEmission, exposedTypes);
                                lblUserDefinedEmissionEfficiencyHeatingUnit.Appearance.ForeColor = TextColor(emissionDevice, "UserDefinedEmissionEfficiencyHeating", nativeModuleEmissionHighlighters);
                            }

                        }

                        //egbCoolingPower
                        egbCoolingPower.Visible = coolingVisible;
                        // Cooling mirrors the heating block, with the same day/night pairing and
                        // specification logic, but it has no user-defined efficiency table. The
                        // group depends only on the PowerCooling rule.
                        if (egbCoolingPower.Visible)
                        {
                            egbCoolingPower.Enabled = !followTemplate;
                            lblCoolingPowerInput.Visible = cmbCoolingPowerInput.Visible = IsVisible(powerCooling, "PowerIsUnlimited", nativeModuleEmission, exposedTypes);
                            lblCoolingPowerInput.Appearance.ForeColor = TextColor(powerCooling, "PowerIsUnlimited", nativeModuleEmissionHighlighters);

                            uneCoolingPowerDay.Visible = IsVisible(powerCooling, "PowerDay", nativeModuleEmission, exposedTypes);
                            lblCoolingPowerDay.Visible = lblCoolingPowerNight.Visible = uneCoolingPowerNight.Visible = IsVisible(powerCooling, "PowerNight", nativeModuleEmission, exposedTypes);
                            lblCoolingPowerDay.Appearance.ForeColor = lblCoolingPowerNight.Appearance.ForeColor = TextColor(powerCooling, "PowerNight", nativeModuleEmissionHighlighters);

                            cmbCoolingPowerUnit.Visible = IsVisible(powerCooling, "PowerUnit", nativeModuleEmission, exposedTypes);

                            lblCoolingPowerSpecifications.Visible = cmbCoolingPowerSpecifications.Visible = IsVisible(powerCooling, "HasDefaultSpecification", nativeModuleEmission, exposedTypes);
                            lblCoolingPowerSpecifications.Appearance.ForeColor = TextColor(powerCooling, "HasDefaultSpecification", nativeModuleEmissionHighlighters);


                            // The same two-way swap as for heating: with a specification shown,
                            // the rows stay visible and the rules set the enabled state; otherwise
                            // the rules set visibility and everything shown is enabled.
                            if (cmbCoolingPowerSpecifications.Visible)
                            {
                                lblCoolingSupply.Enabled = lblCoolingSupplyUnit.Enabled = uneCoolingSupply.Enabled = IsVisible(powerCooling, "SupplyTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingReturn.Enabled = lblCoolingReturnUnit.Enabled = uneCoolingReturn.Enabled = IsVisible(powerCooling, "ReturnTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingSurrounding.Enabled = lblCoolingSurroundingUnit.Enabled = uneCoolingSurrounding.Enabled = IsVisible(powerCooling, "AmbientTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingSupply.Visible = lblCoolingSupplyUnit.Visible = uneCoolingSupply.Visible = lblCoolingReturn.Visible = lblCoolingReturnUnit.Visible =
                                    uneCoolingReturn.Visible = lblCoolingSurrounding.Visible = lblCoolingSurroundingUnit.Visible = uneCoolingSurrounding.Visible = true;
                            }
                            else
                            {
                                lblCoolingSupply.Visible = lblCoolingSupplyUnit.Visible = uneCoolingSupply.Visible = IsVisible(powerCooling, "SupplyTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingReturn.Visible = lblCoolingReturnUnit.Visible = uneCoolingReturn.Visible = IsVisible(powerCooling, "ReturnTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingSurrounding.Visible = lblCoolingSurroundingUnit.Visible = uneCoolingSurrounding.Visible = IsVisible(powerCooling, "AmbientTemperature", nativeModuleEmission, exposedTypes);
                                lblCoolingSupply.Enabled = lblCoolingSupplyUnit.Enabled = uneCoolingSupply.Enabled = lblCoolingReturn.Enabled = lblCoolingReturnUnit.Enabled =
                                    uneCoolingReturn.Enabled = lblCoolingSurrounding.Enabled = lblCoolingSurroundingUnit.Enabled = uneCoolingSurrounding.Enabled = true;
                            }
                            // As with heating, colours are applied after the branch so that each
                            // label and its unit stay consistent.
                            lblCoolingSupply.Appearance.ForeColor = lblCoolingSupplyUnit.Appearance.ForeColor = TextColor(powerCooling, "SupplyTemperature", nativeModuleEmissionHighlighters);
                            lblCoolingReturn.Appearance.ForeColor = lblCoolingReturnUnit.Appearance.ForeColor = TextColor(powerCooling, "ReturnTemperature", nativeModuleEmissionHighlighters);
                            lblCoolingSurrounding.Appearance.ForeColor = lblCoolingSurroundingUnit.Appearance.ForeColor = TextColor(powerCooling, "AmbientTemperature", nativeModuleEmissionHighlighters);
                        }

                        //egbSetpoints
                        var hasAdaptiveSetpointsManager = HasAdaptiveTemperatureLimitsControl(emissionData);
                        // Whether the emission has adaptive temperature limits is computed once
                        // from the emission, not the device. It is passed to both setpoint helpers
                        // so the two groups decide from the same value.
                        SetPointGroupBoxVisibility(emissionDevice, hasAdaptiveSetpointsManager, nativeModuleEmission, nativeModuleEmissionHighlighters, exposedTypes);
                        // Called after the setpoint group helper and with the same arguments,
                        // including the highlighter list, because these helpers set colours as
                        // well as visibility.
                        SetPointCorrectionGroupBoxVisibility(emissionDevice, hasAdaptiveSetpointsManager, nativeModuleEmission, nativeModuleEmissionHighlighters, exposedTypes);

                        //egbDistributionNetwork
                        egbDistributionNetwork.Visible = IsVisible(emissionDevice, "DistributionNet1", nativeModuleEmission, exposedTypes) ||
                                                         IsVisible(emissionDevice, "DistributionNet2", nativeModuleEmission, exposedTypes);
                        // The network group shows if either network field is allowed, and each
                        // link then appears only for its own field. It is disabled under a
                        // template like the other groups.
                        if (egbDistributionNetwork.Visible)
                        {
                            egbDistributionNetwork.Enabled = !followTemplate;

                            lblDistributionNet1.Visible = lnk2DistributionNet1.Visible = IsVisible(emissionDevice, "DistributionNet1", nativeModuleEmission, exposedTypes);
                            lblDistributionNet1.Appearance.ForeColor = TextColor(emissionDevice, "DistributionNet1", nativeModuleEmissionHighlighters);

                            lblDistributionNet2.Visible = lnk2DistributionNet2.Visible = IsVisible(emissionDevice, "DistributionNet2", nativeModuleEmission, exposedTypes);
                            lblDistributionNet2.Appearance.ForeColor = TextColor(emissionDevice, "DistributionNet2", nativeModuleEmissionHighlighters);
                        }
                    }
                    else
                    {
                        // With no device selected, every group that describes a device is hidden.
                        // The device list group itself stays as set above, so the user can still
                        // add or pick a device.
                        egbTypeOfEmission.Visible = egbHeatingPower.Visible = egbCoolingPower.Visible =
                            egbSetpoints.Visible = egbSetpointCorrections.Visible = egbDistributionNetwork.Visible = false;
                    }
                }

                // The "no devices" label is the opposite of the device group. It appears only when
                // neither the device list nor the cooling checkbox is allowed for the selected
                // emission.
                lblNoEmissionDevicesAvailable.Visible = !egbEmissionDevices.Visible;
            }
            else
            {
                // With no valid emission, all emission and device groups are hidden in one chained
                // assignment. The description group keeps the state set earlier from the view
                // item.
                lstEmissionDevices.Visible = egbVentilationSupply.Visible = egbControl.Visible = egbEmissionDevices.Visible = egbTypeOfEmission.Visible = egbHeatingPower.Visible =
                egbCoolingPower.Visible = egbSetpoints.Visible = egbSetpointCorrections.Visible = egbDistributionNetwork.Visible = false;
            }

            // Listeners are notified before layout resumes, so anything they change is included in
            // the single layout pass that follows.
            OnViewUpdated();
            // Resumed in the same order as the early-return path: children first, then this
            // control with a forced layout.
            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout(true);
        }



      


    }
}
