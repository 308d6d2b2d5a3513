/*
 * Five footprint shapes for a building, from rectangular to Z-shaped.
 */
namespace Gardavik.NuoGui.Wizards.Library
{
	public enum BuildingType
	{
		Rectangular,
		LShape,
		UShape,
		XShape,
		ZShape
	}
}
