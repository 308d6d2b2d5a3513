/*
 * Builds one "Room" XML element for a heat-loss calculation engine export from the calculation
 * data of a single room. The constructor reads the room's NativeRoomData aspect for the given
 * calculation process once and caches its organisation, emission, ventilation and design-condition
 * parts. GetRoomSection then runs a fixed sequence of Add* helpers that all append children to the
 * same XElement. Most helpers turn domain enums into the engine's integer codes through switches
 * that throw on values they do not map, which aborts the room's export. Area and ventilation
 * content is handed to AreaExport2023 and RoomVentilationExport, and several fallbacks raise
 * non-blocking user notifications instead of failing.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using log4net;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
    using Gardavik.Plugin.Framework;
    using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
    using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
    using Gardavik.Plugin.HostModules;
    using Gardavik.Plugin.HostModules.HostBuildingModule;
    using Properties;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

    /// <summary>
    /// All fields are assigned in the constructor and never reassigned, so an instance is bound to
    /// one room, one module and one calculation process. Each call to GetRoomSection builds a new
    /// element from that cached state.
    /// </summary>
    internal class RoomExport2023
    {
        /// <summary>
        /// Static and shared by every instance. In this class it is used only for NotifyUserFormat
        /// notifications, which report a condition to the user and let the export go on.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomExport));

        private readonly ProjectBase _project;
        /// <summary>
        /// This same instance is passed to AreaExport2023 and RoomVentilationExport, so room and
        /// unit numbers in every section come from one source.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly OrganisationData _organization;
        private readonly EmissionData _emission;
        private readonly VentilationData _ventilation;
        private readonly RoomDesignConditions _roomDesignConditions;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Read only in AddOrganizationData, where RoomLevel detail adds the
        /// ShellCalculationAccordingIsso57 element.
        /// </summary>
        private readonly HeatLossCalculationDetail _calculationDetail;
        private readonly RoomBase _room;
        private readonly ModuleBase _module;
        private readonly NativeRoomData _roomData;
        /// <summary>
        /// Type id of the building-group definition, resolved once from the module.
        /// GetBuildingGroup uses it to find a room's parent group, and it is also handed to
        /// RoomVentilationExport.
        /// </summary>
        private readonly Guid _buildingGroupDefinitionId;

        public RoomExport2023(CalculationProcessBase calculationProcess, HeatLossCalculationDetail calculationDetail, 
            UniqueNumbers uniqueNumbers, RoomBase room, ModuleBase module, ProjectBase project)
        {
            _calculationProcess = calculationProcess;
            _calculationDetail = calculationDetail;
            _uniqueNumbers = uniqueNumbers;
            // Only room is null-checked. The module is dereferenced at the end of this
            // constructor, and the remaining arguments are first used later. A null among them
            // therefore surfaces as a NullReferenceException at that point, not here.
            _room = room ?? throw new ArgumentNullException(nameof(room));
            _module = module;
            _project = project;

            // The aspect data is fetched once for this calculation process. The four sub-objects
            // cached below are what the Add* helpers read, so they see the room as it was at
            // construction.
            _roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
            _organization = _roomData.Organization;
            _emission = _roomData.Emission;
            _ventilation = _roomData.Ventilation;
            _roomDesignConditions = _roomData.Requirements.Conditions;

            // Resolved once here so the thermostat group check and the ventilation exporter share
            // the same definition id.
            _buildingGroupDefinitionId = _module.GetExternalDefinition<BuildingGroupDefinition>().TypeId;
        }

        /// <summary>
        /// Children are appended in the order of the calls below, so the XML element order follows
        /// this sequence. Any exception thrown by a helper propagates out of this method and no
        /// element is returned.
        /// </summary>
        public XElement GetRoomSection()
        {
            var element = new XElement("Room");

            // Id carries the number from UniqueNumbers, not the user-facing room number, which
            // goes into SNumber. GetNumberOfRoomWithThermostat uses the same call to reference
            // another room.
            var uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);
            element.Add(new XElement("Id", uniqueRoomNumber));
            // Room number and name both pass through FormattedWriter.CleanText before they are
            // written.
            element.Add(new XElement("SNumber", FormattedWriter.CleanText(_room.RoomNumber, false)));
            element.Add(new XElement("Description", FormattedWriter.CleanText(_room.Name, false)));
            // Skip is 1 when the room does not resolve as calculated for this module, and 0
            // otherwise. The remaining data is exported in both cases.
            var skip = !_room.CalculatedResolved(_module);
            element.Add(new XElement("Skip", skip ? 1 : 0));
            // Identical is written as the constant 1 for every room.
            element.Add(new XElement("Identical", 1));

            // Runs before AddOrganizationData but already reads _organization.IsResidential to
            // decide whether TypeOfActivity is written.
            AddDesignTemperature(element);

            AddOrganizationData(element);
            AddSystemData(element);
            AddReheatData(element);
            AddGeometricalData(element);
            AddAreaData(element);
            AddVentilationData(element);

            return element;
        }

        private void AddOrganizationData(XElement element)
        {
            // GetIntFromBool is called with custom codes here. A residential room gives 1 and a
            // non-residential room gives 2, not the usual 1/0.
            var isResidential = _organization.IsResidential;
            element.Add(new XElement("TypeOfBuilding", GetIntFromBool(isResidential, 1 /*part of a whole building*/, 2 /*whole building*/)));

            var roomType = GetRoomType(_organization.RoomType);
            element.Add(new XElement("Type", roomType));

            // Building function, room function and circulation data are written only for
            // non-residential rooms. Residential rooms skip them entirely, so GetUsageFunction is
            // never reached for them from this path.
            if (!isResidential)
            {
                // Only in Non-residential
                var usageFunction = GetUsageFunction(_organization.UsageFunction);
                element.Add(new XElement("FunctionBuilding", usageFunction));

                var roomFunction = GetRoomFunction(_organization);
                element.Add(new XElement("FunctionRoom", roomFunction));

                // The first tuple item picks which extra element follows
                // InputReductionCirculation. For example, UserDefinedReductionFactor gives option
                // 0 plus ReductionCirculation with the factor. OnePerHour gives option 2 plus
                // CirculationRate 1. CalculatedReductionFactor gives option 1 with no extra
                // element.
                var (inputCirculationOption, circulationRateMethod2017, airCirculationReductionFactor) = GetCirculationData();
                element.Add(new XElement("InputReductionCirculation", inputCirculationOption));
                switch (inputCirculationOption)
                {
                    // Option 0 is the only case in which the factor is not NaN, so NaN is never
                    // written.
                    case 0:
                        element.Add(new XElement("ReductionCirculation", airCirculationReductionFactor));
                        break;
                    case 1:
                        // Nothing to add, always valid
                        break;
                    // Option 2 comes only from the six fixed hourly rates, which are exactly the
                    // values GetCirculationRate accepts.
                    case 2:
                        element.Add(new XElement("CirculationRate", GetCirculationRate(circulationRateMethod2017)));
                        break;
                    // GetCirculationData returns only 0, 1 or 2, or throws itself, so this branch
                    // is reached only if that mapping changes.
                    default:
                        throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, inputCirculationOption));
                }
            }

            // Written for residential and non-residential rooms alike, as 1 or 0.
            element.Add(new XElement("OutsideThermalEnvelope", GetIntFromBool(_organization.RoomIsOutsideThermalEnvelope)));
            // Only room-level calculation detail carries the ISSO 57 shell flag. At any other
            // detail level the element is omitted.
            if (_calculationDetail == HeatLossCalculationDetail.RoomLevel)
            {
                element.Add(new XElement("ShellCalculationAccordingIsso57", GetIntFromBool(_organization.RoomIsAccordingToIsso57)));
            }
        }

        /// <summary>
        /// Maps the building use to the engine code; the engine numbering differs from the enum
        /// order, and the residential functions stop the export.
        /// </summary>
        private static int GetUsageFunction(UsageFunction usageFunction)
        {
            int isBuilding;
            // Each code from 1 to 10 is used by exactly one use. For example, Education gives 2
            // and Retail gives 8, so the codes cannot be derived from the enum's declaration
            // order.
            switch (usageFunction)
            {
                case UsageFunction.AssemblyFunction:
                    isBuilding = 1;
                    break;
                case UsageFunction.OfficeFunction:
                    isBuilding = 4;
                    break;
                case UsageFunction.IndustrialFunction:
                    isBuilding = 6;
                    break;
                case UsageFunction.OtherFunction:
                    isBuilding = 10;
                    break;
                case UsageFunction.EducationFunction:
                    isBuilding = 2;
                    break;
                case UsageFunction.HealthCareFunction:
                    isBuilding = 3;
                    break;
                case UsageFunction.SportsFunction:
                    isBuilding = 5;
                    break;
                case UsageFunction.TemporaryAccommodationFunction:
                    isBuilding = 7;
                    break;
                case UsageFunction.DetentionFunction:
                    isBuilding = 9;
                    break;
                case UsageFunction.RetailFunction:
                    isBuilding = 8;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(usageFunction), usageFunction, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return isBuilding;
        }

        /// <summary>
        /// Only education, detention and health care have detailed functions; every other use
        /// gets the general code 8.
        /// </summary>
        private static int GetRoomFunction(OrganisationData organization)
        {
            // The codes form ranges per use: 0 and 2 come from the assembly detail, 3 to 5 from
            // detention, 6 and 7 from health care, and 8 is the general code. No branch produces
            // 1.
            int roomFunction;
            switch (organization.UsageFunction)
            {
                case UsageFunction.EducationFunction:
                    // Education reads the DetailedAssemblyFunction value. An education room set to
                    // ChildCare gives 0, and one set to OtherSpace, AlcoholUse,
                    // PollutingActivities or WatchingSports gives 2.
                    roomFunction = GetDetailedAssemblyFunction(organization.DetailedAssemblyFunction);
                    break;
                case UsageFunction.DetentionFunction:
                    roomFunction = GetDetailedDetentionFunction(organization.DetailedDetentionFunction);
                    break;
                case UsageFunction.HealthCareFunction:
                    roomFunction = GetDetailedHealthCareFunction(organization.DetailedHealthCareFunction);
                    break;
                // Office and Retail are listed but fall through to the default, so they behave
                // like every other unlisted use.
                case UsageFunction.OfficeFunction:
                case UsageFunction.RetailFunction:
                default:
                    roomFunction = 8;
                    break;
            }

            return roomFunction;
        }

        /// <summary>
        /// Visit is the only health-care detail with its own code, 6. The three other listed
        /// details share 7, and any other value throws.
        /// </summary>
        private static int GetDetailedHealthCareFunction(DetailedHealthCareFunction detailedHealthCareFunction)
        {
            int function;
            switch (detailedHealthCareFunction)
            {
                case DetailedHealthCareFunction.OtherSpace:
                case DetailedHealthCareFunction.PollutingActivities:
                case DetailedHealthCareFunction.BedriddenPatients:
                    function = 7;
                    break;
                case DetailedHealthCareFunction.Visit:
                    function = 6;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(detailedHealthCareFunction), detailedHealthCareFunction, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return function;
        }

        /// <summary>
        /// Only the accommodation kind sets the code: day-night gives 5 and non-day-night gives 4.
        /// Having a toilet or not does not change it. Other spaces, visits and polluting activities
        /// share 3.
        /// </summary>
        private static int GetDetailedDetentionFunction(DetailedDetentionFunction detailedDetentionFunction)
        {
            int function;
            switch (detailedDetentionFunction)
            {
                case DetailedDetentionFunction.OtherSpace:
                case DetailedDetentionFunction.Visit:
                case DetailedDetentionFunction.PollutingActivities:
                    function = 3;
                    break;
                case DetailedDetentionFunction.NonDayNightAccommodationWithToilet:
                case DetailedDetentionFunction.NonDayNightAccommodationWithoutToilet:
                    function = 4;
                    break;
                case DetailedDetentionFunction.DayNightAccommodationWithToilet:
                case DetailedDetentionFunction.DayNightAccommodationWithoutToilet:
                    function = 5;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(detailedDetentionFunction), detailedDetentionFunction, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return function;
        }

        /// <summary>
        /// ChildCare gives 0. Four other details share 2, and any unlisted detail throws.
        /// </summary>
        private static int GetDetailedAssemblyFunction(DetailedAssemblyFunction detailedAssemblyFunction)
        {
            int function;
            switch (detailedAssemblyFunction)
            {
                case DetailedAssemblyFunction.OtherSpace:
                case DetailedAssemblyFunction.AlcoholUse:
                case DetailedAssemblyFunction.PollutingActivities:
                case DetailedAssemblyFunction.WatchingSports:
                    function = 2;
                    break;
                case DetailedAssemblyFunction.ChildCare:
                    function = 0;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(detailedAssemblyFunction), detailedAssemblyFunction, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return function;
        }

        /// <summary>
        /// Codes 6, 9 to 16 are never produced here; any room type not listed throws and stops
        /// the export.
        /// </summary>
        private static int GetRoomType(RoomType roomType)
        {
            // Several domain types collapse onto one engine code. The six habitable variants,
            // including Other, give 1. Toilet compartment and bathroom both give 17. The two
            // circulation types both give 7.
            switch (roomType)
            {
                case RoomType.HabitableSpace:
                case RoomType.HabitableSpaceWithCookingFacility:
                case RoomType.HabitableRoom:
                case RoomType.LivingRoom:
                case RoomType.HabitableRoomWithCookingFacility:
                case RoomType.Other:
                    return 1;
                case RoomType.BuildingServicesRoom:
                case RoomType.MeterRoom:
                    return 2;
                case RoomType.Sunspace:
                    return 3;
                case RoomType.StronglyVentilatedSpace:
                    return 4;
                case RoomType.Elevator:
                    return 8;
                case RoomType.ToiletCompartment:
                case RoomType.Bathroom:
                    return 17;
                case RoomType.Kitchen:
                    return 18;
                case RoomType.WasteStorage:
                    return 19;
                case RoomType.CirculationRoom:
                case RoomType.CirculationRoomInApartmentBuilding:
                    return 7;
                case RoomType.ParkingOfMotorVehicles:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType), roomType, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
        }

        /// <summary>
        /// Returns the engine option, the method itself (so the caller can map the rate), and the
        /// reduction factor. The factor stays NaN unless the method is user-defined, and the caller
        /// writes it only for option 0.
        /// </summary>
        private (int, CirculationRateMethod2017, double) GetCirculationData()
        {
            int inputCirculationOption;
            // Both the method and the user-defined factor come from the nested Ventilation object
            // of the room's ventilation data.
            var ventilation = _ventilation.Ventilation;
            var circulationRateMethod2017 = ventilation.CirculationRateMethod2017;
            var airCirculationReductionFactor = double.NaN;
            switch (circulationRateMethod2017)
            {
                case CirculationRateMethod2017.CalculatedReductionFactor:
                    inputCirculationOption = 1; //No circulation
                    break;
                case CirculationRateMethod2017.OnePerHour:
                case CirculationRateMethod2017.ThreePerHour:
                case CirculationRateMethod2017.FivePerHour:
                case CirculationRateMethod2017.SevenPerHour:
                case CirculationRateMethod2017.TenPerHour:
                case CirculationRateMethod2017.FifteenPerHour:
                    inputCirculationOption = 2; //Circulation has rate
                    break;
                case CirculationRateMethod2017.UserDefinedReductionFactor:
                    inputCirculationOption = 0; //Circulation is reduced by percentage
                    airCirculationReductionFactor = (double)ventilation.AirCirculationReductionFactorMethod2017;
                    break;
                default:
                    // Any method value not listed above throws without a parameter name or
                    // message.
                    throw new ArgumentOutOfRangeException();
            }

            return (inputCirculationOption, circulationRateMethod2017, airCirculationReductionFactor);
        }

        /// <summary>
        /// The fixed rates map to ordinal codes 1 to 6, not to their hourly values. For example,
        /// TenPerHour gives 5 and FifteenPerHour gives 6. The two reduction-factor methods have no
        /// rate and throw.
        /// </summary>
        private static int GetCirculationRate(CirculationRateMethod2017 circulationRate)
        {
            switch (circulationRate)
            {
                case CirculationRateMethod2017.OnePerHour:
                    return 1;
                case CirculationRateMethod2017.ThreePerHour:
                    return 2;
                case CirculationRateMethod2017.FivePerHour:
                    return 3;
                case CirculationRateMethod2017.SevenPerHour:
                    return 4;
                case CirculationRateMethod2017.TenPerHour:
                    return 5;
                case CirculationRateMethod2017.FifteenPerHour:
                    return 6;
                case CirculationRateMethod2017.CalculatedReductionFactor:
                case CirculationRateMethod2017.UserDefinedReductionFactor:
                default:
                    throw new ArgumentOutOfRangeException(nameof(circulationRate), circulationRate, null);
            }
        }

        /// <summary>
        /// StandardDesignTemperature is the inverse of the user-defined flag. A room with a user
        /// value writes 0 and then DesignTemperature. A non-residential room on the default writes
        /// 1 and then TypeOfActivity. A residential room on the default writes only the 1.
        /// </summary>
        private void AddDesignTemperature(XElement element)
        {
            // The temperature is read in every case but written only when the room does not use
            // the default.
            var hasUserDefinedDesignTemperature = TryGetUserDefinedDesignTemperature(out var designTemperature);
            element.Add(new XElement("StandardDesignTemperature", GetIntFromBool(!hasUserDefinedDesignTemperature)));
            if (hasUserDefinedDesignTemperature)
            {
                element.Add(new XElement("DesignTemperature", designTemperature));
            }
            else if (!_organization.IsResidential)
            {
                // Only in Non-residential
                var activityType = _roomDesignConditions.DesignTemperaturesWinter.ActivityType;
                element.Add(new XElement("TypeOfActivity", GetActivityType(activityType)));
            }

            // The rise value is always read, but DegreesPersonalInfluenceTemperature is written
            // only when the personal-influence flag is set.
            var hasPersonalInfluenceTemperature = TryGetPersonalInfluenceTemperature(out var personalInfluenceTemperatureRise);
            element.Add(new XElement("HasPersonalInfluenceTemperature", GetIntFromBool(hasPersonalInfluenceTemperature)));
            if (hasPersonalInfluenceTemperature)
            {
                element.Add(new XElement("DegreesPersonalInfluenceTemperature", personalInfluenceTemperatureRise));
            }
        }

        /// <summary>
        /// Codes rise with activity level, from 0 for low activity to 4 for very high activity. Any
        /// other value throws.
        /// </summary>
        private static int GetActivityType(DesignTemperatureActivityType activityType)
        {
            switch (activityType)
            {
                case DesignTemperatureActivityType.LowActivity:
                    return 0;
                case DesignTemperatureActivityType.LowActivityWalking:
                    return 1;
                case DesignTemperatureActivityType.MediumActivity:
                    return 2;
                case DesignTemperatureActivityType.HighActivity:
                    return 3;
                case DesignTemperatureActivityType.VeryHighActivity:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(activityType), activityType, null);
            }
        }

        /// <summary>
        /// A supply air handling unit is mandatory for every room. Without one, a
        /// DiagnosticException naming the room and its emission data stops the export before any
        /// system element is written.
        /// </summary>
        private void AddSystemData(XElement element)
        {
            var airHandlingUnit = _emission.AirHandlingUnit;
            if (airHandlingUnit == null)
            {
                throw new DiagnosticException(ErrorKey.Export_NoSupplyAHU, new[] { _room }, _emission);
            }

            // The unit is written by its UniqueNumbers id, so the room refers to the unit rather
            // than embedding it.
            element.Add(new XElement("VentilationSystemId", _uniqueNumbers.GetUniqueAhuNumber(airHandlingUnit)));
            // DecentralizedHeatRecovery is written only when the room's ventilation system type is
            // X, as 1 or 0.
            if (_roomData.VentilationSystemType == VentilationSystemType.X)
            {
                element.Add(new XElement("DecentralizedHeatRecovery", GetIntFromBool(_emission.HasDecentralHeatRecovery)));
            }

            // HeatingSystem is written for every room, while the ISSO 57 code from the same call
            // is written only for non-residential rooms.
            var (heatingSystem, heatingSystemIsso57) = GetHeatingSystem();
            element.Add(new XElement("HeatingSystem", heatingSystem));
            if (!_organization.IsResidential)
            {
                // Only in Non-Residential elements
                element.Add(new XElement("HeatingSystemISSO57", heatingSystemIsso57));
            }

            // The value is expressed in the unit written next. For example, a density entered as
            // square metres per person writes its number followed by UnitPersons 3, so the engine
            // can interpret it.
            element.Add(new XElement("NumberOfPersons", _ventilation.PersonDensity.ValueBasedOnUnit));
            element.Add(new XElement("UnitPersons", GetPersonDensityUnit(_ventilation.PersonDensity.Unit)));

        }

        /// <summary>
        /// Six values are written. Height, NEN2580 area and NEN2580 volume use internal dimensions
        /// below the plenum. NetArea and NetVolume include the plenum. GrossVolumeOfRoom uses
        /// external dimensions.
        /// </summary>
        private void AddGeometricalData(XElement element)
        {
            var maxHeightNetFalseCeiling = _roomData.GetMaxHeight(LengthType.InternalDimensionsBelowPlenum);
            element.Add(new XElement("NetHeightfalseCeiling", maxHeightNetFalseCeiling));
            var netFloorArea = _roomData.GetFloorArea(AreaType.InternalDimensionsIncludingPlenum);
            element.Add(new XElement("NetArea", netFloorArea));
            var netVolume = _roomData.GetVolume(VolumeType.InternalDimensionsIncludingPlenum);
            element.Add(new XElement("NetVolume", netVolume));
            var floorAreaNen2580 = _roomData.GetFloorArea(AreaType.InternalDimensionsBelowPlenum);
            element.Add(new XElement("NetAreaNEN2580", floorAreaNen2580));
            var volumeNen2580 = _roomData.GetVolume(VolumeType.InternalDimensionsBelowPlenum);
            element.Add(new XElement("NetVolumeNEN2580", volumeNen2580));
            var roomVolume = _roomData.GetVolume(VolumeType.ExternalDimensions);
            element.Add(new XElement("GrossVolumeOfRoom", roomVolume));
        }

        /// <summary>
        /// OperationSchedule is written for every room. Control mode and specific reheat data
        /// follow only for NightSetback, so a continuous room writes just the schedule code 0, plus
        /// the cold-surface elements when it is non-residential.
        /// </summary>
        private void AddReheatData(XElement element)
        {
            var reheat = _roomDesignConditions.Reheat;
            var operationMode = reheat.OperationMode;
            element.Add(new XElement("OperationSchedule", GetOperationMode(operationMode)));

            var isResidential = _organization.IsResidential;
            if (operationMode == ReheatOperationMode.NightSetback)
            {
                // Project aspect data is needed only to resolve the control mode, so it is fetched
                // here rather than in the constructor.
                var nativeProjectData = _project.GetAspectData<NativeProjectData>(_calculationProcess);
                // Returns the control mode, the distribution net (used for the allocation error)
                // and the room holding the thermostat, which may be null or a different room.
                var (controlMode, distributionNet, roomWithThermostat) = _roomData.GetControlMode(nativeProjectData);
                // For non-residential rooms, RoomThermostat is turned into PerRoom after a
                // notification. As a result, RoomNumber is never written for a non-residential
                // room.
                if (!isResidential && controlMode == ControlMode.RoomThermostat)
                {
                    // Only in NON-RESIDENTIAL
                    // Note: proportional thermostat is the same as no thermostat and we need to throw a non-blocking user notification
                    Logger.NotifyUserFormat(_emission, ErrorKey.Export_ControlModeProportionalThermostatInNonResidential, _room);
                    controlMode = ControlMode.PerRoom;
                }

                if (controlMode == ControlMode.RoomThermostat)
                {
                    // A thermostat mode with no thermostat room also falls back to PerRoom, after
                    // a user notification, and no RoomNumber is written.
                    if (roomWithThermostat == null)
                    {
                        Logger.NotifyUserFormat(_emission, ErrorKey.Room_Calculation_HeatLoss_ControlModeThermostatWithoutRoomWithThermostat, _room);
                        controlMode = ControlMode.PerRoom; // This will throw some notification anyways
                    }
                    else
                    {
                        // Both rooms are resolved to their parent group under the building-group
                        // definition and compared. Differing groups throw a DiagnosticException on
                        // the distribution net and stop the export. Matching groups let the
                        // thermostat room's number be written.
                        var groupOfRoom = GetBuildingGroup(roomWithThermostat);
                        var groupOfRoomOfThermostat = GetBuildingGroup(_room);
                        if (groupOfRoom != groupOfRoomOfThermostat)
                        {
                            // Only thermostats in the same allocation group are allowed
                            throw new DiagnosticException(ErrorKey.Room_Calculation_HeatLoss_ControlModeThermostatWronglyAllocated, distributionNet);
                        }

                        // RoomNumber is written before ControlMode and points at the thermostat
                        // room, which can be another room than the one being exported.
                        var uniqueNumber = GetNumberOfRoomWithThermostat(roomWithThermostat);
                        element.Add(new XElement("RoomNumber", uniqueNumber));
                    }
                }

                // The code reflects any fallback above. For example, a non-residential room set to
                // RoomThermostat is written as 1, the PerRoom code.
                element.Add(new XElement("ControlMode", GetControlMode(controlMode)));

                // "Control mode" might have changed during besides checks, therefor use local variable controlMode here
                if (controlMode == ControlMode.PerRoom || controlMode == ControlMode.RoomThermostat)
                {
                    // Adaptive mode writes its ControlMode code 3 but no specific reheat data.
                    AddSpecificReheatDataMethod(element, reheat, isResidential);
                }
            }

            // Only in Non-Residential
            if (!isResidential)
            {
                // The cold-surface method is fixed to 0, and the extra power is taken directly
                // from the reheat settings. Both are written for non-residential rooms whatever
                // the operation mode.
                element.Add(new XElement("MethodColdSurfaces", 0)); // User defined only

                var extraPowerDueToColdSurfaces = (double)reheat.ExtraPowerDueToColdSurfaces;
                element.Add(new XElement("ColdSurfaces", extraPowerDueToColdSurfaces));
            }
        }

        /// <summary>
        /// Continuous maps to 0 and NightSetback to 1. Any other mode throws an
        /// InvalidOperationException with the formatted value.
        /// </summary>
        private static int GetOperationMode(ReheatOperationMode operationMode)
        {
            int operationSchedule;
            switch (operationMode)
            {
                case ReheatOperationMode.Continuous:
                    operationSchedule = 0; // No operation
                    break;
                case ReheatOperationMode.NightSetback:
                    operationSchedule = 1; // Constant
                    break;
                default: throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, operationMode));
            }

            return operationSchedule;
        }

        /// <summary>
        /// Uses the same GetUniqueRoomNumber call that writes each room's Id, so the value lines up
        /// with the Id that call gives the thermostat room.
        /// </summary>
        private int GetNumberOfRoomWithThermostat(RoomBase roomWithThermostat)
        {
            return _uniqueNumbers.GetUniqueRoomNumber(roomWithThermostat);
        }

        /// <summary>
        /// MethodReheatFactor is written first, then the elements for the chosen reheat type. The
        /// type is chosen independently of isResidential, so a residential room can carry
        /// non-residential wizard data. Machinery mass and specific heat follow only for
        /// non-residential rooms.
        /// </summary>
        private static void AddSpecificReheatDataMethod(XElement element, Reheat reheat, bool isResidential)
        {
            var method = reheat.SpecificReheatMethod2017;
            var reheatType = method.Type;
            element.Add(new XElement("MethodReheatFactor", GetMethodReheatFactor(reheatType)));

            switch (reheatType)
            {
                case ReheatTypeMethod2017.WizardNonResidentialBuilding:
                    AddSpecificReheatDataNonResidential(element, method);
                    break;
                case ReheatTypeMethod2017.WizardResidentialBuilding:
                    AddSpecificReheatDataResidential(element, method);
                    break;
                case ReheatTypeMethod2017.UserDefined:
                    AddSpecificReheatDataUserDefined(element, reheat);
                    break;
                default:
                    // Any other reheat type throws without a message. By this point
                    // MethodReheatFactor would already have thrown for such a type.
                    throw new ArgumentOutOfRangeException();
            }

            // Shared
            // Only in Non-Residential
            if (!isResidential)
            {
                // Both values are converted to double and appended after the type-specific
                // elements.
                var massOfEquipment = (double)reheat.MassOfEquipment;
                element.Add(new XElement("MassOfMachinery", massOfEquipment));
                var specificHeatOfEquipment = (double)reheat.SpecificHeatOfEquipment;
                element.Add(new XElement("SpecificHeatMachinery", specificHeatOfEquipment));
            }
        }

        /// <summary>
        /// MethodCoolingDown is written first, then two elements that depend on the cooling type,
        /// then NumberOfAirChanges. For example, FreeCooling with TwoHours and FourteenHours writes
        /// 1, then ReheatTimeFreeUtility 3, then HoursSetbackFreeUtility 2, then the air-change
        /// code.
        /// </summary>
        private static void AddSpecificReheatDataNonResidential(XElement element, SpecificReheatMethod2017 method)
        {
            var coolingType = method.CoolingType;
            element.Add(new XElement("MethodCoolingDown", GetCoolingType(coolingType)));

            switch (coolingType)
            {
                case ReheatCoolingType.LimitedCooling:
                    element.Add(new XElement("ReheatTimeLimitedUtility", GetReheatTimeTypeResidential(method.ReheatTimeTypeResidential))); // Yes, residential
                    element.Add(new XElement("DegreesSetbackLimitedUtility", GetNightSetbackTypeNonResidentialLimited(method.NightSetbackTypeNonResidentialLimited)));
                    break;
                case ReheatCoolingType.FreeCooling:
                    element.Add(new XElement("ReheatTimeFreeUtility", GetReheatTimeTypeNonResidentialFree(method.ReheatTimeTypeNonResidentialFree)));
                    element.Add(new XElement("HoursSetbackFreeUtility", GetNightSetbackTypeNonResidentialFree(method.NightSetbackTypeNonResidentialFree)));
                    break;
                default:
                    // Any other cooling type would already have thrown in GetCoolingType.
                    throw new ArgumentOutOfRangeException();
            }

            // Only in Non-Residential
            element.Add(new XElement("NumberOfAirChanges", GetAirChangeType(method.AirChangeType)));
        }

        /// <summary>
        /// Writes only the two residential wizard settings: the setback in kelvin, then the reheat
        /// time.
        /// </summary>
        private static void AddSpecificReheatDataResidential(XElement element, SpecificReheatMethod2017 method)
        {
            // Only in Residential
            element.Add(new XElement("DegreesSetbackResidential", GetNightSetbackTypeResidential(method.NightSetbackTypeResidential)));
            element.Add(new XElement("ReheatTimeResidential", GetReheatTimeTypeResidential(method.ReheatTimeTypeResidential)));
        }

        /// <summary>
        /// The user-defined path writes a single factor value read from the 2017 specific reheat
        /// method.
        /// </summary>
        private static void AddSpecificReheatDataUserDefined(XElement element, Reheat reheat)
        {
            var method = reheat.SpecificReheatMethod2017;
            element.Add(new XElement("SpecificReheatFactor", method.ReheatFactor.Value));
        }

        /// <summary>
        /// The codes are 2 for the non-residential wizard, 1 for the residential wizard and 0 for
        /// user-defined. Any other type throws.
        /// </summary>
        private static int GetMethodReheatFactor(ReheatTypeMethod2017 reheatType)
        {
            switch (reheatType)
            {
                case ReheatTypeMethod2017.WizardNonResidentialBuilding:
                    return 2; // Nonresidential
                case ReheatTypeMethod2017.WizardResidentialBuilding:
                    return 1; // Residential
                case ReheatTypeMethod2017.UserDefined:
                    return 0; // User defined
                default:
                    throw new ArgumentOutOfRangeException(nameof(reheatType), reheatType, null);
            }
        }

        /// <summary>
        /// The setback goes in half-kelvin steps from 1 K to 3 K, mapped to codes 1 to 5. For
        /// example, TwoKelvin gives 3 and ThreeKelvin gives 5.
        /// </summary>
        private static int GetNightSetbackTypeResidential(NightSetbackTypeResidential nightSetbackType)
        {
            switch (nightSetbackType)
            {
                //NightSetbackTypeResidential
                case NightSetbackTypeResidential.OneKelvin:
                    return 1;
                case NightSetbackTypeResidential.OneAndAHalfKelvin:
                    return 2;
                case NightSetbackTypeResidential.TwoKelvin:
                    return 3;
                case NightSetbackTypeResidential.TwoAndAHalfKelvin:
                    return 4;
                case NightSetbackTypeResidential.ThreeKelvin:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
            }
        }

        /// <summary>
        /// Codes 1 to 5 run from half an hour to four hours. The residential wizard uses this
        /// mapping, and so does the non-residential path for limited cooling.
        /// </summary>
        private static int GetReheatTimeTypeResidential(ReheatTimeTypeResidential reheatTimeType)
        {
            //ReheatTimeTypeResidential
            switch (reheatTimeType)
            {
                case ReheatTimeTypeResidential.HalfHour:
                    return 1;
                case ReheatTimeTypeResidential.OneHour:
                    return 2;
                case ReheatTimeTypeResidential.TwoHours:
                    return 3;
                case ReheatTimeTypeResidential.ThreeHours:
                    return 4;
                case ReheatTimeTypeResidential.FourHours:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reheatTimeType), reheatTimeType, null);
            }
        }

        /// <summary>
        /// LimitedCooling maps to 2 and FreeCooling to 1, the reverse of their declaration order
        /// here. The caller writes this code before branching on the same value.
        /// </summary>
        private static int GetCoolingType(ReheatCoolingType coolingType)
        {
            //ReheatTypeMethod2017
            switch (coolingType)
            {
                case ReheatCoolingType.LimitedCooling:
                    return 2; // Only during utility time
                case ReheatCoolingType.FreeCooling:
                    return 1; // All day
                default:
                    throw new ArgumentOutOfRangeException(nameof(coolingType), coolingType, null);
            }
        }

        /// <summary>
        /// Seven steps map to codes 1 to 7. The first five match the residential reheat-time codes,
        /// and six and twelve hours add codes 6 and 7.
        /// </summary>
        private static int GetReheatTimeTypeNonResidentialFree(ReheatTimeTypeNonResidentialFree reheatTimeType)
        {
            switch (reheatTimeType)
            {
                case ReheatTimeTypeNonResidentialFree.HalfHour:
                    return 1;
                case ReheatTimeTypeNonResidentialFree.OneHour:
                    return 2;
                case ReheatTimeTypeNonResidentialFree.TwoHours:
                    return 3;
                case ReheatTimeTypeNonResidentialFree.ThreeHours:
                    return 4;
                case ReheatTimeTypeNonResidentialFree.FourHours:
                    return 5;
                case ReheatTimeTypeNonResidentialFree.SixHours:
                    return 6;
                case ReheatTimeTypeNonResidentialFree.TwelveHours:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reheatTimeType), reheatTimeType, null);
            }
        }

        /// <summary>
        /// The setback durations of 8, 14 and 62 hours map to codes 1, 2 and 3. Any other value
        /// throws.
        /// </summary>
        private static int GetNightSetbackTypeNonResidentialFree(NightSetbackTypeNonResidentialFree nightSetbackType)
        {
            //NightSetbackTypeNonResidential
            switch (nightSetbackType)
            {
                case NightSetbackTypeNonResidentialFree.EightHours:
                    return 1;
                case NightSetbackTypeNonResidentialFree.FourteenHours:
                    return 2;
                case NightSetbackTypeNonResidentialFree.SixtyTwoHours:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
            }
        }

        /// <summary>
        /// Low maps to 1 and High to 2. Any other value throws.
        /// </summary>
        private static int GetAirChangeType(AirChangeType airChangeType)
        {
            switch (airChangeType)
            {
                case AirChangeType.Low:
                    return 1;
                case AirChangeType.High:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(airChangeType), airChangeType, null);
            }
        }

        /// <summary>
        /// Whole kelvin steps from 1 K to 5 K give the same number as their code. For example,
        /// ThreeKelvin gives 3.
        /// </summary>
        private static int GetNightSetbackTypeNonResidentialLimited(NightSetbackTypeNonResidentialLimited nightSetbackType)
        {
            //NightSetbackTypeNonResidential
            switch (nightSetbackType)
            {
                case NightSetbackTypeNonResidentialLimited.OneKelvin:
                    return 1;
                case NightSetbackTypeNonResidentialLimited.TwoKelvin:
                    return 2;
                case NightSetbackTypeNonResidentialLimited.ThreeKelvin:
                    return 3;
                case NightSetbackTypeNonResidentialLimited.FourKelvin:
                    return 4;
                case NightSetbackTypeNonResidentialLimited.FiveKelvin:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
            }
        }

        /// <summary>
        /// The Areas container is appended even when no building part yields a section, so an empty
        /// Areas element is valid output.
        /// </summary>
        private void AddAreaData(XElement element)
        {
            var areasSection = new XElement("Areas");
            element.Add(areasSection);

            var roomIsResidential = _organization.IsResidential;
            // The count is computed once for the room and shared with every building part's
            // export.
            var numberOfAdjacentBuildings = _roomData.GetAdjacentBuildingsCount(roomIsResidential);
            // Each building part gets its own AreaExport2023. Parts whose export returns null are
            // left out instead of adding an empty element.
            foreach (var buildingPart in _room.GetBuildingParts())
            {
                var areaExport = new AreaExport2023(buildingPart, _uniqueNumbers, _room, _module, _calculationProcess);
                var areaSection = areaExport.GetAreaSection(roomIsResidential, numberOfAdjacentBuildings);
                if (areaSection != null)
                {
                    areasSection.Add(areaSection);
                }
            }
        }

        /// <summary>
        /// PerRoom maps to 1, RoomThermostat to 2 and Adaptive to 3. Any other mode throws.
        /// </summary>
        private static int GetControlMode(ControlMode controlMode)
        {
            int controlModeNativeApp;
            switch (controlMode)
            {
                case ControlMode.PerRoom:
                    controlModeNativeApp = 1; //Free
                    break;
                case ControlMode.RoomThermostat:
                    controlModeNativeApp = 2; //Location thermostat
                    break;
                case ControlMode.Adaptive:
                    controlModeNativeApp = 3; //Specified percentages
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(controlMode), controlMode, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return controlModeNativeApp;
        }

        /// <summary>
        /// Fetches the aspect data of the given room, which may be a room other than the cached
        /// one, and looks up its parent group under the building-group definition.
        /// </summary>
        private GroupBase GetBuildingGroup(RoomBase room)
        {
            var roomData = room.GetAspectData<NativeRoomData>(_calculationProcess);
            return roomData.GetParentGroup(_buildingGroupDefinitionId);
        }

        /// <summary>
        /// Persons maps to 1, persons per square metre to 2 and square metres per person to 3.
        /// </summary>
        private static int GetPersonDensityUnit(PersonDensityUnit personDensityUnit)
        {
            switch (personDensityUnit)
            {
                case PersonDensityUnit.Persons:
                    return 1;
                case PersonDensityUnit.PersonsPerMeter2:
                    return 2;
                case PersonDensityUnit.Meter2PerPerson:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(personDensityUnit), personDensityUnit, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
        }

        /// <summary>
        /// The return value depends only on the HasDefaultTemperature flag, not on the temperature
        /// read. The value always comes from the winter daytime heat-loss design temperature.
        /// </summary>
        private bool TryGetUserDefinedDesignTemperature(out double designTemperature)
        {
#pragma warning disable 618
            // Warning 618 is the C# obsolete-member warning, and it is suppressed only around this
            // call.
            designTemperature = _roomData.GetDesignTemperature(CalculationModuleType.HeatLoss, SeasonType.Winter, TimeOfDayType.Day);
#pragma warning restore 618
            return !_roomDesignConditions.DesignTemperaturesWinter.HasDefaultTemperature;
        }

        /// <summary>
        /// The rise is converted to double in every case, while the flag alone decides whether it
        /// is exported.
        /// </summary>
        private bool TryGetPersonalInfluenceTemperature(out double personalInfluenceTemperatureRise)
        {
            var otherDesignParameters = _roomDesignConditions.OtherDesignParameters;
            personalInfluenceTemperatureRise = (double)otherDesignParameters.PersonalInfluenceTemperatureRise;
            return otherDesignParameters.HasPersonalInfluence;
        }

        /// <summary>
        /// Only heating devices are considered, in the emission data's order. If there are none, a
        /// mechanical supply unit with a heating coil gives 16 and 8. Otherwise, for example with
        /// no heating devices and no mechanical supply, both codes stay 0.
        /// </summary>
        private (int, int) GetHeatingSystem()
        {
            var heatingSystem = 0;
            var heatingSystemIsso57 = 0;

            // The filtered array keeps the original device order, which matters because
            // GetLocalHeatingSystem acts on the first devices it meets.
            var emissionDeviceOrdering = _emission.EmissionDevices.Where(dev => dev.IsHeatingDevice).ToArray();
            if (emissionDeviceOrdering.Any())
            {
                (heatingSystem, heatingSystemIsso57) = GetLocalHeatingSystem(emissionDeviceOrdering);
            }
            else
            {
                if (_emission.HasMechanicalAirSupply)
                {
                    var airHandlingUnit = _emission.AirHandlingUnit;
                    if (airHandlingUnit == null)
                    {
                        throw new DiagnosticException(ErrorKey.Room_Ventilation_NoSupplyAHU, new[] { _room }, _emission);
                    }
                    if (airHandlingUnit.Data.HasHeatingCoil)
                    {
                        heatingSystem = 16; // Ventilation only, with heat recovery
                        heatingSystemIsso57 = 8; // Heating with Air / embedded Ceiling/Floor
                    }
                }
            }

            return (heatingSystem, heatingSystemIsso57);
        }

        /// <summary>
        /// Walks the devices in order and lets each one update the running code. Combined and
        /// separated devices are accepted only if no code is set yet. When a device marks the
        /// result final, the loop stops, and a notification follows if devices remain.
        /// </summary>
        private (int heatingSystem, int heatingSystemIsso57) GetLocalHeatingSystem(EmissionDevice[] devices)
        {
            var heatingSystem = 0;
            var heatingSystemIsso57 = 0;
            var typeIsFinal = false;
            var heatingSystemsIdenticProvided = 0;

            foreach (var device in devices)
            {
                // Counts devices visited so far, including the current one. For example, with
                // three devices where the first is final, the count is 1 and two devices are
                // reported as ignored.
                heatingSystemsIdenticProvided++;

                switch (device.Type)
                {
                    case EmissionDeviceType.Heating:
                        (heatingSystem, heatingSystemIsso57, typeIsFinal) = GetLocalHeatingSystemHeating(device, heatingSystem, heatingSystemIsso57);
                        break;
                    case EmissionDeviceType.HeatingAndCoolingSeparated:
                        // A separated heating and cooling device fixes the result only as the
                        // first code. Otherwise the user is told it was overwritten and the loop
                        // goes on.
                        if (heatingSystem == 0)
                        {
                            (heatingSystem, heatingSystemIsso57) = GetLocalHeatingSystemHeatingAndCoolingSeparated(device);
                            typeIsFinal = true;
                        }
                        else
                        {
                            Logger.NotifyUserFormat(_emission, ErrorKey.Export_HeatingSystemOverwritten, _room, device.SubtypeHeatingAndCoolingSeparated.GetDisplayName());
                        }
                        break;
                    case EmissionDeviceType.HeatingAndCoolingCombined:
                        // Same rule as the separated case: a combined device is accepted only
                        // while no code is set, and then it ends the search.
                        if (heatingSystem == 0)
                        {
                            (heatingSystem, heatingSystemIsso57) = GetLocalHeatingSystemHeatingAndCoolingCombined(device);
                            typeIsFinal = true;
                        }
                        else
                        {
                            Logger.NotifyUserFormat(_emission, ErrorKey.Export_HeatingSystemOverwritten, _room, device.SubtypeHeatingAndCoolingCombined.GetDisplayName());
                        }
                        break;
                    default:
                        // Device types not listed skip the final-check below and move to the next
                        // device.
                        continue;
                }

                // typeIsFinal is set true only just before this break, so the loop never continues
                // after a final result.
                if (typeIsFinal)
                {
                    if (heatingSystemsIdenticProvided < devices.Length)
                    {
                        Logger.NotifyUserFormat(_emission, ErrorKey.Export_HeatingSystemIgnoringAdditionalDevices, _room);
                    }
                    break;
                }
            }

            return (heatingSystem, heatingSystemIsso57);
        }

        /// <summary>
        /// Starts from the running codes and returns them, changed or not. It also returns whether
        /// this device ends the search. The local function below captures typeIsFinal, so floor
        /// heating can finalise the result through it.
        /// </summary>
        private (int heatingSystem, int heatingSystemIsso57, bool typeIsFinal) GetLocalHeatingSystemHeating(EmissionDevice device, int currentHeatingSystem, int currentHeatingSystemIsso57)
        {
            var heatingSystem = currentHeatingSystem;
            var heatingSystemIsso57 = currentHeatingSystemIsso57;
            var typeIsFinal = false;

            // With no code yet, floor heating gives 13 below 27 and 12 otherwise, and the search
            // continues. After radiator codes 4 or 6, or gas code 8, it gives 10, 11 or 14 and
            // ends the search. Any other current code returns 0.
            int GetHeatingSystemForFloorHeating(bool below27)
            {
                var nativeHeatingSystem = 0;

                switch (currentHeatingSystem)
                {
                    case 0:
                        nativeHeatingSystem = below27 ? 13 : 12;
                        break;
                    case 4:
                        nativeHeatingSystem = 10;
                        typeIsFinal = true;
                        break;
                    case 6:
                        nativeHeatingSystem = 11;
                        typeIsFinal = true;
                        break;
                    case 8:
                        nativeHeatingSystem = 14;
                        typeIsFinal = true;
                        break;
                }

                return nativeHeatingSystem;
            }

            switch (device.SubtypeHeating)
            {
                case EmissionDeviceTypeHeating.Radiator:
                    // A first radiator gives 15 if fan-driven, else 6 if low-temperature, else 4,
                    // and the search continues. After floor heating (12 or 13) it gives 11 or 10
                    // and ends the search. For example, radiator 4 and then floor heating end at
                    // 10.
                    switch (currentHeatingSystem)
                    {
                        case 0:
                            heatingSystem = device.RadiatorIsFanDriven
                                ? 15
                                : (device.IsLowTemperature ? 6 : 4);
                            heatingSystemIsso57 = 1;
                            break;
                        case 12:
                        case 13:
                            heatingSystem = device.IsLowTemperature ? 11 : 10;
                            heatingSystemIsso57 = 5;
                            typeIsFinal = true;
                            break;
                    }
                    break;
                case EmissionDeviceTypeHeating.LocalAirHeating:
                case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
                case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
                case EmissionDeviceTypeHeating.SingleSplitUnit:
                case EmissionDeviceTypeHeating.MultiSplitUnit:
                    // These air-based units count only as the first heating device. They then end
                    // the search with code 5, and the ISSO 57 code depends on low temperature.
                    if (currentHeatingSystem == 0)
                    {
                        heatingSystem = 5;
                        heatingSystemIsso57 = device.IsLowTemperature ? 7 : 6;
                        typeIsFinal = true;
                    }
                    break;
                case EmissionDeviceTypeHeating.HeatedCeiling:
                case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
                    if (currentHeatingSystem == 0)
                    {
                        heatingSystem = 5;
                        heatingSystemIsso57 = 6;
                        typeIsFinal = true;
                    }
                    break;
                case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
                    if (currentHeatingSystem == 0)
                    {
                        // The radiant heater subtype picks the pair: a tube gives 3 and 2, an open
                        // heater 3 and 3, an indirectly heated panel 7 and 4. An unlisted subtype
                        // throws.
                        switch (device.RadiantHeaterForHighSpacesType)
                        {
                            case RadiantHeaterForHighSpacesType.RadiantHeatingTube:
                                heatingSystem = 3;
                                heatingSystemIsso57 = 2;
                                break;
                            case RadiantHeaterForHighSpacesType.OpenRadiantHeater:
                                heatingSystem = 3;
                                heatingSystemIsso57 = 3;
                                break;
                            case RadiantHeaterForHighSpacesType.IndirectlyHeatedRadiantPanel:
                                heatingSystem = 7;
                                heatingSystemIsso57 = 4;
                                break;
                            default:
                                throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, device.RadiantHeaterForHighSpacesType));
                        }
                        typeIsFinal = true;
                    }
                    break;
                case EmissionDeviceTypeHeating.FloorHeating:
                case EmissionDeviceTypeHeating.WallHeating:
                    // Floor and wall heating always set the ISSO 57 code to 5, while the main code
                    // comes from the local function and depends on what came before.
                    heatingSystem = GetHeatingSystemForFloorHeating(false);
                    heatingSystemIsso57 = 5;
                    break;
                case EmissionDeviceTypeHeating.FloorHeatingBelow27:
                    heatingSystem = GetHeatingSystemForFloorHeating(true);
                    heatingSystemIsso57 = 5;
                    break;
                case EmissionDeviceTypeHeating.LocalElectricHeating:
                case EmissionDeviceTypeHeating.LocalOilHeating:
                case EmissionDeviceTypeHeating.LocalBiomassDevice:
                    // Local electric, oil and biomass devices share the pair 7 and 4, and apply
                    // only as the first heating device.
                    if (currentHeatingSystem == 0)
                    {
                        heatingSystem = 7;
                        heatingSystemIsso57 = 4;
                        typeIsFinal = true;
                    }
                    break;
                case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
                case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
                    if (currentHeatingSystem == 0)
                    {
                        // Infrared wall and ceiling heating share code 17 with ISSO 57 code 5,
                        // again only as the first device.
                        heatingSystem = 17;
                        heatingSystemIsso57 = 5;
                        typeIsFinal = true;
                    }
                    break;
                // Local gas heating works like the radiator: first it gives 8, and after floor
                // heating it gives the combined code 14 and ends the search.
                case EmissionDeviceTypeHeating.LocalGasHeating:
                    switch (currentHeatingSystem)
                    {
                        case 0:
                            heatingSystem = 8;
                            heatingSystemIsso57 = 8;
                            break;
                        case 12:
                        case 13:
                            heatingSystem = 14;
                            heatingSystemIsso57 = 5;
                            typeIsFinal = true;
                            break;
                    }
                    break;
                case EmissionDeviceTypeHeating.ThermalActiveCeiling:
                case EmissionDeviceTypeHeating.ThermalActiveFloor:
                    // Thermally active ceiling and floor heating give 3 and 3 as a first device
                    // and end the search.
                    if (currentHeatingSystem == 0)
                    {
                        heatingSystem = 3;
                        heatingSystemIsso57 = 3;
                        typeIsFinal = true;
                    }
                    break;
                case EmissionDeviceTypeHeating.RadiantHeatingPanel:
                    if (currentHeatingSystem == 0)
                    {
                        // A radiant heating panel gives 2 and 3 as a first device and ends the
                        // search.
                        heatingSystem = 2;
                        heatingSystemIsso57 = 3;
                        typeIsFinal = true;
                    }
                    break;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, device.SubtypeHeating));
            }

            // When this device leaves the code unchanged, the user is notified with the device's
            // display name. For example, a fancoil after a radiator that already set 4 is
            // notified.
            if (heatingSystem == currentHeatingSystem)
            {
                Logger.NotifyUserFormat(_emission, ErrorKey.Export_HeatingSystemOverwritten, _room, device.SubtypeHeating.GetDisplayName());
            }

            return (heatingSystem, heatingSystemIsso57, typeIsFinal);
        }
    

        /// <summary>
        /// A four-pipe climate ceiling gives 7 and 4. Four-pipe fancoil and induction units give 5,
        /// with ISSO 57 code 7 when low-temperature and 6 otherwise.
        /// </summary>
        private static (int heatingSystem, int heatingSystemIsso57) GetLocalHeatingSystemHeatingAndCoolingSeparated(EmissionDevice device)
        {
            int heatingSystem, heatingSystemIsso57;
            switch (device.SubtypeHeatingAndCoolingSeparated)
            {
                case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling:
                    heatingSystem = 7;
                    heatingSystemIsso57 = 4;
                    break;
                case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
                case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit:
                    heatingSystem = 5;
                    heatingSystemIsso57 = device.IsLowTemperature ? 7 : 6;
                    break;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, device.SubtypeHeatingAndCoolingSeparated));
            }

            return (heatingSystem, heatingSystemIsso57);
        }

        /// <summary>
        /// Thermally active surfaces give 12 and 5 here. The caller treats every combined result as
        /// final, so no radiator can later turn 12 into 10 or 11 on this path.
        /// </summary>
        private static (int heatingSystem, int heatingSystemIsso57) GetLocalHeatingSystemHeatingAndCoolingCombined(EmissionDevice device)
        {
            int heatingSystem, heatingSystemIsso57;
            switch (device.SubtypeHeatingAndCoolingCombined)
            {
                case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
                    heatingSystem = 7;
                    heatingSystemIsso57 = 4;
                    break;
                case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
                case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
                    heatingSystem = 12;
                    heatingSystemIsso57 = 5;
                    break;
                case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
                    heatingSystem = 5;
                    heatingSystemIsso57 = device.IsLowTemperature ? 7 : 6;
                    break;
                case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                    heatingSystem = 5;
                    heatingSystemIsso57 = 6;
                    break;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, device.SubtypeHeatingAndCoolingCombined));
            }

            return (heatingSystem, heatingSystemIsso57);
        }

        /// <summary>
        /// Ventilation content is written by RoomVentilationExport into the same room element, as
        /// the last children of the section.
        /// </summary>
        private void AddVentilationData(XElement element)
        {
            var exporter = new RoomVentilationExport(_uniqueNumbers, _room, _buildingGroupDefinitionId, _calculationProcess);
            exporter.AddVentilationData(element);
        }

        /// <summary>
        /// Defaults turn true into 1 and false into 0. Callers can pass other codes, as
        /// TypeOfBuilding does with 1 and 2.
        /// </summary>
        private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
        {
            return value ? trueValue : falseValue;
        }
    }
}
