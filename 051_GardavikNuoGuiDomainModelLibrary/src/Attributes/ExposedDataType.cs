/*
 * Flag set of eight single-bit data areas, RoomVentilation (1) through Room (128), whose
 * combinations mark which exposed data a class or property belongs to; every further name is an
 * alias reusing those bits, so no new flags are added.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library.Attributes
{
    [Flags]
    public enum ExposedDataType
    {
        None = 0,
        RoomVentilation = 1,
        BuildingPartVentilation = 2,
        RoomOrganization = 4,
        BuildingPhotovoltaic = 8,
        Building = 16,
        RoomRequirements = 32,
        RoomEmission = 64,
        Room = 128,        
        /// <summary>
        /// All is the union of the eight bits, 255; Core, Simulator, Advisor, Data, Result,
        /// DynamicSimulation and Geometry alias it.
        /// </summary>
        All = RoomVentilation | BuildingPartVentilation | RoomOrganization | BuildingPhotovoltaic | Building | RoomRequirements | RoomEmission | Room,
        /// <summary>
        /// Each alias equals one existing bit, so Emission | RoomEmission is still just 64.
        /// </summary>
        Emission = RoomEmission,
        NetCentral = RoomEmission,
        MechanicalVentilationAirExhaust = RoomVentilation,
        AhuInputAdjustment = RoomVentilation,
        Electricity = BuildingPhotovoltaic,
        Hvac = BuildingPhotovoltaic,
        PreCalculation = BuildingPhotovoltaic,
        /// <summary>
        /// Aliases of None are zero, and the relevance helpers skip zero, so a usage made only of
        /// these never matches.
        /// </summary>
        Secondary = None,
        Normalized = None,
        DomesticHotWater = RoomEmission,
        Core = All,
        Simulator = All,
        Advisor = All,
        AvailabilityEquipmentSchedules = RoomOrganization,
        AvailabilityLightingSchedules = RoomOrganization,
        EmissionSchedules = RoomEmission,
        EquipmentSchedules = RoomOrganization,
        LightingSchedules = RoomOrganization,
        PeopleSchedules = RoomOrganization,
        BuildingDesign = Building,
        BuildingDimensions = Building,
        BuildingSpecifics = Building,
        Data = All,
        Result = All,
        DynamicSimulation = All,
        Geometry = All,
        UseInCalculations = Room,
        Input = None,
        Unknown = None,
        CoolingAndVentilationSettings = Building,
        VentilationDemand = RoomVentilation,
        EmissionHeatingSupply = RoomEmission,
        EmissionCoolingExtraction = RoomEmission,
        EmissionDhw = RoomEmission,
        ModifyExposedDataExternalHumidity = Building,
        ModifyExposedDataExternalTemperature = Building,
        ModifyExposedDataFloorSoilTemperature = Building,
        ModifyExposedDataElementWithMaterial = BuildingPartVentilation,
        ModifyExposedDataThermalBridge = BuildingPartVentilation,
        BuildingDataExposedData = Building
    }
}
