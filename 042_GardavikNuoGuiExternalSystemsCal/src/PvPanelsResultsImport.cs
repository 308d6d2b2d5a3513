/*
 * Imports PV panel results from an XML container. Each pvPanel element under PvPanels is read into
 * a PvPanelData, with its nr attribute taken as the panel's unique number. The data is then stored
 * as result data, for the given calculation process, on the matching PV panel group, which is
 * created in the module if it does not yet exist.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	internal class PvPanelsResultsImport
	{
		private readonly HostBase _host;
		private readonly ModuleBase _module;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly CalculationProcessBase _calculationProcess;

		public PvPanelsResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
		{
			_module = module;
			_host = _module.Host;
			_uniqueNumbers = uniqueNumbers;
			_calculationProcess = calculationProcess;
		}

		public void ImportResults(XContainer outputOfInputElement)
		{
			ReadData(outputOfInputElement);
		}

		private void ReadData(XContainer outputOfInputElement)
		{
			// Each match is handled in document order, and an empty sequence leaves the module
			// unchanged.
			var pvPanelElements = outputOfInputElement.GetChildElements("./PvPanels/pvPanel");

			foreach (var pvPanelElement in pvPanelElements)
			{
				AddData(pvPanelElement);
			}
		}

		private void AddData(XElement pvPanelElement)
		{
			// The nr attribute is the unique number that selects or creates the group.
			var externalPvPanelNumber = pvPanelElement.GetInt("./@nr");

			var pvPanelData = new PvPanelData
			{
				ProductName = pvPanelElement.GetString("./PvPanelProductName"),
				PeakPower = pvPanelElement.GetDouble("./PvPanelWattPeak"),
				Area = pvPanelElement.GetDouble("./PvPanelArea"),
				Orientation = pvPanelElement.GetDouble("./PvPanelOrientation"),
				Slope = pvPanelElement.GetDouble("./PvPanelSlope"),
				VentilationType = pvPanelElement.GetValue("./PvPanelVentilation", GetVentilationType)
			};

			// The group definition is fetched or created before the group itself, so the first
			// imported panel also registers the definition in the module.
			_module.GetOrCreateGroupDefinition <PvPanelGroupDefinition>().GetOrCreatePvPanelGroup(_module, externalPvPanelNumber, _uniqueNumbers).SetResultData(pvPanelData, _calculationProcess);
		}

		private static PhotoVoltaicVentilationType GetVentilationType(string value)
		{
			// int.Parse throws on text that is not an integer, so a malformed ventilation value
			// stops the import.
			var photoVoltaicVentilationType = int.Parse(value);

			switch (photoVoltaicVentilationType)
			{
				// Example: "1" parses to 1 and maps to NotVentilated.
				case 0:
					return PhotoVoltaicVentilationType.StronglyVentilated;
				case 1:
					return PhotoVoltaicVentilationType.NotVentilated;
				case 2:
					return PhotoVoltaicVentilationType.ModeratelyVentilated;
				default:
					// Any integer other than 0, 1 or 2 throws, with the value placed in a resource
					// format string.
					throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, photoVoltaicVentilationType));
			}
		}
	}
}
