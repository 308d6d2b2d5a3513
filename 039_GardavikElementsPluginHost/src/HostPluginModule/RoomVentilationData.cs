/*
 * Exposes one room's ventilation and infiltration figures, for one variant, as read-only
 * properties whose attributes set caption, unit, number format, visibility and flow drawing. Init
 * binds the room and variant, reads the room's actual ventilation data and computes four
 * balance-flow sets, one per operation mode; the mechanical, natural and exchange properties then
 * only read those cached sets. Infiltration properties instead read the ventilation data on each
 * access and convert stored values through the room into m³/h, using the calculation module for
 * heat loss, cooling need or building simulation. Static helpers map an operation mode to a
 * calculation module and a time of day, and pick the largest wall or roof envelope part, whose
 * presence turns the natural flows meant for flow visualization into 0. Static IsVisible methods
 * decide most properties' visibility by checking whether the matching domain property is visible
 * in the native aspect.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Globalization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Framework;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using BuildingPartType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType;


namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    /// <summary>
    /// Holds only runtime references, all marked NonSerialized, so a deserialized instance has a
    /// null room, data and variant and empty flow sets until Init runs again. Every property getter
    /// depends on Init having run first.
    /// </summary>
    [Serializable]
    internal class RoomVentilationData : RoomVentilationDataBase, INativeAccess
    {
        /// <summary>
        /// Bound once by the first Init. Later Init calls keep this room even if they pass another
        /// container.
        /// </summary>
        [NonSerialized]
        private Room _room;
        /// <summary>
        /// The room's actual ventilation for _variant, read in Init. The supply flag, person count
        /// and all infiltration properties read through it.
        /// </summary>
        [NonSerialized]
        private VentilationData _ventilationData;
        /// <summary>
        /// Heat-loss flows, from the General mode. Null when the room could not determine flow
        /// rates, which makes every heat-loss flow property return null.
        /// </summary>
        [NonSerialized]
        private VentilationBalanceFlows? _ventilationFlowsHeatLoss;
        /// <summary>
        /// Building-simulation flows for the Day mode; null when none could be determined.
        /// </summary>
        [NonSerialized]
        private VentilationBalanceFlows? _ventilationFlowsDayBuildingSimulation;
        /// <summary>
        /// Building-simulation flows for the Night mode; null when none could be determined.
        /// </summary>
        [NonSerialized]
        private VentilationBalanceFlows? _ventilationFlowsNightBuildingSimulation;
        /// <summary>
        /// Building-simulation flows for the NightConditional mode, which uses the NightVentilation
        /// time of day; null when none could be determined.
        /// </summary>
        [NonSerialized]
        private VentilationBalanceFlows? _ventilationFlowsConditionalBuildingSimulation;
        /// <summary>
        /// The variant that every lookup and unit conversion in this class uses. Init sets it on
        /// every call, unlike _room.
        /// </summary>
        [NonSerialized]
        private Variant _variant;

        /// <summary>
        /// Must run before any property is read, and again after deserialization. The steps are
        /// ordered: the variant and room are set first because the data lookup and the four flow
        /// computations below read both fields.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // A null variant falls back to the current variant of the current project version,
            // resolved through the service locator at the time of the call.
            _variant = variant ?? global::Gardavik.Elements.Common.ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            // The room is taken from the container only while none is bound, so re-initializing
            // refreshes the data and flows without rebinding the room.
            if (_room == null)
            {
                var room = dataContainer as Room;
                if (room != null)
                {
                    _room = room;
                }
                else
                {
                    // Any container that is not a Room, including null, fails here, and the
                    // variant assigned just above stays set.
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
                }
            }

            // Read again on every Init, so a second call with another variant switches all
            // data-based properties to that variant.
            _ventilationData = _room.GetActualVentilation(_variant);

            // All four flow sets are computed eagerly here and cached. Changes to the room after
            // Init are not seen until Init runs again.
            _ventilationFlowsHeatLoss = GetVentilationFlows(VentilationOperationMode.General);
            _ventilationFlowsDayBuildingSimulation = GetVentilationFlows(VentilationOperationMode.Day);
            _ventilationFlowsNightBuildingSimulation = GetVentilationFlows(VentilationOperationMode.Night);
            _ventilationFlowsConditionalBuildingSimulation = GetVentilationFlows(VentilationOperationMode.NightConditional);
        }

        /// <summary>
        /// Instance form of the static overload, fixed to the bound room and variant; needs Init to
        /// have set both.
        /// </summary>
        private VentilationBalanceFlows? GetVentilationFlows(VentilationOperationMode ventilationOperationMode)
        {
            return GetVentilationFlows(ventilationOperationMode, _room, _variant);
        }

        /// <summary>
        /// Maps the mode to a calculation module and time of day, then asks the room for its actual
        /// balance flows. It returns null when the room reports failure, so callers can tell "no
        /// flows" from flows that are zero.
        /// </summary>
        internal static VentilationBalanceFlows? GetVentilationFlows(VentilationOperationMode ventilationOperationMode, Room room, Variant variant)
        {
            // Checked before the mode is mapped, so a null room fails even for a mode that would
            // be rejected as out of range.
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            // Example: NightBuildingSimulation maps to BuildingSimulation with Night, and HeatLoss
            // maps to HeatLossCalculation with Day.
            var calculationModuleType = GetCalculationModuleType(ventilationOperationMode);
            // Example: NightConditional gives BuildingSimulation from the line above and
            // NightVentilation here.
            var timeOfDay = GetTImeOfDay(ventilationOperationMode);

            VentilationBalanceFlows flows;
            // The room decides whether flows can be determined for this module, time of day and
            // variant; the out value is used only on success.
            if (!room.TryDetermineActualFlowRatesVentilation(calculationModuleType, timeOfDay, variant, out flows))
            {
                // Turned into a null flow set, which the flow properties pass on as a null value
                // shown as "---".
                return null;
            }

            return flows;
        }

        /// <summary>
        /// HeatLoss is the only mode that uses HeatLossCalculation. All three simulation modes share
        /// BuildingSimulation and differ only by time of day.
        /// </summary>
        private static CalculationModuleType GetCalculationModuleType(VentilationOperationMode ventilationOperationMode)
        {
            switch (ventilationOperationMode)
            {
                case VentilationOperationMode.General:
                    return CalculationModuleType.HeatLossCalculation;
                case VentilationOperationMode.Day:
                case VentilationOperationMode.Night:
                case VentilationOperationMode.NightConditional:
                    return CalculationModuleType.BuildingSimulation;
                default:
                    // Only the four known modes are mapped; any other enum value throws.
                    throw new ArgumentOutOfRangeException("ventilationOperationMode", ventilationOperationMode, null);
            }
        }

        /// <summary>
        /// General and Day both give Day, so heat loss is looked up for daytime; Night and
        /// NightConditional give different times of day. Any other mode throws.
        /// </summary>
        private static Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType GetTImeOfDay(VentilationOperationMode ventilationOperationMode)
        {
            switch (ventilationOperationMode)
            {
                case VentilationOperationMode.General:
                case VentilationOperationMode.Day:
                    return Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.Day;

                case VentilationOperationMode.Night:
                    return Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.Night;

                case VentilationOperationMode.NightConditional:
                    // NightConditional is the only mode that maps to NightVentilation.
                    return Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.NightVentilation;

                default:
                    throw new ArgumentOutOfRangeException("ventilationOperationMode", ventilationOperationMode, null);
            }
        }

        /// <summary>
        /// Reads the user-defined flow rate for a mode from the simplified-input facade and
        /// converts it to m³/h with the room. The conversion runs in every branch; the returned
        /// bool reports whether the facade found a user-defined value, and callers should use
        /// flowRate only when it is true. Modes outside the four known ones throw before anything
        /// is converted.
        /// </summary>
        public override bool TryGetFlowRate(VentilationOperationMode operationMode, out double flowRate)
        {
            bool hasValue;
            CalculationModuleType calculationModuleType;
            AirFlowRateValue flowRateValue;
            switch (operationMode)
            {
                case VentilationOperationMode.General:
                    // HeatLoss converts with the HeatLossCalculation module. The simulation modes convert
                    // with BuildingSimulation, the same split as GetCalculationModuleType.
                    calculationModuleType = CalculationModuleType.HeatLossCalculation;
                    // Heat loss has its own facade call with no time of day. The three simulation
                    // modes share one call and pass Day, Night or NightVentilation, matching
                    // GetTImeOfDay.
                    hasValue = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationHeatLoss(_room, _variant, out flowRateValue);
                    break;
                case VentilationOperationMode.Day:
                    calculationModuleType = CalculationModuleType.BuildingSimulation;
                    hasValue = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationBuildingSimulation(_room, _variant, Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.Day, out flowRateValue);
                    break;
                case VentilationOperationMode.Night:
                    calculationModuleType = CalculationModuleType.BuildingSimulation;
                    hasValue = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationBuildingSimulation(_room, _variant, Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.Night, out flowRateValue);
                    break;
                case VentilationOperationMode.NightConditional:
                    calculationModuleType = CalculationModuleType.BuildingSimulation;
                    hasValue = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationBuildingSimulation(_room, _variant, Gardavik.NuoGui.DomainModel.ProjectModel.TimeOfDayType.NightVentilation, out flowRateValue);                    
                    break;
                default:
                    throw new ArgumentOutOfRangeException("operationMode", operationMode, null);
            }

            // Same unit conversion the infiltration properties use; the module chosen in the
            // switch decides which conversion the room applies.
            flowRate = (double)_room.ConvertAirFlowRateToMeter3PerHour(calculationModuleType, flowRateValue, _variant);

            // Reports the facade's answer, not whether the conversion gave a non-zero value.
            return hasValue;
        }

        /// <summary>
        /// Resolved from the service locator on every access rather than stored, so it needs no
        /// serialization. Being virtual and internal, it can be overridden to supply another
        /// facade.
        /// </summary>
        internal virtual ISimplifiedInputDataContainerFacade SimplifiedInputDataContainerFacade
        {
            get
            {
                return global::Gardavik.Elements.Common.ServiceLocator.Container.Resolve<ISimplifiedInputDataContainerFacade>();
            }
        }

        /// <summary>
        /// Instance form of the static check, using the bound room and variant.
        /// </summary>
        private bool SupplySourceIsValid(VentilationOperationMode operationMode)
        {
            return SupplySourceIsValid(operationMode, _room, _variant);
        }

        /// <summary>
        /// Heat loss counts as valid only when the actual ventilation's supply source is
        /// UserDefined. Every simulation mode is always valid. A null room throws, and any other
        /// mode throws after the ventilation has been read.
        /// </summary>
        internal static bool SupplySourceIsValid(VentilationOperationMode operationMode, Room room, Variant variant)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            // Read fresh from the room for the given variant, not from the data cached by Init, so
            // the static form works without an initialized instance.
            var ventilation = room.GetActualVentilation(variant).Ventilation;
            switch (operationMode)
            {
                case VentilationOperationMode.General:
                    return ventilation.SupplySource == VentilationSupplySource.UserDefined;
                case VentilationOperationMode.Day:
                case VentilationOperationMode.Night:
                case VentilationOperationMode.NightConditional:
                    // The supply source is not consulted for Day, Night or NightConditional.
                    return true;
                default:
                    throw new ArgumentOutOfRangeException("operationMode", operationMode, null);
            }
        }

        /// <summary>
        /// Hidden from display and read from the ventilation data cached at Init.
        /// </summary>
        [Visible(false)]
        public override bool SpecifiesSupply
        {
            get
            {
                return _ventilationData.Ventilation.SpecifiesSupplyFlow;
            }
        }

        #region NumberOfPersons

        /// <summary>
        /// Computed on each read from the person density, using the room and variant, so it
        /// reflects the room's current state rather than a value taken at Init.
        /// </summary>
        [Visible(false, "IsVisibleNumberOfPersons")]
        [Display(Name = "NumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double NumberOfPersons
        {
            get { return _ventilationData.PersonDensity.NumberOfPersons(_room, _variant); }
        }

        /// <summary>
        /// The Visible attribute above refers to this method by its name as a string. It looks up
        /// the person density's ValueBasedOnUnit property by reflection and returns its
        /// native-aspect visibility.
        /// </summary>
        public static bool IsVisibleNumberOfPersons()
        {
            return typeof(PersonDensity).GetProperty("ValueBasedOnUnit").IsVisibleInNativeAspect();
        }

        #endregion

        #region InfiltrationHeatLossWithMechanicalSystems

        /// <summary>
        /// Returned in dm³/(s·m² Ag) without unit conversion, unlike the m³/h infiltration
        /// properties.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationHeatLoss")]
        [Display(Name = "InfiltrationQv10HeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s·m² Ag)")]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = "---")]
        public override double? InfiltrationQv10HeatLoss
        {
            get
            {
                // Only one of InfiltrationQv10HeatLoss and InfiltrationRateHeatLoss carries a
                // value for a given type. InfiltrationAmount fills the rate, and the other types fill
                // Qv10.
                var flowRateHeatLoss = _ventilationData.Infiltration.FlowRateHeatLoss;
                switch (flowRateHeatLoss.TypeForHeatLoss)
                {
                    case InfiltrationTypeHeatLoss.MaximumQv10:
                        // MaximumQv10 ignores the stored Qv10 and returns the fixed
                        // non-residential maximum.
                        return (double)InfiltrationFlowRateHeatLoss.MaximumQv10NonResidential;
                    case InfiltrationTypeHeatLoss.Qv10:
                        return (double)flowRateHeatLoss.Qv10;
                    case InfiltrationTypeHeatLoss.InfiltrationAmount:
                        // Null here is shown as "---" by the display format, while
                        // InfiltrationRateHeatLoss carries the value.
                        return null;                    
                    default:
                        // A type added to the enum but not handled here throws when read, rather
                        // than showing an empty value.
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, flowRateHeatLoss.TypeForHeatLoss));
                }
            }
        }

        /// <summary>
        /// Shared by both heat-loss infiltration properties; checks the native-aspect visibility of
        /// the infiltration's FlowRateHeatLoss property.
        /// </summary>
        public static bool IsVisibleInfiltrationHeatLoss()
        {
            return typeof(Infiltration).GetProperty("FlowRateHeatLoss").IsVisibleInNativeAspect();
        }

        /// <summary>
        /// Example: with type Qv10 this returns null and InfiltrationQv10HeatLoss returns the
        /// stored Qv10; with InfiltrationAmount the stored amount is converted to m³/h here and the
        /// Qv10 property returns null.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationHeatLoss")]
        [Display(Name = "InfiltrationRateHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double? InfiltrationRateHeatLoss
        {
            get
            {
                var flowRateHeatLoss = _ventilationData.Infiltration.FlowRateHeatLoss;
                switch (flowRateHeatLoss.TypeForHeatLoss)
                {
                    case InfiltrationTypeHeatLoss.MaximumQv10:
                    case InfiltrationTypeHeatLoss.Qv10:
                        // Both Qv10-based types are given by InfiltrationQv10HeatLoss instead.
                        return null;
                    case InfiltrationTypeHeatLoss.InfiltrationAmount:
                        var flowRateValue = flowRateHeatLoss.FlowRate;
                        // The stored value and unit are rewrapped and converted with the
                        // HeatLossCalculation module, giving m³/h.
                        var flowRate = _room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.HeatLossCalculation, new AirFlowRateValue(flowRateValue.FlowRate, flowRateValue.Unit), _variant);
                        return (double)flowRate;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, flowRateHeatLoss.TypeForHeatLoss));
                }
            }
        }

        #endregion

        #region InfiltrationCoolingNeedWithMechanicalSystems
        
        /// <summary>
        /// Reads the cooling-need infiltration from the ventilation data cached at Init and
        /// converts it on each read.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationCoolingNeed")]
        [Display(Name = "InfiltrationRateCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double InfiltrationRateCoolingNeed
        {
            get
            {
                // Unlike heat loss, this value is never null. NoInfiltration yields 0 instead.
                var flowRateCoolingNeed = _ventilationData.Infiltration.FlowRateCoolingNeed;
                double flowRate;
                switch (flowRateCoolingNeed.TypeForCoolingNeed)
                {
                    case InfiltrationTypeCoolingNeed.NoInfiltration:
                        // Zero, not null, so the display shows 0.0 rather than "---".
                        flowRate = 0;
                        break;
                    case InfiltrationTypeCoolingNeed.InfiltrationAmount:
                        var flowRateValue = flowRateCoolingNeed.FlowRate;
                        // Cooling need converts with the CoolingNeedCalculation module, which no other
                        // property in this class uses.
                        flowRate = (double)_room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.CoolingNeedCalculation, new AirFlowRateValue(flowRateValue.FlowRate, flowRateValue.Unit), _variant);
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, flowRateCoolingNeed.TypeForCoolingNeed));
                }

                return flowRate;
            }
        }

        /// <summary>
        /// Checks the native-aspect visibility of the infiltration's FlowRateCoolingNeed property.
        /// </summary>
        public static bool IsVisibleInfiltrationCoolingNeed()
        {
            return typeof(Infiltration).GetProperty("FlowRateCoolingNeed").IsVisibleInNativeAspect();
        }
        #endregion

        #region ExchangeFlowRateBuildingSimulation
        
       
        /// <summary>
        /// The building-simulation infiltration stores one rate per wind speed, 0, 3 and 6, sharing
        /// one unit. Each property takes its own rate and converts it to m³/h with the
        /// BuildingSimulation module.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationBuildingSimulation")]
        [Display(Name = "InfiltrationRateBuildingSimulationAtWindSpeed0Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double InfiltrationRateBuildingSimulationAtWindSpeed0
        {
            get
            {
                var flowRateValue = _ventilationData.Infiltration.FlowRateBuildingSimulation.FlowRate;
                // The stored unit is kept and only the wind-speed-0 figure is passed to the room's
                // conversion.
                var flowRate = _room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.BuildingSimulation, new AirFlowRateValue(flowRateValue.FlowRateAtWindSpeed0, flowRateValue.Unit), _variant);
                return (double)flowRate;
            }
        }

        /// <summary>
        /// Shared by all three wind-speed properties; checks the native-aspect visibility of the
        /// infiltration's FlowRateBuildingSimulation property.
        /// </summary>
        public static bool IsVisibleInfiltrationBuildingSimulation()
        {
            return typeof(Infiltration).GetProperty("FlowRateBuildingSimulation").IsVisibleInNativeAspect();
        }

        /// <summary>
        /// Same conversion as the wind-speed-0 property, using the wind-speed-3 figure.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationBuildingSimulation")]
        [Display(Name = "InfiltrationRateBuildingSimulationAtWindSpeed3Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double InfiltrationRateBuildingSimulationAtWindSpeed3
        {
            get
            {
                var flowRate = _ventilationData.Infiltration.FlowRateBuildingSimulation.FlowRate;
                var convertedFlowRate = _room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.BuildingSimulation, new AirFlowRateValue(flowRate.FlowRateAtWindSpeed3, flowRate.Unit), _variant);
                return (double)convertedFlowRate;
            }
        }

        /// <summary>
        /// Same conversion as the wind-speed-0 property, using the wind-speed-6 figure.
        /// </summary>
        [Visible(false, "IsVisibleInfiltrationBuildingSimulation")]
        [Display(Name = "InfiltrationRateBuildingSimulationAtWindSpeed6Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        
        public override double InfiltrationRateBuildingSimulationAtWindSpeed6
        {
            get
            {
                var flowRate = _ventilationData.Infiltration.FlowRateBuildingSimulation.FlowRate;
                var convertedFlowRate = _room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.BuildingSimulation, new AirFlowRateValue(flowRate.FlowRateAtWindSpeed6, flowRate.Unit), _variant);
                return (double)convertedFlowRate;
            }
        }

        #endregion

              #region Heat loss

        /// <summary>
        /// Each property in this group reads one field of the heat-loss flow set cached at Init.
        /// None converts units or calls the room again.
        /// </summary>
        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "SupplyFlowRateMechanicalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSourceWithBeginAccent, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateMechanicalHeatLoss
        {
            // The null-conditional read gives null when no heat-loss flows were found; otherwise
            // the field is converted to a nullable double.
            get { return (double?)_ventilationFlowsHeatLoss?.SupplyFlowRateMechanical; }
        }

        /// <summary>
        /// Shared by all heat-loss flow properties; checks the native-aspect visibility of the
        /// ventilation's FlowRatesHeatLoss property.
        /// </summary>
        public static bool IsVisibleVentilationHeatLoss()
        {
            return typeof(Ventilation).GetProperty("FlowRatesHeatLoss").IsVisibleInNativeAspect();
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "ExhaustFlowRateMechanicalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSinkWithBeginAccent, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateMechanicalHeatLoss
        {
            // Null exactly when the heat-loss flow set is null, like every other property of this
            // group.
            get { return (double?)_ventilationFlowsHeatLoss?.ExhaustFlowRateMechanical; }
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "SupplyFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalHeatLoss
        {
            // Also read, through a lambda, by SupplyFlowRateNaturalForFlowVisualizationHeatLoss.
            get { return (double?)_ventilationFlowsHeatLoss?.SupplyFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "ExhaustFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalHeatLoss
        {
            // Also read, through a lambda, by ExhaustFlowRateNaturalForFlowVisualizationHeatLoss.
            get { return (double?)_ventilationFlowsHeatLoss?.ExhaustFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "SupplyFlowRateExchangeHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateExchangeHeatLoss
        {
            get { return (double?)_ventilationFlowsHeatLoss?.SupplyFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "ExhaustFlowRateExchangeHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateExchangeHeatLoss
        {
            get { return (double?)_ventilationFlowsHeatLoss?.ExhaustFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "ExchangeFlowRateHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateHeatLoss
        {
            // Displayed with two decimals, while the supply and exhaust rates of this group use
            // one.
            get { return (double?)_ventilationFlowsHeatLoss?.ExchangeFlowRate; }
        }

        #endregion

        #region Hybrid // Faseverklaring nacalculatie_4
        /// <summary>
        /// Always hidden. It feeds flow drawing with the natural heat-loss supply, replaced by 0
        /// when the room has a wall or roof envelope part.
        /// </summary>
        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationHeatLoss
        {
            // The lambda reads this instance's own heat-loss property, so the same null rule
            // applies before the envelope check.
            get { return GetFlowRateForFlowVisualization(flows => flows.SupplyFlowRateNaturalHeatLoss); }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationHeatLoss
        {
            // Same rule as the supply counterpart, applied to the natural heat-loss exhaust.
            get { return GetFlowRateForFlowVisualization(flows => flows.ExhaustFlowRateNaturalHeatLoss); }
        }

        #endregion

        #region Day

        /// <summary>
        /// This group reads the Day flow set cached at Init; the Night and Conditional groups below
        /// follow the same pattern with their own sets.
        /// </summary>
        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateMechanicalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSourceWithBeginAccent, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateMechanicalDayBuildingSimulation
        {
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.SupplyFlowRateMechanical; }
        }

        /// <summary>
        /// Shared by all three building-simulation groups; checks the native-aspect visibility of
        /// the ventilation's FlowRatesBuildingSimulation property.
        /// </summary>
        public static bool IsVisibleVentilationBuildingSimulation()
        {
            return typeof(Ventilation).GetProperty("FlowRatesBuildingSimulation").IsVisibleInNativeAspect();
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateMechanicalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSinkWithBeginAccent, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateMechanicalDayBuildingSimulation
        {
            // Null when Init could not determine Day flows.
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.ExhaustFlowRateMechanical; }
        }
        
        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalDayBuildingSimulation
        {
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.SupplyFlowRateNatural; }
        }


        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalDayBuildingSimulation
        {
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.ExhaustFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateExchangeDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateExchangeDayBuildingSimulation
        {
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.SupplyFlowRateExchange; }
        }


        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateExchangeDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateExchangeDayBuildingSimulation
        {
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.ExhaustFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExchangeFlowRateDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateDayBuildingSimulation
        {
            // Two decimals, like the other exchange flow rates.
            get { return (double?)_ventilationFlowsDayBuildingSimulation?.ExchangeFlowRate; }
        }


        #region Hybrid // Faseverklaring nacalculatie_4

        /// <summary>
        /// Always hidden. It draws the Day natural supply, or 0 when a wall or roof envelope part
        /// exists.
        /// </summary>
        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation
        {
            get { return GetFlowRateForFlowVisualization(flows => flows.SupplyFlowRateNaturalDayBuildingSimulation); }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation
        {
            // Same rule, applied to the Day natural exhaust.
            get { return GetFlowRateForFlowVisualization(flows => flows.ExhaustFlowRateNaturalDayBuildingSimulation); }
        }
        #endregion

        #endregion

        #region Night

        /// <summary>
        /// Reads the Night flow set cached at Init, which uses the Night time of day in the
        /// BuildingSimulation module.
        /// </summary>
        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateMechanicalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSourceWithBeginAccent, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateMechanicalNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.SupplyFlowRateMechanical; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateMechanicalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSinkWithBeginAccent, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateMechanicalNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.ExhaustFlowRateMechanical; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.SupplyFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.ExhaustFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateExchangeNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateExchangeNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.SupplyFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateExchangeNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateExchangeNightBuildingSimulation
        {
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.ExhaustFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExchangeFlowRateNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateNightBuildingSimulation
        {
            // Null when Init could not determine Night flows.
            get { return (double?)_ventilationFlowsNightBuildingSimulation?.ExchangeFlowRate; }
        }


        #region Hybrid // Faseverklaring nacalculatie_4

        /// <summary>
        /// Always hidden. It draws the Night natural supply, or 0 when a wall or roof envelope part
        /// exists.
        /// </summary>
        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation
        {
            get { return GetFlowRateForFlowVisualization(flows => flows.SupplyFlowRateNaturalNightBuildingSimulation); }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation
        {
            // Same rule, applied to the Night natural exhaust.
            get { return GetFlowRateForFlowVisualization(flows => flows.ExhaustFlowRateNaturalNightBuildingSimulation); }
        }


        #endregion

        #endregion

        #region Conditional

        /// <summary>
        /// Reads the NightConditional flow set cached at Init, which uses the NightVentilation time
        /// of day.
        /// </summary>
        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateMechanicalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSourceWithBeginAccent, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateMechanicalConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.SupplyFlowRateMechanical; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateMechanicalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSinkWithBeginAccent, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateMechanicalConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.ExhaustFlowRateMechanical; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.SupplyFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.ExhaustFlowRateNatural; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "SupplyFlowRateExchangeConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateExchangeConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.SupplyFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExhaustFlowRateExchangeConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateExchangeConditionalBuildingSimulation
        {
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.ExhaustFlowRateExchange; }
        }

        [Visible(false, "IsVisibleVentilationBuildingSimulation")]
        [Display(Name = "ExchangeFlowRateConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateConditionalBuildingSimulation
        {
            // Null when Init could not determine NightConditional flows.
            get { return (double?)_ventilationFlowsConditionalBuildingSimulation?.ExchangeFlowRate; }
        }


        #region Hybrid // Faseverklaring nacalculatie_4

        /// <summary>
        /// Always hidden. It draws the conditional natural supply, or 0 when a wall or roof
        /// envelope part exists.
        /// </summary>
        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation
        {
            get { return GetFlowRateForFlowVisualization(flows => flows.SupplyFlowRateNaturalConditionalBuildingSimulation); }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation
        {
            // Same rule, applied to the conditional natural exhaust.
            get { return GetFlowRateForFlowVisualization(data => data.ExhaustFlowRateNaturalConditionalBuildingSimulation); }
        }


        #endregion

        #endregion


        /// <summary>
        /// Takes one of this instance's natural flow properties and decides the value used for flow
        /// drawing. Example: a natural supply of 40 m³/h gives 0 when the room has any wall or roof
        /// envelope part, gives 40 when it has none, and a missing flow set gives null either way.
        /// </summary>
        private double? GetFlowRateForFlowVisualization(Func<RoomVentilationData, double?> getFlowRateFunc)
        {
            // Reads through the instance's own property, so the cached flow set from Init decides
            // whether a value exists.
            var flowRate = getFlowRateFunc(this);
            if (flowRate.HasValue)
            {
                BuildingPart buildingPart;
                // The found part itself is not used here, only whether one exists.
                if (!TryGetMainEnvelopePart(_room, _variant, out buildingPart))
                {
                    // With no wall or roof envelope part, the natural flow is passed through
                    // unchanged.
                    return flowRate;
                }

                // Any envelope wall or roof makes the value 0, which still differs from null, the
                // case with no flows.
                return 0;
            }

            // No flow set means no value, and the room's building parts are not queried.
            return null;
        }

        /// <summary>
        /// Picks the envelope wall or roof with the largest centre-to-centre area for the variant,
        /// and returns whether one was found; buildingPart is null when none qualifies. Static, so
        /// it needs no initialized instance.
        /// </summary>
        internal static bool TryGetMainEnvelopePart(Room room, Variant variant, out BuildingPart buildingPart)
        {
            // Example: envelope walls of 12 m² and 20 m² and a flat roof of 30 m² give the roof.
            // OrderByDescending is stable, so among equal areas the part listed first by the room
            // wins.
            buildingPart = room.GetBuildingParts().Where(x => x.IsEnvelopePart && IsWallOrRoof(x))
                .OrderByDescending(x => x.GetArea(room, AreaType.CentreToCentreDimensions, variant, false).Value)
                .FirstOrDefault();

            // False for a room without building parts, or when none is both an envelope part and a
            // wall or roof.
            return buildingPart != null;
        }

        /// <summary>
        /// Accepts Wall, FlatRoof and SlopingRoof only. Every other building part type is
        /// left out of the main envelope search, even when it is an envelope part.
        /// </summary>
        private static bool IsWallOrRoof(BuildingPart buildingPart)
        {
            return buildingPart.BuildingPartType == BuildingPartType.Wall ||
                buildingPart.BuildingPartType == BuildingPartType.FlatRoof ||
                buildingPart.BuildingPartType == BuildingPartType.SlopingRoof;
        }
    }
}
