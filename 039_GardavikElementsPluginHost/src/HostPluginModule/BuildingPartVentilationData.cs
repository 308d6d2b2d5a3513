/*
 * Exposes one building part to the plugin host's ventilation module as a set of air flow rates in
 * m³/h, for the heat-loss case and for the day, night and conditional night building-simulation
 * cases. Init binds the building part and the variant, and takes the part's first room as the
 * reference room that every later flow query is computed for. Each displayed supply, exhaust or
 * exchange value goes through FlowRatesAreValid and then one of the two Try methods. Supply and
 * exhaust are both read from a single signed net supply flow, split by sign. Natural-flow values
 * for visualization come from ventilation balance flows. Injected functions can replace both the
 * validity check and the flow lookup.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Resources;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using HostVentilationModule = Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    /// <summary>
    /// Every field of this class is NonSerialized, so serialization keeps none of them. After
    /// deserialization, Init has to run again before any flow getter is read, or the getters hit
    /// null fields.
    /// </summary>
    [Serializable]
    internal class BuildingPartVentilationData : HostVentilationModule.BuildingPartVentilationDataBase, INativeAccess
    {
        /// <summary>
        /// When set, its result replaces RoomVentilationData.SupplySourceIsValid. It takes no
        /// operation mode, so it gives the same answer for every mode.
        /// </summary>
        [NonSerialized]
        private readonly Func<bool> _flowRatesAreValidFunc;
        /// <summary>
        /// When set, this replaces RoomVentilationData.GetVentilationFlows. It gets no mode, room
        /// or variant, so every visualization property sees the same flows.
        /// </summary>
        [NonSerialized]
        private readonly Func<VentilationBalanceFlows?> _getVentilationFlowsFunc;

        /// <summary>
        /// Bound only by the first Init call. Later calls keep it, even if they pass a different
        /// container.
        /// </summary>
        [NonSerialized]
        private BuildingPart _buildingPart;
        /// <summary>
        /// Reset on every Init to the first room that the building part returns. Every flow,
        /// conversion and validity check is computed for this room.
        /// </summary>
        [NonSerialized]
        private Room _priorityRoom;
        /// <summary>
        /// The variant that every flow lookup and unit conversion is evaluated in.
        /// </summary>
        [NonSerialized]
        private Variant _variant;

        /// <summary>
        /// Neither function is set here, so validity and flows both come from RoomVentilationData.
        /// </summary>
        public BuildingPartVentilationData()
        {
        }

        /// <summary>
        /// Only the validity function is set. Flow lookups for visualization still use
        /// RoomVentilationData.
        /// </summary>
        internal BuildingPartVentilationData(Func<bool> flowRatesAreValidFunc)
        {
            _flowRatesAreValidFunc = flowRatesAreValidFunc;
        }

        /// <summary>
        /// The provider is stored per instance, so it applies only to this instance.
        /// </summary>
        internal BuildingPartVentilationData(Func<VentilationBalanceFlows?> getVentilationFlowsFunc)
        {
            _getVentilationFlowsFunc = getVentilationFlowsFunc;
        }

        /// <summary>
        /// Must run before any other member is used, because all flow getters dereference the
        /// fields set here.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // A null variant falls back to the current variant of the current project version,
            // resolved through the service locator when Init is called.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            // The type check runs only while no part is bound. A repeated Init therefore accepts
            // any container and only refreshes the variant and the reference room.
            if (_buildingPart == null)
            {
                if (dataContainer is BuildingPart buildingPart)
                {
                    _buildingPart = buildingPart;
                }
                else
                {
                    // The message comes from the localized resources, and the parameter name
                    // identifies the offending argument.
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
                }
            }

            // First throws InvalidOperationException if the part has no rooms, so a building part
            // with no rooms cannot be initialised.
            _priorityRoom = _buildingPart.GetRooms().First();
        }

        /// <summary>
        /// Asks the building part whether the given room is its best room. The answer does not
        /// depend on the reference room chosen in Init.
        /// </summary>
        public override bool SupplyFlowsTo(RoomBase room)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            // The room must be a ModuleRoom whose wrapped container is a Room. Any other type
            // makes the casts throw InvalidCastException.
            var priorityRoom = (Room)((ModuleRoom)room).WrappedDataContainer;
            return _buildingPart.IsBestRoom(priorityRoom);
        }

        /// <summary>
        /// Maps the mode to a calculation module and a time of day: General gives HeatLoss and Day,
        /// Day gives BuildingSimulation and Day, Night gives BuildingSimulation and Night, and
        /// NightConditional gives BuildingSimulation and NightVentilation. The result is signed, so
        /// a negative value means net exhaust.
        /// </summary>
        public override bool TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode operationMode, out double flowRate)
        {
            bool flowRatesAreValid = FlowRatesAreValid(operationMode);
            // When flows are invalid, the switch is skipped. An unknown mode then returns false
            // with a rate of 0 instead of throwing.
            if (flowRatesAreValid)
            {
                CalculationModuleType calculationModuleType;
                AirFlowRateValue airFlowRateValue;
                switch (operationMode)
                {
                    case HostVentilationModule.VentilationOperationMode.General:
                        calculationModuleType = CalculationModuleType.HeatLoss;
                        airFlowRateValue = _buildingPart.DetermineNetSupplyFlowRate(_priorityRoom, calculationModuleType, TimeOfDayType.Day, _variant);
                        break;

                    case HostVentilationModule.VentilationOperationMode.Day:
                        calculationModuleType = CalculationModuleType.BuildingSimulation;
                        airFlowRateValue = _buildingPart.DetermineNetSupplyFlowRate(_priorityRoom, calculationModuleType, TimeOfDayType.Day, _variant);
                        break;

                    case HostVentilationModule.VentilationOperationMode.Night:
                        calculationModuleType = CalculationModuleType.BuildingSimulation;
                        airFlowRateValue = _buildingPart.DetermineNetSupplyFlowRate(_priorityRoom, calculationModuleType, TimeOfDayType.Night, _variant);
                        break;

                    case HostVentilationModule.VentilationOperationMode.NightConditional:
                        calculationModuleType = CalculationModuleType.BuildingSimulation;
                        airFlowRateValue = _buildingPart.DetermineNetSupplyFlowRate(_priorityRoom, calculationModuleType, TimeOfDayType.NightVentilation, _variant);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(operationMode), operationMode, null);
                }
                // The module type chosen in the switch is kept in a local because the unit
                // conversion needs the same one as the lookup.
                flowRate = (double)_priorityRoom.ConvertAirFlowRateToMeter3PerHour(calculationModuleType, airFlowRateValue, _variant);
            }
            else
            {
                flowRate = 0;
            }

            return flowRatesAreValid;
        }

        /// <summary>
        /// The exchange lookup takes no time of day. Day, Night and NightConditional therefore all
        /// return the same BuildingSimulation value, and only General differs.
        /// </summary>
        public override bool TryGetExchangeFlowRate(HostVentilationModule.VentilationOperationMode operationMode, out double flowRate)
        {
            bool flowRatesAreValid = FlowRatesAreValid(operationMode);
            if (flowRatesAreValid)
            {
                CalculationModuleType calculationModuleType;
                AirFlowRateValue exchangeFlowRateValue;
                switch (operationMode)
                {
                    case HostVentilationModule.VentilationOperationMode.General:
                        calculationModuleType = CalculationModuleType.HeatLoss;
                        exchangeFlowRateValue = _buildingPart.DetermineExchangeFlowRate(_priorityRoom, calculationModuleType, _variant);
                        break;

                    case HostVentilationModule.VentilationOperationMode.Day:
                    case HostVentilationModule.VentilationOperationMode.Night:
                    case HostVentilationModule.VentilationOperationMode.NightConditional:
                        calculationModuleType = CalculationModuleType.BuildingSimulation;
                        exchangeFlowRateValue = _buildingPart.DetermineExchangeFlowRate(_priorityRoom, calculationModuleType, _variant);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(operationMode), operationMode, null);
                }
                // Math.Abs makes the reported exchange rate non-negative whatever sign the
                // conversion returns. For example, -45 is reported as 45.
                flowRate = Math.Abs((double)_priorityRoom.ConvertAirFlowRateToMeter3PerHour(calculationModuleType, exchangeFlowRateValue, _variant));
            }
            else
            {
                flowRate = 0;
            }

            return flowRatesAreValid;
        }

        [Display(Name = "ReferenceRoomNameCaption", ResourceType = typeof(PublicResources))]
        public override string ReferenceRoomName => _priorityRoom.Name;

        /// <summary>
        /// Null when the part has no other room than the reference room. DisplayFormat then shows
        /// "---".
        /// </summary>
        [Display(Name = "OtherRoomNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override string OtherRoomName => _buildingPart.GetOtherRoom(_priorityRoom)?.Name;

        /// <summary>
        /// The Visible attribute names its visibility method with a string literal, while the
        /// sibling properties use nameof. Renaming IsVisibleVentilationHeatLoss must update this
        /// literal too.
        /// </summary>
        [Visible(false, "IsVisibleVentilationHeatLoss")]
        [Display(Name = "SupplyFlowRateHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateHeatLoss
        {
            get
            {
                // Only the positive part of the signed net supply is shown. For example, +80
                // becomes 80, -120 becomes 0, and invalid flows give null, which is displayed as
                // "---".
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.General, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? flowRate : 0)
                    : (double?)null;
            }
        }

        /// <summary>
        /// Heat-loss flow columns are visible only while Ventilation.FlowRatesHeatLoss is visible
        /// in the native aspect, checked by reflection on each call.
        /// </summary>
        public static bool IsVisibleVentilationHeatLoss()
        {
            return typeof(Ventilation).GetProperty(nameof(Ventilation.FlowRatesHeatLoss)).IsVisibleInNativeAspect();
        }

        [Visible(false, nameof(IsVisibleVentilationHeatLoss))]
        [Display(Name = "ExhaustFlowRateHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateHeatLoss
        {
            get
            {
                // Reads the same signed net supply as the supply property and reports its negative
                // part as a positive exhaust. For example, -120 becomes 120 and +80 becomes 0, so
                // at most one of the pair is non-zero.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.General, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? 0 : -flowRate)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationHeatLoss))]
        [Display(Name = "ExchangeFlowRateHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateHeatLoss
        {
            get
            {
                // Passes the exchange rate through unchanged. It is already non-negative because
                // of Math.Abs in TryGetExchangeFlowRate.
                bool flowRateWasObtained = TryGetExchangeFlowRate(HostVentilationModule.VentilationOperationMode.General, out double flowRate);
                return flowRateWasObtained
                    ? flowRate
                    : (double?)null;
            }
        }

        /// <summary>
        /// Always hidden from the property grid. It only feeds the flow visualization with the
        /// natural supply flow.
        /// </summary>
        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationHeatLoss
        {
            get
            {
                // Uses the balance flows for the heat-loss mode, not the net supply from
                // TryGetSupplyFlowRate, and does not consult FlowRatesAreValid.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.General,
                    flows => flows.SupplyFlowRateNatural);
            }
        }

        /// <summary>
        /// The natural exhaust counterpart of the property above. It is also hidden and
        /// visualization-only.
        /// </summary>
        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalHeatLossCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationHeatLoss
        {
            get
            {
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.General,
                    flows => flows.ExhaustFlowRateNatural);
            }
        }

        /// <summary>
        /// Uses the same positive-part rule as the heat-loss supply, but with the
        /// BuildingSimulation module and daytime flows.
        /// </summary>
        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "SupplyFlowRateDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateDayBuildingSimulation
        {
            get
            {
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.Day, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? flowRate : 0)
                    : (double?)null;
            }
        }

        /// <summary>
        /// Building-simulation columns follow the visibility of
        /// Ventilation.FlowRatesBuildingSimulation in the native aspect.
        /// </summary>
        public static bool IsVisibleVentilationBuildingSimulation()
        {
            return typeof(Ventilation).GetProperty(nameof(Ventilation.FlowRatesBuildingSimulation)).IsVisibleInNativeAspect();
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExhaustFlowRateDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateDayBuildingSimulation
        {
            get
            {
                // Reports the negated negative part of the daytime net supply, so supply and
                // exhaust are never both positive.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.Day, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? 0 : -flowRate)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExchangeFlowRateDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateDayBuildingSimulation
        {
            get
            {
                // Has the same value as the night and conditional exchange properties, because the
                // exchange lookup ignores the time of day.
                bool flowRateWasObtained = TryGetExchangeFlowRate(HostVentilationModule.VentilationOperationMode.Day, out double flowRate);
                return flowRateWasObtained
                    ? flowRate
                    : (double?)null;
            }
        }

        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation
        {
            get
            {
                // Natural supply for the day mode. It is null when no balance flows exist, and 0
                // when this part is not the room's main envelope part.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.Day,
                    flows => flows.SupplyFlowRateNatural);
            }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalDayBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation
        {
            get
            {
                // Natural exhaust for the day mode, under the same null and zero rules as the
                // supply counterpart.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.Day,
                    flows => flows.ExhaustFlowRateNatural);
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "SupplyFlowRateNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateNightBuildingSimulation
        {
            get
            {
                // Night mode uses TimeOfDayType.Night. Negative net supply again shows as 0 here.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.Night, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? flowRate : 0)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExhaustFlowRateNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateNightBuildingSimulation
        {
            get
            {
                // Takes the negative part of the night net supply and shows it as a positive
                // exhaust value.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.Night, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? 0 : -flowRate)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExchangeFlowRateNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateNightBuildingSimulation
        {
            get
            {
                // Identical to the day exchange value, because DetermineExchangeFlowRate receives
                // no time of day.
                bool flowRateWasObtained = TryGetExchangeFlowRate(HostVentilationModule.VentilationOperationMode.Night, out double flowRate);
                return flowRateWasObtained
                    ? flowRate
                    : (double?)null;
            }
        }

        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation
        {
            get
            {
                // Natural supply for the night mode, read from the balance flows of the reference
                // room.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.Night,
                    flows => flows.SupplyFlowRateNatural);
            }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalNightBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation
        {
            get
            {
                // Natural exhaust for the night mode. Non-zero only when this part is the
                // reference room's main envelope part.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.Night,
                    flows => flows.ExhaustFlowRateNatural);
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "SupplyFlowRateConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -23296)]
        public override double? SupplyFlowRateConditionalBuildingSimulation
        {
            get
            {
                // The conditional mode maps to TimeOfDayType.NightVentilation in
                // TryGetSupplyFlowRate.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.NightConditional, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? flowRate : 0)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExhaustFlowRateConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -23296)]
        public override double? ExhaustFlowRateConditionalBuildingSimulation
        {
            get
            {
                // Takes the negative part of the NightVentilation net supply and shows it as a
                // positive exhaust value.
                bool flowRateWasObtained = TryGetSupplyFlowRate(HostVentilationModule.VentilationOperationMode.NightConditional, out double flowRate);
                return flowRateWasObtained
                    ? (flowRate >= 0 ? 0 : -flowRate)
                    : (double?)null;
            }
        }

        [Visible(false, nameof(IsVisibleVentilationBuildingSimulation))]
        [Display(Name = "ExchangeFlowRateConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.Bidirectional, ArgbColorValue = -23296)]
        public override double? ExchangeFlowRateConditionalBuildingSimulation
        {
            get
            {
                // Same BuildingSimulation exchange value as the day and night modes.
                bool flowRateWasObtained = TryGetExchangeFlowRate(HostVentilationModule.VentilationOperationMode.NightConditional, out double flowRate);
                return flowRateWasObtained
                    ? flowRate
                    : (double?)null;
            }
        }

        [Visible(false)]
        [Display(Name = "SupplyFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSource, ArgbColorValue = -16776961)]
        public override double? SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation
        {
            get
            {
                // Natural supply for the conditional mode. The balance flows are requested with
                // the NightConditional mode.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.NightConditional,
                    flows => flows.SupplyFlowRateNatural);
            }
        }

        [Visible(false)]
        [Display(Name = "ExhaustFlowRateNaturalConditionalBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [FlowVisualization(FlowType = FlowType.UnidirectionalSink, ArgbColorValue = -65536)]
        public override double? ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation
        {
            get
            {
                // Natural exhaust for the conditional mode, under the same null and zero rules as
                // the other visualization properties.
                return GetFlowRateForFlowVisualization(HostVentilationModule.VentilationOperationMode.NightConditional,
                    flows => flows.ExhaustFlowRateNatural);
            }
        }

        /// <summary>
        /// An injected function takes precedence whenever one is present, because the
        /// null-coalescing fallback runs only when the function is null. The fallback checks the
        /// supply source of the reference room for the given mode and variant.
        /// </summary>
        private bool FlowRatesAreValid(HostVentilationModule.VentilationOperationMode operationMode)
        {
            return _flowRatesAreValidFunc?.Invoke()
                   ?? RoomVentilationData.SupplySourceIsValid(operationMode, _priorityRoom, _variant);
        }

        /// <summary>
        /// Returns null when no balance flows exist, 0 when the reference room's main envelope part
        /// is missing or is not this building part, and otherwise the selected flow in m³/h. This
        /// keeps a room's natural flow from being drawn on every part of that room.
        /// </summary>
        private double? GetFlowRateForFlowVisualization(
            HostVentilationModule.VentilationOperationMode ventilationOperationMode,
            Func<VentilationBalanceFlows, AirFlowRateInMeter3PerHour> getFlowRateFunc)
        {
            VentilationBalanceFlows? balanceFlows = GetRoomVentilationFlows(ventilationOperationMode, _priorityRoom, _variant);
            if (balanceFlows.HasValue)
            {
                // The main envelope part is looked up for the reference room and compared with the
                // bound part using ==.
                bool samePart = RoomVentilationData.TryGetMainEnvelopePart(_priorityRoom, _variant, out BuildingPart part)
                                && part == _buildingPart;
                return samePart ? getFlowRateFunc(balanceFlows.Value).Value : 0;
            }

            return null;
        }

        /// <summary>
        /// The room and variant arguments are used only by the RoomVentilationData fallback. The
        /// injected provider ignores them along with the mode.
        /// </summary>
        private VentilationBalanceFlows? GetRoomVentilationFlows(
            HostVentilationModule.VentilationOperationMode ventilationOperationMode, Room room, Variant variant)
        {
            if (_getVentilationFlowsFunc == null)
            {
                return RoomVentilationData.GetVentilationFlows(ventilationOperationMode, room, variant);
            }

            return _getVentilationFlowsFunc();
        }
    }
}
