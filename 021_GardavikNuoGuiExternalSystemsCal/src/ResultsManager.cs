/*
 * Declares the enums that label heat loss results: building shape, building part, boundary
 * condition, building type and its FractionZ variant, flow rate unit, and two lists of heating
 * systems. Every member carries an explicit integer. All enums except the flow rate units also
 * carry a Display attribute whose Name is a key on PublicResources, which supplies the localized
 * label. Because the integers are fixed, converting a member to int and back yields the same
 * member whatever the order of the list, but enums that share member names do not share integers.
 */
using System.ComponentModel.DataAnnotations;
using CsvHelper;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Three shapes numbered 0 to 2. An unset field holds BuildingWithHood.
	/// </summary>
	public enum ResultsBuildingShapeType
	{
		[Display(Name = "ResultsBuildingShapeTypeBuildingWithHood", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithHood = 0,
		[Display(Name = "ResultsBuildingShapeTypeBuildingWithoutHood", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithoutHood = 1,
		[Display(Name = "ResultsBuildingShapeTypeMultiStoreyBuilding", ResourceType = typeof(Properties.PublicResources))]
		MultiStoreyBuilding = 2,
	}
	/// <summary>
	/// Building part kinds numbered 0 to 10, from floors and walls through roofs and ceilings to
	/// windows, doors, panels and climate windows. Each key is the enum name followed by the member
	/// name, for example ResultsBuildingPartTypeSlopingRoof for SlopingRoof.
	/// </summary>
	public enum ResultsBuildingPartType
	{		
		[Display(Name = "ResultsBuildingPartTypeFloor", ResourceType = typeof(Properties.PublicResources))]
		Floor = 0,
		[Display(Name = "ResultsBuildingPartTypeSlopingFloor", ResourceType = typeof(Properties.PublicResources))]
		SlopingFloor = 1,
		[Display(Name = "ResultsBuildingPartTypeFacade", ResourceType = typeof(Properties.PublicResources))]
		Facade = 2,
		[Display(Name = "ResultsBuildingPartTypeWall", ResourceType = typeof(Properties.PublicResources))]
		Wall = 3,
		[Display(Name = "ResultsBuildingPartTypeSlopingRoof", ResourceType = typeof(Properties.PublicResources))]
		SlopingRoof = 4,
		[Display(Name = "ResultsBuildingPartTypeFlatRoof", ResourceType = typeof(Properties.PublicResources))]
		FlatRoof = 5,
		[Display(Name = "ResultsBuildingPartTypeCeiling", ResourceType = typeof(Properties.PublicResources))]
		Ceiling = 6,
		[Display(Name = "ResultsBuildingPartTypeWindow", ResourceType = typeof(Properties.PublicResources))]
		Window = 7,
		[Display(Name = "ResultsBuildingPartTypeDoor", ResourceType = typeof(Properties.PublicResources))]
		Door = 8,
		[Display(Name = "ResultsBuildingPartTypePanel", ResourceType = typeof(Properties.PublicResources))]
		Panel = 9,
		[Display(Name = "ResultsBuildingPartTypeClimateWindow", ResourceType = typeof(Properties.PublicResources))]
		ClimateWindow = 10,
	}
	/// <summary>
	/// Eight boundary condition kinds numbered 0 to 7, from OutsideAir through Ground and
	/// UnconditionedSpace. An unset field holds OutsideAir. Any other integer cast to this type is
	/// still a value of it, so a switch over the eight named cases needs a default branch to catch
	/// such a value.
	/// </summary>
	public enum ResultsBoundaryConditionType
	{		
		[Display(Name = "ResultsBoundaryConditionTypeOutsideAir", ResourceType = typeof(Properties.PublicResources))]
		OutsideAir = 0,
		[Display(Name = "ResultsBoundaryConditionTypeOtherRoom", ResourceType = typeof(Properties.PublicResources))]
		OtherRoom = 1,
		[Display(Name = "ResultsBoundaryConditionTypeTemperature", ResourceType = typeof(Properties.PublicResources))]
		Temperature = 2,
		[Display(Name = "ResultsBoundaryConditionTypeIdentical", ResourceType = typeof(Properties.PublicResources))]
		Identical = 3,
		[Display(Name = "ResultsBoundaryConditionTypeOtherBuilding", ResourceType = typeof(Properties.PublicResources))]
		OtherBuilding = 4,
		[Display(Name = "ResultsBoundaryConditionTypeCrawlSpace", ResourceType = typeof(Properties.PublicResources))]
		CrawlSpace = 5,
		[Display(Name = "ResultsBoundaryConditionTypeGround", ResourceType = typeof(Properties.PublicResources))]
		Ground = 6,
		[Display(Name = "ResultsBoundaryConditionTypeUnconditionedSpace", ResourceType = typeof(Properties.PublicResources))]
		UnconditionedSpace = 7,
	}
	/// <summary>
	/// Three values numbered 0 to 2: SingleFamily, Apartment and ForElderly. An unset field holds
	/// SingleFamily. The FractionZ part of the type name also appears in each resource key, as in
	/// ResultsBuildingTypeFractionZApartment.
	/// </summary>
	public enum ResultsBuildingTypeFractionZ
	{
		[Display(Name = "ResultsBuildingTypeFractionZSingleFamily", ResourceType = typeof(Properties.PublicResources))]
		SingleFamily = 0,
		[Display(Name = "ResultsBuildingTypeFractionZApartment", ResourceType = typeof(Properties.PublicResources))]
		Apartment = 1,
		[Display(Name = "ResultsBuildingTypeFractionZForElderly", ResourceType = typeof(Properties.PublicResources))]
		ForElderly = 2,
	}

	
	/// <summary>
	/// Residential, NonResidential and Combination, numbered 0 to 2. Combination is a member of its
	/// own, so code that tests only for Residential and NonResidential leaves it unhandled.
	/// </summary>
	public enum ResultsBuildingType
	{		
		[Display(Name = "ResultsBuildingTypeResidential", ResourceType = typeof(Properties.PublicResources))]
		Residential = 0,
		[Display(Name = "ResultsBuildingTypeNonResidential", ResourceType = typeof(Properties.PublicResources))]
		NonResidential = 1,
		[Display(Name = "ResultsBuildingTypeCombination", ResourceType = typeof(Properties.PublicResources))]
		Combination = 2,
	}
	/// <summary>
	/// Flow rate units numbered 0 to 17 with no Display attribute, so no localized label key is
	/// attached to them here. The members mix absolute rates, such as Meter3PerHour, with rates per
	/// person and per square meter of floor, usage area, facade, envelope or habitable space, and
	/// with rates per cubic meter. DeciMeter3PerSec and Meter3PerSec are separate members for the
	/// same kind of rate at different scales. PerHour, value 0, is what an unset field holds.
	/// </summary>
	public enum ResultsFlowRateUnit
	{	
		PerHour = 0,
		DeciMeter3PerSec = 1,
		Meter3PerSec = 2,
		Meter3PerHour = 3,
		Meter3PerSecPerPerson= 4,
		Meter3PerHourPerPerson = 5,
		DeciMeter3PerSecPerMeter2Floor = 6,
		DeciMeter3PerSecPerMeter2UsageArea = 7,
		Meter3PerSecPerMeter2Floor = 8,
		DeciMeter3PerSecPerMeter2Facade = 9,
		Meter3PerSecPerMeter2Facade = 10,
		DeciMeter3PerSecPerMeter2Envelope = 11,
		Meter3PerSecPerMeter2Envelope = 12,
		Meter3PerSecPerMeter3 = 13,
		Meter3PerSecPerMeter2HabitableSpace = 14,
		Meter3PerSecDwelling = 15,
		DeciMeter3PerSecPerPerson = 16,
		Meter3PerSecPerMeter2EnvelopeWithoutFlatRoof = 17,
	}
	/// <summary>
	/// A heating system list with 18 members numbered 0 to 17. It shares many member names and
	/// resource keys with ResultsHeatingSystemType, but not their integers: RadiatorHighTemperature
	/// is 4 here and 1 there, and LocalHeating is 1 here and 16 there. Converting between the two
	/// lists has to go by member, because casting the int 4 of this RadiatorHighTemperature gives
	/// AirHeatingLowTemperature in the other enum.
	/// </summary>
	public enum ResultsHeatingSystemType2023
	{
		[Display(Name = "ResultsHeatingSystemNone", ResourceType = typeof(Properties.PublicResources))] 
		None = 0,
		[Display(Name = "ResultsHeatingSystemLocalHeating", ResourceType = typeof(Properties.PublicResources))] 
		LocalHeating = 1,
		[Display(Name = "ResultsHeatingSystemLocalInfraredHeatingWall", ResourceType = typeof(Properties.PublicResources))] 
		LocalInfraredHeatingWall = 2,
		[Display(Name = "ResultsHeatingSystemLocalInfraredHeatingCeiling", ResourceType = typeof(Properties.PublicResources))] 
		LocalInfraredHeatingCeiling = 3,
		[Display(Name = "ResultsHeatingSystemRadiatorHighTemperature", ResourceType = typeof(Properties.PublicResources))] 
		RadiatorHighTemperature = 4,
		[Display(Name = "ResultsHeatingSystemAirHeating", ResourceType = typeof(Properties.PublicResources))] 
		AirHeating = 5,
		[Display(Name = "ResultsHeatingSystemRadiatorLowTemperature", ResourceType = typeof(Properties.PublicResources))] 
		RadiatorLowTemperature = 6,
		[Display(Name = "ResultsHeatingSystemHeatedCeiling", ResourceType = typeof(Properties.PublicResources))] 
		HeatedCeiling = 7,
		[Display(Name = "ResultsHeatingSystemWallHeating", ResourceType = typeof(Properties.PublicResources))] 
		WallHeating = 8,
		[Display(Name = "ResultsHeatingSystemSkirtingBoardHeating", ResourceType = typeof(Properties.PublicResources))] 
		SkirtingBoardHeating = 9,
		[Display(Name = "ResultsHeatingSystemFloorHeatingAndRadiatorHighTemperature", ResourceType = typeof(Properties.PublicResources))] 
		FloorHeatingAndRadiatorHighTemperature = 10,
		[Display(Name = "ResultsHeatingSystemFloorHeatingAndRadiatorLowTemperature", ResourceType = typeof(Properties.PublicResources))] 
		FloorHeatingAndRadiatorLowTemperature = 11,
		/// <summary>
		/// FloorHeatingAbove27 and FloorHeatingBelow27 are two members with separate keys, where
		/// ResultsHeatingSystemType has the single member FloorHeating.
		/// </summary>
		[Display(Name = "ResultsHeatingSystemFloorHeatingAbove27", ResourceType = typeof(Properties.PublicResources))]
		FloorHeatingAbove27 = 12,
		[Display(Name = "ResultsHeatingSystemFloorHeatingBelow27", ResourceType = typeof(Properties.PublicResources))] 
		FloorHeatingBelow27 = 13,
		[Display(Name = "ResultsHeatingSystemFloorAndWallHeating", ResourceType = typeof(Properties.PublicResources))] 
		FloorAndWallHeating = 14,
		[Display(Name = "ResultsHeatingSystemFanDrivenRadiator", ResourceType = typeof(Properties.PublicResources))] 
		FanDrivenRadiator = 15,
		[Display(Name = "ResultsHeatingSystemCentralAirHeating", ResourceType = typeof(Properties.PublicResources))] 
		CentralAirHeating = 16,
		[Display(Name = "ResultsHeatingSystemThermalActiveHeating", ResourceType = typeof(Properties.PublicResources))] 
		ThermalActiveHeating = 17,
	}
	/// <summary>
	/// The other heating system list, with 22 members numbered 0 to 21. None is 0 in both lists, so
	/// an unset field of either type holds None. RadiantHeatingTube, OpenRadiantHeater and
	/// ClimateCeiling have no member of the same name in ResultsHeatingSystemType2023, so a mapping
	/// by name between the lists cannot cover every member.
	/// </summary>
	public enum ResultsHeatingSystemType
	{
		[Display(Name = "ResultsHeatingSystemNone", ResourceType = typeof(Properties.PublicResources))]
		None = 0,
		[Display(Name = "ResultsHeatingSystemRadiatorHighTemperature", ResourceType = typeof(Properties.PublicResources))]
		RadiatorHighTemperature = 1,
		[Display(Name = "ResultsHeatingSystemRadiatorLowTemperature", ResourceType = typeof(Properties.PublicResources))]
		RadiatorLowTemperature = 2,
		/// <summary>
		/// The two air heating members here use their own high and low temperature keys, while the
		/// 2023 list has a single AirHeating member. ThermalActive here and ThermalActiveHeating
		/// there also read different keys.
		/// </summary>
		[Display(Name = "ResultsHeatingSystemAirHeatingHighTemperature", ResourceType = typeof(Properties.PublicResources))]
		AirHeatingHighTemperature = 3,
		[Display(Name = "ResultsHeatingSystemAirHeatingLowTemperature", ResourceType = typeof(Properties.PublicResources))]
		AirHeatingLowTemperature = 4,
		[Display(Name = "ResultsHeatingSystemFloorHeating", ResourceType = typeof(Properties.PublicResources))]
		FloorHeating = 5,
		[Display(Name = "ResultsHeatingSystemFloorHeatingAndRadiatorHighTemperature", ResourceType = typeof(Properties.PublicResources))]
		FloorHeatingAndRadiatorHighTemperature = 6,
		[Display(Name = "ResultsHeatingSystemFloorHeatingAndRadiatorLowTemperature", ResourceType = typeof(Properties.PublicResources))]
		FloorHeatingAndRadiatorLowTemperature = 7,
		[Display(Name = "ResultsHeatingSystemFloorAndWallHeating", ResourceType = typeof(Properties.PublicResources))]
		FloorAndWallHeating = 8,
		[Display(Name = "ResultsHeatingSystemThermalActive", ResourceType = typeof(Properties.PublicResources))]
		ThermalActive = 9,
		[Display(Name = "ResultsHeatingSystemWallHeating", ResourceType = typeof(Properties.PublicResources))]
		WallHeating = 10,
		[Display(Name = "ResultsHeatingSystemHeatedCeiling", ResourceType = typeof(Properties.PublicResources))]
		HeatedCeiling = 11,
		[Display(Name = "ResultsHeatingSystemSkirtingBoardHeating", ResourceType = typeof(Properties.PublicResources))]
		SkirtingBoardHeating = 12,
		[Display(Name = "ResultsHeatingSystemRadiantHeatingTube", ResourceType = typeof(Properties.PublicResources))]
		RadiantHeatingTube = 13,
		[Display(Name = "ResultsHeatingSystemOpenRadiantHeater", ResourceType = typeof(Properties.PublicResources))]
		OpenRadiantHeater = 14,
		[Display(Name = "ResultsHeatingSystemIndirectlyHeatedRadiantPanel", ResourceType = typeof(Properties.PublicResources))]
		IndirectlyHeatedRadiantPanel = 15,
		[Display(Name = "ResultsHeatingSystemLocalHeating", ResourceType = typeof(Properties.PublicResources))]
		LocalHeating = 16,
		[Display(Name = "ResultsHeatingSystemRadiantHeatingCeiling", ResourceType = typeof(Properties.PublicResources))]
		RadiantHeatingCeiling = 17,
		[Display(Name = "ResultsHeatingSystemAllAirHeating", ResourceType = typeof(Properties.PublicResources))]
		AllAirHeating = 18,
		[Display(Name = "ResultsHeatingSystemFanDrivenRadiator", ResourceType = typeof(Properties.PublicResources))]
		FanDrivenRadiator = 19,
		[Display(Name = "ResultsHeatingSystemRadiantHeatingPanel", ResourceType = typeof(Properties.PublicResources))]
		RadiantHeatingPanel = 20,
		[Display(Name = "ResultsHeatingSystemClimateCeiling", ResourceType = typeof(Properties.PublicResources))]
		ClimateCeiling = 21,
	}
}
