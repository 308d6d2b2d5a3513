/*
 * Refreshes the room-requirements control from its presenter's current object. The requirements
 * data comes from either an aspect or a template. Visibility, text and highlight colour of labels
 * and inputs follow the heat-loss method, the calculation modules that are licensed and used, the
 * input mode and the legacy winter and summer choices. UpdateControls suspends layout, sets the
 * controls, raises ViewUpdated through UpdateTimeSchedule and resumes layout on both of its exits.
 * InitializeControls fills the combo boxes with localized enum values, and InitializeTimeSchedule
 * puts the time-schedule child into its panel. CreatePresenter builds the presenter that
 * UpdateControls reads through ViewPresenter, so it has to run before any refresh.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView
{
    public partial class RoomRequirementsUserControl : ViewComponentBase, IRoomRequirementsView
    {
        /// <summary>
        /// Calls the base refresh first, then suspends layout on this control and its children so
        /// the many Visible changes below do not each trigger a relayout.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);
            // An aspect supplies its ActualData; anything else is cast to a template and its Data
            // is used. A current object of any other type makes the cast throw
            // InvalidCastException, and a null current object makes the Data access throw
            // NullReferenceException.
            var roomRequirements = ViewPresenter.CurrentObject is Aspect<RoomRequirementsData, RoomRequirementsTemplate> aspect
                ? aspect.ActualData
                : ((RoomRequirementsTemplate)ViewPresenter.CurrentObject).Data;
            // The early exit resumes layout in the same order as the normal end, children first
            // and then this control, so the control is not left suspended.
            if (roomRequirements == null)
            {
                ControlsHelper.ResumeLayoutChildren(Controls);
                ResumeLayout();
                return;
            }

            // Of the reheat settings, only the 2012 specific method is read below.
            var reheat = roomRequirements.Conditions.Reheat;

            // The spacer and the reheat-factor result label are shown only when the presenter
            // reports the 2012 wizard method.
            lblSpacerNightSetback.Visible = ViewPresenter.HasWizardMethod2012;
            lblReheatFactorResultValue.Visible = ViewPresenter.HasWizardMethod2012;

            // The day and night header labels start out visible when either custom night input is
            // visible. Each ModeB block below can switch them on, but nothing later switches them
            // off.
            var visibleCustomNights = uneSummerCustomNight.Visible || uneWinterCustomNight.Visible;
            lblDay.Visible = lblNight.Visible = visibleCustomNights;

            var reheatFactor = reheat.SpecificReheatMethod2012.GetReheatFactor();

            var value = reheatFactor.Value;
            // A NaN factor shows as "-". Any other value is formatted with one decimal and the
            // unit, so 12.36 becomes "12.4 W/m²", using the current culture's decimal separator.
            lblReheatFactorResultValue.Text = !double.IsNaN(value) ? value.ToString("f1") + " W/m²" : "-";

            // The "licensed and used" flags decide which room-type-dependent labels appear. The
            // "highlighted" flags below only choose their colour.
            var methodologyIncludesLossHeating = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.HeatLossCalculation);
            var methodologyIncludesLossCn = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.CoolingNeedCalculation);
            var methodologyIncludesLossBs = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.BuildingSimulation);

            var lossHeatingHighlighted = ViewPresenter.ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType.HeatLossCalculation);
            var lossCnHighlighted = ViewPresenter.ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType.CoolingNeedCalculation);
            var lossBsHighlighted = ViewPresenter.ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType.BuildingSimulation);
            
            // Outside read mode, the activity and personal-influence controls are hidden unless
            // the method is Method2023. Nothing in this method makes them visible again.
            if (ViewInputMode != ComponentInputModeType.ReadOnly && ViewPresenter.HeatLossCalculationMethod != HeatLossCalculationMethod.Method2023)
            {
                lblActivity.Visible = false;
                cmbActivity.Visible = false;
                lblActivityAdditional.Visible = false;
                chkHasPersonalInfluence.Visible = false;
                unePersonalInfluenceTemperatureRise.Visible = false;
                lblPersonalInfluenceTemperatureRiseUnit.Visible = false;
                lblPersonalInfluenceTemperatureRiseAdditional.Visible = false;
            }

            // Convert.ToBoolean turns a null combo value into false, so no selection counts as not
            // legacy.
            var winterLegacy = Convert.ToBoolean(cmbWinter.Value);
            // The winter label is shown when heat loss or building simulation is in use and the
            // legacy winter choice is true. The block below reads this result back.
            lblDependentOnRoomTypeWinter.Visible = (methodologyIncludesLossHeating || methodologyIncludesLossBs) &&
                                                   winterLegacy;
                      
            // Only in ModeB with the winter label shown are the predefined day and night design
            // temperatures fetched from the heat-loss module and shown with their units. In every
            // other case those four controls are hidden, but their previous values are kept.
            if (ViewInputMode == ComponentInputModeType.ModeB && lblDependentOnRoomTypeWinter.Visible)
            {
                uneWinterPredefinedDay.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.HeatLossCalculation, SeasonType.Winter, TimeOfDayType.Day);
                uneWinterPredefinedNight.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.HeatLossCalculation, SeasonType.Winter, TimeOfDayType.Night);
                uneWinterPredefinedDay.Visible = true;
                lblWinterPredefinedDayUnit.Visible = true;
                uneWinterPredefinedNight.Visible = true;
                lblWinterPredefinedNightUnit.Visible = true;
                lblDay.Visible = true;
                lblNight.Visible = true;
            }
            else
            {
                uneWinterPredefinedDay.Visible = false;
                lblWinterPredefinedDayUnit.Visible = false;
                uneWinterPredefinedNight.Visible = false;
                lblWinterPredefinedNightUnit.Visible = false;
            }

            // One chained assignment gives the three winter labels the same colour. Color.Empty
            // lets each label fall back to its default colour when neither heat loss nor building
            // simulation is highlighted.
            lblWinterPredefinedDayUnit.Appearance.ForeColor = lblDependentOnRoomTypeWinter.Appearance.ForeColor = lblWinterPredefinedNightUnit.Appearance.ForeColor =
                lossHeatingHighlighted || lossBsHighlighted ? UserSettings.ModulesHighlightColor : System.Drawing.Color.Empty;

            // Both summer labels need the legacy summer choice. The cooling-need label also needs
            // the cooling-need module, and the building-simulation label needs building
            // simulation, so both labels can be shown at the same time.
            var summerLegacy = Convert.ToBoolean(cmbSummer.Value);
            lblSummerCNDependentOnRoomType.Visible = methodologyIncludesLossCn && summerLegacy;
            lblSummerBSDependentOnRoomType.Visible = methodologyIncludesLossBs && summerLegacy;

            // Follows the winter pattern, with the design temperatures taken from the cooling-need
            // module.
            if (ViewInputMode == ComponentInputModeType.ModeB && lblSummerCNDependentOnRoomType.Visible)
            {
                uneSummerCNPredefinedDay.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.CoolingNeedCalculation, SeasonType.Summer, TimeOfDayType.Day);
                uneSummerCNPredefinedNight.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.CoolingNeedCalculation, SeasonType.Summer, TimeOfDayType.Night);
                uneSummerCNPredefinedDay.Visible = true;
                lblSummerCNPredefinedDayUnit.Visible = true;
                uneSummerCNPredefinedNight.Visible = true;
                lblSummerCNPredefinedNightUnit.Visible = true;
                lblDay.Visible = true;
                lblNight.Visible = true;
            }
            else
            {
                uneSummerCNPredefinedDay.Visible = false;
                lblSummerCNPredefinedDayUnit.Visible = false;
                uneSummerCNPredefinedNight.Visible = false;
                lblSummerCNPredefinedNightUnit.Visible = false;
            }

            // The cooling-need labels are highlighted only by the cooling-need module.
            lblSummerCNPredefinedDayUnit.Appearance.ForeColor = lblSummerCNDependentOnRoomType.Appearance.ForeColor = lblSummerCNPredefinedNightUnit.Appearance.ForeColor =
                lossCnHighlighted ? UserSettings.ModulesHighlightColor : System.Drawing.Color.Empty;

            
            // Follows the same pattern for building simulation. It is checked separately from the
            // cooling-need block, so both sets of predefined inputs can be shown together.
            if (ViewInputMode == ComponentInputModeType.ModeB && lblSummerBSDependentOnRoomType.Visible)
            {
                uneSummerBSPredefinedDay.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.BuildingSimulation, SeasonType.Summer, TimeOfDayType.Day);
                uneSummerBSPredefinedNight.Value = ViewPresenter.GetDesignTemperature(CalculationModuleType.BuildingSimulation, SeasonType.Summer, TimeOfDayType.Night);
                uneSummerBSPredefinedDay.Visible = true;
                lblSummerBSPredefinedDayUnit.Visible = true;
                uneSummerBSPredefinedNight.Visible = true;
                lblSummerBSPredefinedNightUnit.Visible = true;
                lblDay.Visible = true;
                lblNight.Visible = true;
            }
            else
            {
                uneSummerBSPredefinedDay.Visible = false;
                lblSummerBSPredefinedDayUnit.Visible = false;
                uneSummerBSPredefinedNight.Visible = false;
                lblSummerBSPredefinedNightUnit.Visible = false;
            }

            // The building-simulation labels take their colour only from building simulation,
            // while the winter labels also react to heat loss.
            lblSummerBSPredefinedDayUnit.Appearance.ForeColor = lblSummerBSDependentOnRoomType.Appearance.ForeColor = lblSummerBSPredefinedNightUnit.Appearance.ForeColor =
                lossBsHighlighted ? UserSettings.ModulesHighlightColor : System.Drawing.Color.Empty;

            // The library link and its input label share this single visibility result, which is
            // computed for the "Requirements" key from the licensed and used native modules and
            // the used exposed types.
            var isVisibleLibraryLink = IsVisible(roomRequirements, "Requirements", ViewPresenter.LicensedAndUsedNativeModules, ViewPresenter.UsedExposedTypes);

            lnk2TimescheduleLibrary.Visible = isVisibleLibraryLink;
            lblTimescheduleInput.Visible = isVisibleLibraryLink;
            // The label colour is computed for the same key, but from the highlighted native
            // modules.
            lblTimescheduleInput.Appearance.ForeColor = TextColor(roomRequirements, "Requirements", ViewPresenter.LicensedAndUsedAndHighlightedNativeModules);
            // Whether the link is enabled is set apart from its visibility: it is disabled
            // whenever FollowTemplate is true, even if it is shown.
            lnk2TimescheduleLibrary.Enabled = !FollowTemplate;

            // Outside read mode, and only when heating load is in use, the controls of the method
            // that is not in force are hidden. Method2012 hides the 2017/2023 reheat group and the
            // equipment mass inputs. Every other method hides the 2012 reheat group and the
            // mass-factor inputs. This switch never sets anything visible.
            if (ViewInputMode != ComponentInputModeType.ReadOnly && methodologyIncludesLossHeating)
            {
                switch (ViewPresenter.HeatLossCalculationMethod)
                {
                    case HeatLossCalculationMethod.Method2012:
                        egbSpecificReheat2017And2023.Visible = false;
                        lblMassOfEquipment.Visible = false;
                        uneMassOfEquipment.Visible = false;
                        lblMassOfEquipmentUnit.Visible = false;
                        lblSpecificHeatOfEquipment.Visible = false;
                        uneSpecificHeatOfEquipment.Visible = false;
                        lblSpecificHeatOfEquipmentUnit.Visible = false;
                        break;
                    // Covers every method other than Method2012.
                    default:
                        egbSpecificReheat2012.Visible = false;
                        lblMassFactor.Visible = false;
                        cmbMassFactorType.Visible = false;
                        uneMassFactor.Visible = false;
                        lblMassFactorUnit.Visible = false;
                        break;
                }
            }
            // ViewUpdated is raised after all controls are set but before layout resumes, so
            // handlers see the final visibility and values.
            UpdateTimeSchedule();

            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout();
        }

        private void UpdateTimeSchedule()
        {
            // The null-conditional call makes this a no-op when nobody subscribes.
            ViewUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each combo is bound to the localized values of one enum, either by passing its Type or
        /// through the generic overload. NightSetbackNonResidentialBuilding feeds both the daily
        /// and the multiple-days night setback combos.
        /// </summary>
        private void InitializeControls()
        {
            ControlsHelper.BindLocalizedEnum(cmbReheatType, typeof(ReheatType));
            ControlsHelper.BindLocalizedEnum(cmbOperatingMode, typeof(ReheatOperationMode));
            ControlsHelper.BindLocalizedEnum(cmbReheatTime, typeof(ReheatTimeResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbMassFactorType, typeof(MassFactorType));
            ControlsHelper.BindLocalizedEnum(cmbNightSetback, typeof(NightSetbackResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbBuildingMass, typeof(BuildingMassType));
            ControlsHelper.BindLocalizedEnum(cmbDailyReheatTime, typeof(DailyReheatTimeNonResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbDailyNightSetback, typeof(NightSetbackNonResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbMultipleDaysReheatTime, typeof(MultipleDayReheatTimeNonResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbMultipleDaysNightSetback, typeof(NightSetbackNonResidentialBuilding));
            ControlsHelper.BindLocalizedEnum(cmbSummerComfortType, typeof(SummerComfortRequirementType));
            ControlsHelper.BindLocalizedEnum<AtgCalculationMethodologyType>(ultraComboEditorAtgCalculationMethodologyType);
            ControlsHelper.BindLocalizedEnum<AtgRequirementsClassAToDType>(ultraComboEditorAtgRequirementsClassAToD);
            ControlsHelper.BindLocalizedEnum<AtgRequirementsClassAToCType>(ultraComboEditorAtgRequirementsClassAToC);
            ControlsHelper.BindLocalizedEnum<AtgClassType>(ultraComboEditorAtgClassType);
            ControlsHelper.BindLocalizedEnum(cmbWinterComfort, typeof(WinterComfortRequirementType));
            ControlsHelper.BindLocalizedEnum(cmbHumidityOfAir, typeof(HumidityRequirementClass));
            ControlsHelper.BindLocalizedEnum(cmbType2017, typeof(ReheatTypeMethod2017));
            ControlsHelper.BindLocalizedEnum(cmbCoolingType2017, typeof(ReheatCoolingType));
            ControlsHelper.BindLocalizedEnum(cmbAirChangeType2017, typeof(AirChangeType));
            ControlsHelper.BindLocalizedEnum(cmbNightSetbackTypeResidential2017, typeof(NightSetbackTypeResidential));
            ControlsHelper.BindLocalizedEnum(cmbNightSetbackTypeNonResidentialLimited2017, typeof(NightSetbackTypeNonResidentialLimited));
            ControlsHelper.BindLocalizedEnum(cmbNightSetbackTypeNonResidentialFree2017, typeof(NightSetbackTypeNonResidentialFree));
            ControlsHelper.BindLocalizedEnum(cmbReheatTimeTypeResidential2017, typeof(ReheatTimeTypeResidential));
            ControlsHelper.BindLocalizedEnum(cmbReheatTimeTypeNonResidentialFree2017, typeof(ReheatTimeTypeNonResidentialFree));
            ControlsHelper.BindLocalizedEnum(cmbActivity, typeof(DesignTemperatureActivityType));
        }

        /// <summary>
        /// Adds the time-schedule control to the panel's ClientArea. ResumeLayout(false) lifts the
        /// suspension without forcing an immediate layout pass.
        /// </summary>
        private void InitializeTimeSchedule()
        {
            SuspendLayout();
            pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);
            ResumeLayout(false);
        }
        
        /// <summary>
        /// All four services must be registered in the container, since each one is resolved here.
        /// The presenter gets this view, so it can call back into the IRoomRequirementsView
        /// members.
        /// </summary>
        private void CreatePresenter()
        {
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
            var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
            var moduleHost = ServiceLocator.Container.Resolve<ModuleHostProvider>();

            base.ViewPresenter = new RoomRequirementsPresenter(this, projectManager, moduleInfoContainer, licenseProvider, moduleHost);
        }
    }
}
