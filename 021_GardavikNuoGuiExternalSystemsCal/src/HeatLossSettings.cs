/*
 * Declares three enums that describe a building for the heat loss settings: the shape of an
 * industrial building, a detailed usage function and the kind of floor. Every member has an
 * explicit integer and a Display attribute. The attribute's Name is a resource key on
 * PublicResources, so the labels users see are localized and kept apart from the member names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using int32 = System.Int32;
using double64 = System.Double;
using real32 = System.Single;
using realint = System.Single; 

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Each Display key is a separate string from the member name. For example,
	/// BoxShapeLargeFloorAreaWithoutSkylights reads its label from the key
	/// IndustrialBuildingShapeBoxShapeLargeVolumeWithoutSkylights, so renaming a member leaves its
	/// label as it was. An unset field holds BoxShapeLargeFloorAreaWithoutSkylights, the member
	/// with value 0.
	/// </summary>
	public enum IndustrialBuildingShape
	{
		[Display(Name = "IndustrialBuildingShapeBoxShapeLargeVolumeWithoutSkylights", ResourceType = typeof(Properties.PublicResources))]
		BoxShapeLargeFloorAreaWithoutSkylights = 0,
		[Display(Name = "IndustrialBuildingShapeBoxShapeSmallVolumeWithoutSkylights", ResourceType = typeof(Properties.PublicResources))]
		BoxShapeSmallFloorAreaWithoutSkylights = 1,
		[Display(Name = "IndustrialBuildingShapeBoxShapeLargeVolumeWithSkylights", ResourceType = typeof(Properties.PublicResources))]
		BoxShapeLargeFloorAreaWithSkylights = 2,
		[Display(Name = "IndustrialBuildingShapeBoxShapeSmallVolumeWithSkylights", ResourceType = typeof(Properties.PublicResources))]
		BoxShapeSmallFloorAreaWithSkylights = 3,
		[Display(Name = "IndustrialBuildingShapeOtherShape", ResourceType = typeof(Properties.PublicResources))]
		OtherShape = 4,
	}
	
	/// <summary>
	/// NotApplicable is 8, not 0, so an unset field of this type holds AssemblyFunctionChildCare
	/// rather than NotApplicable. Code that relies on the default value therefore gets a real usage
	/// function and not the not-applicable marker.
	/// </summary>
	public enum DetailedUsageFunction
	{		
		[Display(Name = "DetailedUsageFunctionAssemblyFunctionChildCare", ResourceType = typeof(Properties.PublicResources))]
		AssemblyFunctionChildCare = 0,
		[Display(Name = "DetailedUsageFunctionAssemblyFunctionWatchingSports", ResourceType = typeof(Properties.PublicResources))]
		AssemblyFunctionWatchingSports = 1,
		[Display(Name = "DetailedUsageFunctionAssemblyFunctionOther", ResourceType = typeof(Properties.PublicResources))]
		AssemblyFunctionOther = 2,
		[Display(Name = "DetailedUsageFunctionDetentionFunctionAccommodation", ResourceType = typeof(Properties.PublicResources))]
		DetentionFunctionAccommodation = 3,
		[Display(Name = "DetailedUsageFunctionDetentionFunctionVisit", ResourceType = typeof(Properties.PublicResources))]
		DetentionFunctionVisit = 4,
		[Display(Name = "DetailedUsageFunctionDetentionFunctionOther", ResourceType = typeof(Properties.PublicResources))]
		DetentionFunctionOther = 5,
		[Display(Name = "DetailedUsageFunctionHealthCareFunctionBedriddenPatients", ResourceType = typeof(Properties.PublicResources))]
		HealthCareFunctionBedriddenPatients = 6,
		[Display(Name = "DetailedUsageFunctionHealthCareFunctionOther", ResourceType = typeof(Properties.PublicResources))]
		HealthCareFunctionOther = 7,		
		[Display(Name = "DetailedUsageFunctionNotApplicable", ResourceType = typeof(Properties.PublicResources))]
		NotApplicable = 8,		
	}
	
	/// <summary>
	/// An unset field of this type holds GroundFloor, the member with value 0, while
	/// FloorAboveBasement and OtherFloor must be set on purpose.
	/// </summary>
	public enum FloorType
	{
		[Display(Name = "FloorTypeGroundFloor", ResourceType = typeof(Properties.PublicResources))]
		GroundFloor = 0,
		[Display(Name = "FloorTypeFloorAboveBasement", ResourceType = typeof(Properties.PublicResources))]
		FloorAboveBasement = 1,
		[Display(Name = "FloorTypeOtherFloor", ResourceType = typeof(Properties.PublicResources))]
		OtherFloor = 2
	}
}
