/*
 * SetBindings turns dotted property-path strings into one nested tree of ControlSet and
 * ControlInfo entries and stores it in ViewControlContainer.Set. The view's input mode picks the
 * data root, either "Data" or "ActualData". Every path under Conditions and Requirements is then
 * built by appending segments to that root. Controls listed with a path string are paired with
 * that property, while labels are listed without one. Once the tree is assigned, handlers are
 * attached to the first data binding of the mass-factor-type combo and of the average-humidity
 * combo.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView
{
    /// <summary>
    /// The room requirements user control.
    /// </summary>
    public partial class RoomRequirementsUserControl : ViewComponentBase, IRoomRequirementsView
    {
        /// <summary>
        /// Set bindings.
        /// </summary>
        private void SetBindings()
        {
            // Every bound path except "Name" and "Colour" starts with this prefix. ModeB gives
            // "ActualData" and any other input mode gives "Data". So the operating-mode combo is
            // bound to "ActualData.Conditions.Reheat.OperationMode" in ModeB and to
            // "Data.Conditions.Reheat.OperationMode" otherwise. Adding a new input mode leaves it
            // on the "Data" branch unless this comparison is changed.
            string dataPrefix = ViewInputMode != ComponentInputModeType.ModeB ? "Data" : "ActualData";

            // This root covers reheat, the summer and winter design temperatures and the other
            // design parameters. The requirements paths further down are built from dataPrefix
            // directly, not from this root.
            string roomRequirementDataPropertyRoot = dataPrefix + ".Conditions";

            // Everything in the reheat group hangs off this root. That includes both
            // specific-reheat method subtrees and the equipment, cold-surface and mass-factor
            // values, which sit directly under Reheat rather than under either method.
            string reheatPropertyRoot = roomRequirementDataPropertyRoot + ".Reheat";

            // For the "Data" prefix this evaluates to
            // "Data.Conditions.Reheat.SpecificReheatMethod2012". All paths shown inside the
            // egbSpecificReheat2012 box are built from it.
            string specificReheatMethod2012Root = reheatPropertyRoot + ".SpecificReheatMethod2012";

            // Bound to cmbReheatType, the first entry of the 2012 box.
            string specificReheatType = specificReheatMethod2012Root + ".Type";

            // Bound to the numeric editor uneReheatTypeCustom, listed together with its unit
            // label.
            string specificReheatFactor = specificReheatMethod2012Root + ".ReheatFactor";

            // The mass, specific heat and cold-surface paths are siblings of the method roots
            // under Reheat. Their controls are listed in the reheat group after both method boxes,
            // not inside either one.
            string massOfEquipmentProperty = reheatPropertyRoot + ".MassOfEquipment";

            string specificHeatOfEquipmentProperty = reheatPropertyRoot + ".SpecificHeatOfEquipment";

            string extraPowerDueToColdSurfacesProperty = reheatPropertyRoot + ".ExtraPowerDueToColdSurfaces";

            // The local name says block or module, but the bound segment is just "MassFactorType".
            // The string, not the variable name, decides which property cmbMassFactorType is bound
            // to.
            string blockOrModuleMassFactorTypeProperty = reheatPropertyRoot + ".MassFactorType";

            // This path goes to uneMassFactor, which is placed in a ControlSet marked
            // RelevancyModeType.Visible. It is one of only two sets in the tree that carry that
            // mode.
            string userDefinedMassFactorProperty = reheatPropertyRoot + ".MassFactor";

            // Bound to cmbOperatingMode, the first row of the reheat group, placed before both
            // method boxes.
            string operationMode = reheatPropertyRoot + ".OperationMode";

            // The residential subtree of the 2012 method. With the "Data" prefix, the reheat time
            // path becomes
            // "Data.Conditions.Reheat.SpecificReheatMethod2012.ReheatResidentialBuilding.ReheatTime",
            // bound to cmbReheatTime.
            string specificReheatResidentialBuildingRoot = specificReheatMethod2012Root + ".ReheatResidentialBuilding";

            string timeOfReheatResidentialBuildingProperty = specificReheatResidentialBuildingRoot + ".ReheatTime";

            string nightSetbackResidentialBuildingProperty = specificReheatResidentialBuildingRoot + ".NightSetback";

            // The non-residential subtree of the 2012 method. Building mass sits directly under
            // it, and the daily and multiple-day variants each add their own segment below it.
            string specificReheatNonResidentialBuildingRoot =
                specificReheatMethod2012Root + ".ReheatNonResidentialBuilding";

            // Bound to cmbBuildingMass.
            string buildingMass = specificReheatNonResidentialBuildingRoot + ".BuildingMassType";

            // Daily reheat nests one level deeper than the residential case. The daily reheat time
            // path resolves to
            // "Data.Conditions.Reheat.SpecificReheatMethod2012.ReheatNonResidentialBuilding.DailyReheat.ReheatTime"
            // for the "Data" prefix. The daily and multiple-day subtrees reuse the leaf names
            // ReheatTime and NightSetback, so only this middle segment tells them apart.
            string dailyReheat = specificReheatNonResidentialBuildingRoot + ".DailyReheat";

            string timeOfDailyReheatProperty = dailyReheat + ".ReheatTime";

            string nightSetbackDailyReheatProperty = dailyReheat + ".NightSetback";

            // Feeds cmbMultipleDaysReheatTime and cmbMultipleDaysNightSetback. The night-setback
            // combo is listed alone, with no label of its own.
            string multipleDayReheat = specificReheatNonResidentialBuildingRoot + ".MultipleDayReheat";

            string timeOfMultipleDaysReheatProperty = multipleDayReheat + ".ReheatTime";

            string nightSetbackMultipleDaysReheatProperty = multipleDayReheat + ".NightSetback";

            // The second method root sits beside SpecificReheatMethod2012 under Reheat. Every
            // control in the egbSpecificReheat2017And2023 box is bound to a path built from this
            // "SpecificReheatMethod2017" string. Unlike the 2012 method, its residential and
            // non-residential variants are flat properties on this object rather than nested
            // subobjects.
            string specificReheatMethod2017Root = reheatPropertyRoot + ".SpecificReheatMethod2017";

            string specificReheat2017TypeProperty = specificReheatMethod2017Root + ".Type";

            string reheatFactor2017Property = specificReheatMethod2017Root + ".ReheatFactor";

            // Cooling type and air change type are bound to cmbCoolingType2017 and
            // cmbAirChangeType2017 in the 2017 box.
            string coolingType2017Property = specificReheatMethod2017Root + ".CoolingType";

            string airChangeType2017Property = specificReheatMethod2017Root + ".AirChangeType";

            // Three separate night-setback properties, one residential and two non-residential
            // ("Limited" and "Free"), are each bound to their own combo.
            string nightSetbackResidential2017Property =
                specificReheatMethod2017Root + ".NightSetbackTypeResidential";

            string nightSetbackNonResidentialLimited2017Property =
                specificReheatMethod2017Root + ".NightSetbackTypeNonResidentialLimited";

            string nightSetbackNonResidentialFree2017Property =
                specificReheatMethod2017Root + ".NightSetbackTypeNonResidentialFree";

            // Only residential and "NonResidentialFree" reheat-time properties are bound. No
            // limited variant is bound for reheat time, unlike for night setback.
            string reheatTimeResidential2017Property = specificReheatMethod2017Root + ".ReheatTimeTypeResidential";

            string reheatTimeNonResidentialFree2017Property =
                specificReheatMethod2017Root + ".ReheatTimeTypeNonResidentialFree";

            // The summer design temperature root. Its three paths go to cmbSummer and the summer
            // day and night editors, which come after the winter rows inside egbDesignTemperature.
            string designTemperaturesSummerRoot = roomRequirementDataPropertyRoot + ".DesignTemperaturesSummer";

            // The HasDefaultTemperature flag is bound to a combo editor, cmbSummer, not to a
            // checkbox. Its winter counterpart is bound the same way to cmbWinter.
            string hasCustomDefaultTemperatureSummerProperty = designTemperaturesSummerRoot + ".HasDefaultTemperature";

            string customDefaultTemperatureSummerDayProperty = designTemperaturesSummerRoot + ".TemperatureDay";

            string customDefaultTemperatureSummerNightProperty = designTemperaturesSummerRoot + ".TemperatureNight";

            // The winter root adds ActivityType, which has no summer counterpart, in addition to
            // the flag and the day and night temperatures.
            string designTemperaturesWinterRoot = roomRequirementDataPropertyRoot + ".DesignTemperaturesWinter";

            string hasCustomDefaultTemperatureWinterProperty = designTemperaturesWinterRoot + ".HasDefaultTemperature";

            // Bound to cmbActivity, listed between the winter flag row and the winter day and
            // night editors.
            string activityTypeWinterProperty = designTemperaturesWinterRoot + ".ActivityType";

            string customDefaultTemperatureWinterDayProperty = designTemperaturesWinterRoot + ".TemperatureDay";

            string customDefaultTemperatureWinterNightProperty = designTemperaturesWinterRoot + ".TemperatureNight";

            // Personal influence, summer moisture and permitted temperature rise each come as a
            // flag plus a value under OtherDesignParameters. Each pair is bound to a control for
            // the flag and a numeric editor for the value in egbOtherDesignSettings.
            string otherDesignParametersRoot = roomRequirementDataPropertyRoot + ".OtherDesignParameters";

            string hasPersonalInfluenceProperty = otherDesignParametersRoot + ".HasPersonalInfluence";

            string personalInfluenceTemperatureRiseProperty = otherDesignParametersRoot + ".PersonalInfluenceTemperatureRise";

            // The local names say humidity, but the bound segments are "HasMoistureSummer" and
            // "MoistureSummer". The flag goes to the combo cmbAverageHumidity. The value goes to
            // uneAverageHumidity in a RelevancyModeType.Visible set, the second and last set
            // marked that way.
            string hasHumiditySummerProperty = otherDesignParametersRoot + ".HasMoistureSummer";

            string humiditySummerProperty = otherDesignParametersRoot + ".MoistureSummer";

            // "Allowed" in the local names maps to "PermittedTemperatureRiseSummer" in the path.
            // The flag is bound to chkAllowedTemperatureIncrease and the value to
            // uneAllowedTemperatureIncrease.
            string hasAllowedTemperatureIncreaseProperty = otherDesignParametersRoot + ".HasPermittedTemperatureRiseSummer";

            string allowedTemperatureIncreaseProperty = otherDesignParametersRoot + ".PermittedTemperatureRiseSummer";

            // Requirements is a sibling of Conditions directly under the prefix. It becomes
            // "Data.Requirements" or "ActualData.Requirements". Every control in
            // egbRoomRequirements is bound below it.
            string requirementsRoot = dataPrefix + ".Requirements";

            // Resolves to "<prefix>.Requirements.VentilationAirFlowIsAccordingToBuildingDecree".
            // It is bound to chkFanAirflowRateCompliesWithBuildingCode, the last entry of the
            // whole tree.
            string isVentilationAirFlowAccordingBuildingCode =
                requirementsRoot + ".VentilationAirFlowIsAccordingToBuildingDecree";

            // Bound to chkSummerComfort, the first row of the room requirements group.
            string hasSummerComfortRequirementProperty = requirementsRoot + ".HasSummerComfortRequirement";

            // Every summer comfort value sits under this subobject: the type, two temperature and
            // hour pairs, the Atg settings and the predicted mean vote. The flag that enables it
            // lives one level up, on Requirements itself.
            string summerComfortRoot = requirementsRoot + ".SummerComfortRequirement";

            string summerComfortRequirementType = summerComfortRoot + ".Type";

            // The first pair is Temperature1 with MaxNumberOfHours1, and the second is
            // Temperature2 with MaxNumberOfHours2. Each value is bound to its own numeric editor
            // with surrounding labels, and the second temperature row starts with lblAnd.
            string temperature1Property = summerComfortRoot + ".Temperature1";

            string maximumHours1Property = summerComfortRoot + ".MaxNumberOfHours1";

            string temperature2Property = summerComfortRoot + ".Temperature2";

            string maximumHours2Property = summerComfortRoot + ".MaxNumberOfHours2";

            // The four Atg properties are each bound to an ultraComboEditor control listed alone,
            // without a label entry in its set. Two of them cover the A-to-D and A-to-C
            // requirement classes separately.
            string atgCalculationMethodologyTypeProperty = summerComfortRoot + ".AtgCalculationMethodologyType";

            string atgRequirementsClassAtoDProperty = summerComfortRoot + ".AtgRequirementsClassAToD";

            string atgRequirementsClassAtoCProperty = summerComfortRoot + ".AtgRequirementsClassAToC";

            string atgClassTypeProperty = summerComfortRoot + ".AtgClassType";

            // Bound to uneSummerComfortPMV, listed between lblSmallerThan and its unit label.
            string predictedMeanVoteProperty = summerComfortRoot + ".PredictedMeanVote";

            // The winter comfort block mirrors summer, with a flag on Requirements and a subobject
            // holding the values. It has only a type and a minimum temperature.
            string hasWinterComfortRequirementProperty = requirementsRoot + ".HasWinterComfortRequirement";

            string winterComfortRoot = requirementsRoot + ".WinterComfortRequirement";

            string winterComfortRequirementType = winterComfortRoot + ".Type";

            // Bound to uneWinterComfortCustom, listed with its unit label.
            string minimumTemperatureProperty = winterComfortRoot + ".MinimumTemperature";

            // The tree has five top-level groups, each headed by a group box: description, reheat,
            // design temperature, other design settings and room requirements. Only the
            // description group gets the extra boolean, which is true exactly in ModeB, the same
            // mode that switches the prefix to "ActualData". "Name" and "Colour" are the only
            // paths without the prefix, so they are given relative to the binding root. Inside the
            // reheat group, the two method boxes are nested ControlSets of their own, followed by
            // the shared equipment and mass-factor rows.
            ViewControlContainer.Set = new ControlSet(new[]
            {
                new ControlSet(egbDescription, ViewInputMode == ComponentInputModeType.ModeB, new[]
                {
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblName),
                        new ControlInfo(txtName, "Name")
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblVisualisation),
                        new ControlInfo(colVisualisation, "Colour")
                    })
                }),
                new ControlSet(egbReheat, new[]
                {
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblOperatingMode),
                        new ControlInfo(cmbOperatingMode, operationMode)
                    }),
                    new ControlSet(egbSpecificReheat2012, new[]
                    {
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblReheatType),
                            new ControlInfo(cmbReheatType, specificReheatType)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(uneReheatTypeCustom, specificReheatFactor),
                            new ControlInfo(lblReheatTypeCustomUnit)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblReheatFactorResultValue)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblSpacerNightSetback)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblReheatTime),
                            new ControlInfo(cmbReheatTime, timeOfReheatResidentialBuildingProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblNightSetback),
                            new ControlInfo(cmbNightSetback, nightSetbackResidentialBuildingProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblBuildingMass),
                            new ControlInfo(cmbBuildingMass, buildingMass)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblOperatingLimitation),
                            new ControlInfo(lblOperatingLimitationReheatTime),
                            new ControlInfo(lblDaily),
                            new ControlInfo(cmbDailyReheatTime, timeOfDailyReheatProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblOperatingLimitationNightSetback),
                            new ControlInfo(cmbDailyNightSetback, nightSetbackDailyReheatProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblMultipleDays),
                            new ControlInfo(cmbMultipleDaysReheatTime, timeOfMultipleDaysReheatProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(cmbMultipleDaysNightSetback, nightSetbackMultipleDaysReheatProperty)
                        })
                    }),
                    new ControlSet(egbSpecificReheat2017And2023, new[]
                    {
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblType2017),
                            new ControlInfo(cmbType2017, specificReheat2017TypeProperty)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(uneReheatFactor2017, reheatFactor2017Property),
                            new ControlInfo(lblReheatFactor2017Unit)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblCoolingType2017),
                            new ControlInfo(cmbCoolingType2017, coolingType2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblAirChangeType2017),
                            new ControlInfo(cmbAirChangeType2017, airChangeType2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblNightSetbackTypeResidential2017),
                            new ControlInfo(cmbNightSetbackTypeResidential2017, nightSetbackResidential2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblNightSetbackTypeNonResidentialLimited2017),
                            new ControlInfo(
                                cmbNightSetbackTypeNonResidentialLimited2017,
                                nightSetbackNonResidentialLimited2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblNightSetbackTypeNonResidentialFree2017),
                            new ControlInfo(
                                cmbNightSetbackTypeNonResidentialFree2017,
                                nightSetbackNonResidentialFree2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblReheatTimeTypeResidential2017),
                            new ControlInfo(cmbReheatTimeTypeResidential2017, reheatTimeResidential2017Property)
                        }),
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblReheatTimeTypeNonResidentialFree2017),
                            new ControlInfo(
                                cmbReheatTimeTypeNonResidentialFree2017,
                                reheatTimeNonResidentialFree2017Property)
                        })
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblMassOfEquipment),
                        new ControlInfo(uneMassOfEquipment, massOfEquipmentProperty),
                        new ControlInfo(lblMassOfEquipmentUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblSpecificHeatOfEquipment),
                        new ControlInfo(uneSpecificHeatOfEquipment, specificHeatOfEquipmentProperty),
                        new ControlInfo(lblSpecificHeatOfEquipmentUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblAdjustmentColdMaterials),
                        new ControlInfo(uneAdjustmentColdMaterials, extraPowerDueToColdSurfacesProperty),
                        new ControlInfo(lblAdjustmentColdMaterialsUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlSet(new[]
                        {
                            new ControlInfo(lblMassFactor),
                            new ControlInfo(cmbMassFactorType, blockOrModuleMassFactorTypeProperty)
                        }),
                        new ControlSet(RelevancyModeType.Visible, new []
                        {
                            new ControlInfo(uneMassFactor, userDefinedMassFactorProperty),
                            new ControlInfo(lblMassFactorUnit)
                        })
                    })
                }),
                new ControlSet(egbDesignTemperature, new[]
                {
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblDay),
                        new ControlInfo(lblNight),
                        new ControlInfo(lblWinter),
                        new ControlInfo(cmbWinter, hasCustomDefaultTemperatureWinterProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblActivity),
                        new ControlInfo(cmbActivity, activityTypeWinterProperty),
                        new ControlInfo(lblActivityAdditional)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneWinterCustomDay, customDefaultTemperatureWinterDayProperty),
                        new ControlInfo(lblWinterCustomDayUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneWinterCustomNight, customDefaultTemperatureWinterNightProperty),
                        new ControlInfo(lblWinterCustomNightUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblSummer),
                        new ControlInfo(cmbSummer, hasCustomDefaultTemperatureSummerProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneSummerCustomDay, customDefaultTemperatureSummerDayProperty),
                        new ControlInfo(lblSummerCustomDayUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneSummerCustomNight, customDefaultTemperatureSummerNightProperty),
                        new ControlInfo(lblSummerCustomNightUnit)
                    })
                }),
                new ControlSet(egbOtherDesignSettings, new[]
                {
                    new ControlSet(new[]
                    {
                        new ControlInfo(chkHasPersonalInfluence, hasPersonalInfluenceProperty),
                        new ControlInfo(lblPersonalInfluenceTemperatureRiseAdditional)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(unePersonalInfluenceTemperatureRise, personalInfluenceTemperatureRiseProperty),
                        new ControlInfo(lblPersonalInfluenceTemperatureRiseUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(chkAllowedTemperatureIncrease, hasAllowedTemperatureIncreaseProperty),
                        new ControlInfo(lblAllowedTemperatureIncreaseAdditional)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneAllowedTemperatureIncrease, allowedTemperatureIncreaseProperty),
                        new ControlInfo(lblAllowedTemperatureIncreaseUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblAverageHumidity),
                        new ControlInfo(cmbAverageHumidity, hasHumiditySummerProperty)
                    }),
                    new ControlSet(RelevancyModeType.Visible, new []
                    {
                        new ControlInfo(uneAverageHumidity, humiditySummerProperty),
                        new ControlInfo(lblAverageHumidityUnit)
                    })
                }),
                new ControlSet(egbRoomRequirements, new[]
                {
                    new ControlSet(new[]
                    {
                        new ControlInfo(chkSummerComfort, hasSummerComfortRequirementProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(cmbSummerComfortType, summerComfortRequirementType)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblFrom1),
                        new ControlInfo(uneToSmallerThanDegree1, temperature1Property),
                        new ControlInfo(lblToSmallerThanDegree1Unit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblSmallerThan1),
                        new ControlInfo(uneToSmallerThanHour1, maximumHours1Property),
                        new ControlInfo(lblToSmallerThanHour1UnitAndSmallerThan)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblAnd),
                        new ControlInfo(lblFrom2),
                        new ControlInfo(uneToSmallerThanDegree2, temperature2Property),
                        new ControlInfo(lblToSmallerThanDegree2Unit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblSmallerThan2),
                        new ControlInfo(uneToSmallerThanHour2, maximumHours2Property),
                        new ControlInfo(lblToSmallerThanHour2Unit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(ultraComboEditorAtgCalculationMethodologyType,
                            atgCalculationMethodologyTypeProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(ultraComboEditorAtgRequirementsClassAToD, atgRequirementsClassAtoDProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(ultraComboEditorAtgRequirementsClassAToC, atgRequirementsClassAtoCProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(ultraComboEditorAtgClassType, atgClassTypeProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(lblSmallerThan),
                        new ControlInfo(uneSummerComfortPMV, predictedMeanVoteProperty),
                        new ControlInfo(lblSummerComfortPMVUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(chkWinterComfort, hasWinterComfortRequirementProperty)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(cmbWinterComfort, winterComfortRequirementType)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(uneWinterComfortCustom, minimumTemperatureProperty),
                        new ControlInfo(lblWinterComfortCustomUnit)
                    }),
                    new ControlSet(new[]
                    {
                        new ControlInfo(chkFanAirflowRateCompliesWithBuildingCode, isVentilationAirFlowAccordingBuildingCode)
                    })
                })
            });

            // This runs after the tree is assigned, the step in which cmbMassFactorType is listed
            // with its MassFactorType path. Indexing DataBindings[0] fails if that collection is
            // empty, so this line depends on the assignment above having left a binding on the
            // combo. The handler is attached to the combo that precedes the Visible-mode mass
            // factor set.
            cmbMassFactorType.DataBindings[0].BindingComplete += MassFactorTypeRoomRequirementsUserControlBindingComplete;
            // The same pattern for cmbAverageHumidity. It is bound to HasMoistureSummer and
            // precedes the other Visible-mode set, which holds uneAverageHumidity. Like the line
            // above, this needs a binding at index 0 and must stay after the Set assignment.
            cmbAverageHumidity.DataBindings[0].BindingComplete += AverageHumidityRoomRequirementsUserControlBindingComplete;
        }
    }
}
