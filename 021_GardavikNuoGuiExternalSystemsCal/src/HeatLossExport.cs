/*
 * Builds the root HeatLoss XML element for a calculation from five section exporters, appended in
 * a fixed order: info, settings, project data, project settings, then building. The constructor
 * only stores its inputs, and all work happens in GetHeatLossSection. The settings exporter also
 * decides the results and error file paths. This class copies those paths into its own properties
 * so the caller can find the output after building the XML.
 */
using System;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class HeatLossExport
	{
		private readonly ProjectBase _project;
		private readonly GroupBase _buildingGroup;
		private readonly ModuleBase _module;
		private readonly string _exportFilePath;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly HeatLossCalculationMethod _calculationMethod;
		private readonly CalculationProgress _calculationProgress;
		private readonly Func<bool> _checkCancelationFunc;
		private readonly CalculationProcessBase _calculationProcess;
	
		public HeatLossExport(
			CalculationProcessBase calculationProcess,
			CalculationProgress calculationProgress,
			Func<bool> checkCancelationFunc,
			HeatLossCalculationMethod calculationMethod,
			string exportFilePath,
			UniqueNumbers uniqueNumbers,
			ProjectBase project,
			GroupBase buildingGroup,
			ModuleBase module)
		{
			_calculationProcess = calculationProcess;
			_calculationProgress = calculationProgress;
			_checkCancelationFunc = checkCancelationFunc;
			_calculationMethod = calculationMethod;
			_exportFilePath = exportFilePath;
			_uniqueNumbers = uniqueNumbers;
			_project = project;
			_buildingGroup = buildingGroup;
			_module = module;
		}

		/// <summary>
		/// Null until GetHeatLossSection has run, because only that call copies the value from the
		/// settings exporter.
		/// </summary>
		public string ResultsFilePath { get; private set; }
		public string ErrorFilePath { get; private set; }

		public XElement GetHeatLossSection()
		{
			var heatLossElement = new XElement("HeatLoss");
			var infoExport = new InfoExport(_calculationProcess, _project);
			heatLossElement.Add(infoExport.GetInfoSection());
			var settingsExport = new SettingsExport(_calculationMethod, _exportFilePath);
			var settingsElement = settingsExport.GetSettingsSection();
			ResultsFilePath = settingsExport.ResultsFilePath;
			ErrorFilePath = settingsExport.ErrorFilePath;
			heatLossElement.Add(settingsElement);
			var projectDataExport = new ProjectDataExport(_project, _buildingGroup, _calculationProcess);
			heatLossElement.Add(projectDataExport.GetProjectDataSection());
			// The project's native aspect data supplies the environment that the project settings
			// section is built from.
			var nativeProjectData = _project.GetAspectData<NativeProjectData>(_calculationProcess);
			var projectSettingsExport = new ProjectSettingsExport(nativeProjectData.Environment, _calculationMethod);
			heatLossElement.Add(projectSettingsExport.GetProjectSettingsSection());
			var buildingExport = new BuildingExport(
				_calculationProcess, _calculationProgress, _checkCancelationFunc, _calculationMethod, _uniqueNumbers, _project, _buildingGroup, _module);
			var buildingElement = buildingExport.GetBuildingSection();
			// If the building exporter returns no element, the whole section is dropped and null
			// is returned, even though the file path properties have already been set.
			if (buildingElement == null) return null;
			heatLossElement.Add(buildingElement);
			return heatLossElement;
		}
	}
}
