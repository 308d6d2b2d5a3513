/*
 * Reads project-wide settings from a heat-loss XML element and stores them as
 * ProjectConditionsData2023 on the host project for the calculation process. Two flags come from
 * the presence of elements rather than their values. For example, a CollectiveSystem without any
 * AirFlowRate yields HasCollectiveSystem true and HasMechanicalSupply false.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class ProjectImport2023
	{
		private readonly ModuleBase _module;
		private readonly CalculationProcessBase _calculationProcess;

		public ProjectImport2023(ModuleBase module, CalculationProcessBase calculationProcess)
		{
			_module = module;
			_calculationProcess = calculationProcess;
		}

		public void Import(XElement heatLossElement)
		{
			var projectSettingsElement = heatLossElement.Element("ProjectSettings");

			// The paths are relative to heatLossElement, not to the ProjectSettings element. Any
			// match at all sets a flag; contents are not inspected.
			var hasCollectiveSystem = heatLossElement.GetChildElements("BuildingComplex/CollectiveSystem").Any();
			var hasMechanicalSupply = heatLossElement.GetChildElements("BuildingComplex/CollectiveSystem/AirFlowRate").Any();

			ImportProjectSettings(projectSettingsElement, hasCollectiveSystem, hasMechanicalSupply);
		}

		private void ImportProjectSettings(XNode settingsElement, bool hasCollectiveSystem, bool hasMechanicalSupply)
		{
			var projectConditionsData = new ProjectConditionsData2023
			{
				CalculationDetail = settingsElement.GetValue("TypeOfCalculation", GetCalculationDetail),
				UValueWindowCalculationType = settingsElement.GetValue("UraamForfaitair", GetUValueWindowCalculationType),
				HasCollectiveSystem = hasCollectiveSystem,
				HasMechanicalSupply = hasMechanicalSupply,
			};

			_module.Host.Project.SetResultData(projectConditionsData, _calculationProcess);
		}

		/// <summary>
		/// Only 1 (EnvelopeLevel) and 2 (RoomLevel) are accepted; any other number throws
		/// InvalidOperationException.
		/// </summary>
		private static HeatLossCalculationDetail GetCalculationDetail(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 1:
					return HeatLossCalculationDetail.EnvelopeLevel;

				case 2:
					return HeatLossCalculationDetail.RoomLevel;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}

		/// <summary>
		/// UraamForfaitair must be 0, which gives Detailed, or 1, which gives FlatRate. Other
		/// numbers throw, and non-numeric text fails in int.Parse.
		/// </summary>
		private static UValueWindowCalculationType GetUValueWindowCalculationType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 0:
					return UValueWindowCalculationType.Detailed;

				case 1:
					return UValueWindowCalculationType.FlatRate;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}
	}
}
