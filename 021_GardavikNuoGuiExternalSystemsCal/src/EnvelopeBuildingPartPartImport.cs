/*
 * Imports envelope-level building part results beneath a given envelope group. For each "Area"
 * under "Areas", NumberOutput selects a child group from the
 * EnvelopeBuildingPartPartGroupDefinition under the parent group. The part's description, type,
 * orientation, slope and adjacent condition, together with its "Total" values, are put into one
 * EnvelopeBuildingPartPartData set as that group's result data. Type and adjacent codes pass
 * through switch mappers that throw InvalidOperationException on unlisted codes.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class EnvelopeBuildingPartPartImport
	{
		private readonly CalculationProcessBase _calculationProcess;
		private readonly ModuleBase _module;

		public EnvelopeBuildingPartPartImport(CalculationProcessBase calculationProcess, ModuleBase module)
		{
			_calculationProcess = calculationProcess;
			_module = module;
		}

		public void Import(XContainer transmissionLossElement, GroupBase envelopeBuildingPartGroup)
		{
			// Only the first "Areas" element found by the XPath query is read, and each of its
			// "Area" children is cast to XElement.
			foreach (XElement buildingPartElement in transmissionLossElement.XPathSelectElement("Areas").GetChildElements("Area"))
			{
				ImportBuildingPart(buildingPartElement, envelopeBuildingPartGroup);
			}
		}

		private void ImportBuildingPart(XElement buildingPartElement, GroupBase envelopeBuildingPartGroup)
		{
			// Groups are numbered by NumberOutput, not by an Id, and are looked up under
			// envelopeBuildingPartGroup.
			var buildingPartNumber = buildingPartElement.GetInt("NumberOutput");
			var envelopeBuildingPart = _module.GetOrCreateGroupDefinition<EnvelopeBuildingPartPartGroupDefinition>().GetOrCreateGroup
				(_module, buildingPartNumber, envelopeBuildingPartGroup);

			// Area, UValue and Transmission are read with non-nullable GetDouble, and the other
			// Total values with GetNullableDouble. Unlike the per-room import, there is no
			// Imaginary check here: UValue and HeatBridge are stored as read.
			var totalElement = buildingPartElement.Element("Total");

			var envelopeBuildingPartData = new EnvelopeBuildingPartPartData
			{
				ConstructionName = buildingPartElement.GetString("Description"),
				BuildingPartType = buildingPartElement.GetValue("BuildingPartType", GetBuildingPartType),
				Orientation = buildingPartElement.GetNullableDouble("Orientation"),
				Slope = buildingPartElement.GetDouble("AngleOfInclination"),
				BoundaryConditionType = buildingPartElement.GetValue("Adjacent", GetBoundaryConditionType),
				Area = totalElement.GetDouble("Area"),
				UEquivalentValue = totalElement.GetDouble("UValue"),
				CzValue = totalElement.GetNullableDouble("Cz"),
				ThermalBridgeHeatConduction = totalElement.GetNullableDouble("HeatBridge"),
				AdjacentTemperature = totalElement.GetNullableDouble("Temperature"),
				TemperatureGradient = totalElement.GetNullableDouble("TemperatureGradient"),
				CorrectionFactor = totalElement.GetNullableDouble("CorrectionFactor"),
				Transmission = totalElement.GetDouble("Transmission"),
			};

			envelopeBuildingPart.SetResultData(envelopeBuildingPartData, _calculationProcess);
		}

		/// <summary>
		/// Codes 1 to 11 each map to one part type. For example, "8" gives Window and "11" gives
		/// ClimateWindow, while 0 or 12 throws.
		/// </summary>
		private static ResultsBuildingPartType GetBuildingPartType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 1:
					return ResultsBuildingPartType.Floor;

				case 2:
					return ResultsBuildingPartType.SlopingFloor;

				case 3:
					return ResultsBuildingPartType.Facade;

				case 4:
					return ResultsBuildingPartType.Wall;

				case 5:
					return ResultsBuildingPartType.SlopingRoof;

				case 6:
					return ResultsBuildingPartType.FlatRoof;

				case 7:
					return ResultsBuildingPartType.Ceiling;

				case 8:
					return ResultsBuildingPartType.Window;

				case 9:
					return ResultsBuildingPartType.Door;

				case 10:
					return ResultsBuildingPartType.Panel;

				case 11:
					return ResultsBuildingPartType.ClimateWindow;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}

		/// <summary>
		/// Two codes share a result in two cases: 5 and 10 both give OtherBuilding, and 8 and 9
		/// both give UnconditionedSpace. Codes outside 1 to 10 throw.
		/// </summary>
		private static ResultsBoundaryConditionType GetBoundaryConditionType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 1:
					return ResultsBoundaryConditionType.OutsideAir;

				case 2:
					return ResultsBoundaryConditionType.OtherRoom;

				case 3:
					return ResultsBoundaryConditionType.Temperature;

				case 4:
					return ResultsBoundaryConditionType.Identical;

				case 5:
				case 10:
					return ResultsBoundaryConditionType.OtherBuilding;

				case 6:
					return ResultsBoundaryConditionType.CrawlSpace;

				case 7:
					return ResultsBoundaryConditionType.Ground;

				case 8:
				case 9:
					return ResultsBoundaryConditionType.UnconditionedSpace;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}
	}
}
