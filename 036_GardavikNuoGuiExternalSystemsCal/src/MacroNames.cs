/*
 * Holds the placeholder names used in template files. FormattedReplacer.GetMacro wraps a name in
 * braces, so ClimateFile matches "{ClimateFile}" in the text.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public class MacroNames
	{
		/// <summary>
		/// Each value equals its own identifier. Renaming a constant does not change the
		/// placeholder it matches, but changing its string value does.
		/// </summary>
		public const string ClimateFile = "ClimateFile";
		public const string ClimateFileDescription = "ClimateFileDescription";
		public const string StartDate = "StartDate";
		public const string NumDays = "NumDays";
		public const string DayLightSaving = "DayLightSaving";
		public const string EndDate = "EndDate";
		public const string OverrunTemperature1 = "OverrunTemperature1";
		public const string OverrunTemperature2 = "OverrunTemperature2";
		public const string NaturalVentilationCalculationType = "NaturalVentilationCalculationType";
		public const string EnvironmentType = "EnvironmentType";
		public const string ShelterLevel = "ShelterLevel";
		public const string BuildingHeight = "BuildingHeight";
		public const string WindCoeffsFile = "WindCoeffsFile";
		public const string HasVav = "HasVav";
		public const string HasMechanicalUnbalance = "HasMechanicalUnbalance";
		public const string HasFlushVentilation = "HasFlushVentilation";

		public const string ParamBuildingSimulation = "ParamBuildingSimulation";
		public const string ParamBuildingSimulation2 = "ParamBuildingSimulation2";

		public const string UsageFunction = "UsageFunction";
		public const string RoomType = "RoomType";
		public const string RoomMixedData = "RoomMixedData";

		public const string C = "C";
	}
}
