/*
 * Lists the twelve building and apartment placements, numbered 0 to 11, that the heat loss
 * calculation can be given. Each placement has a localized label through DataAnnotations. The
 * Display attribute's Name is a key looked up on the PublicResources resource class, so the text
 * users see comes from that class and not from the member name.
 */
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Every value is set explicitly, so the integer a member converts to stays the same if members
	/// are reordered. An unset field of this type holds 0, which is BuildingWithHoodMiddleRow.
	/// </summary>
	public enum BuildingLocation
	{
		[Display(Name = "LocationBuildingWithHoodMiddleRow", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithHoodMiddleRow = 0,
		[Display(Name = "LocationBuildingWithHoodCornerRow", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithHoodCornerRow = 1,
		[Display(Name = "LocationBuildingWithHoodDetachedWithPointedRoof", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithHoodDetachedWithPointedRoof = 2,
		[Display(Name = "LocationBuildingWithHoodDetachedWithSemiFlatRoof", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithHoodDetachedWithSemiFlatRoof = 3,
		[Display(Name = "LocationBuildingWithoutHoodMiddleRow", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithoutHoodMiddleRow = 4,
		[Display(Name = "LocationBuildingWithoutHoodCornerRow", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithoutHoodCornerRow = 5,
		[Display(Name = "LocationBuildingWithoutHoodDetached", ResourceType = typeof(Properties.PublicResources))]
		BuildingWithoutHoodDetached = 6,
		[Display(Name = "LocationApartmentMiddleRow", ResourceType = typeof(Properties.PublicResources))]
		ApartmentMiddleRow = 7,
		[Display(Name = "LocationApartmentCornerRow", ResourceType = typeof(Properties.PublicResources))]
		ApartmentCornerRow = 8,
		[Display(Name = "LocationApartmentMiddleRowOnTopFloor", ResourceType = typeof(Properties.PublicResources))]
		ApartmentMiddleRowOnTopFloor = 9,
		[Display(Name = "LocationApartmentCornerRowOnTopFloor", ResourceType = typeof(Properties.PublicResources))]
		ApartmentCornerRowOnTopFloor = 10,
		[Display(Name = "LocationApartmentBuilding", ResourceType = typeof(Properties.PublicResources))]
		ApartmentBuilding = 11,		
	}
}
