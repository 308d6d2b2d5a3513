/*
 * Builds the root "HeatLoss" XML element for the calculation engine by appending sections in a
 * fixed order: info, settings, project data, project settings, constructions and ventilation
 * systems, then one "Buildings" element filled per building group. The settings export also
 * produces the results and error file paths, which are exposed as properties once
 * GetHeatLossSection has run. Building groups are exported in name order, each given an equal
 * share of the progress. If any building export returns null, the whole export returns null.
 */
#region

using System;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class HeatLossExport2023
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(HeatLossExport2023));
		private readonly ProjectBase _project;
		private readonly GroupBase _buildingComplexGroup;
		private readonly ModuleBase _module;
		private readonly string _exportFilePath;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly HeatLossCalculationMethod _calculationMethod;
		private readonly HeatLossCalculationDetail _calculationDetail;
		private readonly CalculationProgress _calculationProgress;
		private readonly Func<bool> _checkCancelationFunc;
		private readonly CalculationProcessBase _calculationProcess;

		public HeatLossExport2023(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress, Func<bool> checkCancelationFunc, HeatLossCalculationMethod calculationMethod, HeatLossCalculationDetail calculationDetail,
								  string exportFilePath, UniqueNumbers uniqueNumbers, ProjectBase project, GroupBase buildingComplexGroup, ModuleBase module)
		{
			_calculationProcess = calculationProcess;
			_calculationProgress = calculationProgress;
			_checkCancelationFunc = checkCancelationFunc;
			_calculationMethod = calculationMethod;
			_calculationDetail = calculationDetail;

			_exportFilePath = exportFilePath;
			_uniqueNumbers = uniqueNumbers;
			_project = project;
			_buildingComplexGroup = buildingComplexGroup;
			_module = module;
		}

		/// <summary>
		/// Both paths stay null until GetHeatLossSection has reached the settings step, so read
		/// them only after calling it.
		/// </summary>
		public string ResultsFilePath { get; private set; }
		public string ErrorFilePath { get; private set; }

		public XElement GetHeatLossSection()
		{
			var rekenKernExchange = new XElement("HeatLoss");

			var info = new InfoExport(_calculationProcess, _project);
			rekenKernExchange.Add(info.GetInfoSection());

			var settingsExport = new SettingsExport(_calculationMethod, _exportFilePath);
			var settingsSection = settingsExport.GetSettingsSection();
			ResultsFilePath = settingsExport.ResultsFilePath;
			ErrorFilePath = settingsExport.ErrorFilePath;
			rekenKernExchange.Add(settingsSection);

			var projectDataExport = new ProjectDataExport(_project, null, _calculationProcess);
			rekenKernExchange.Add(projectDataExport.GetProjectDataSection());

			var projectSettingsExport = new ProjectSettingsExport2023(_project.GetAspectData<HostPluginModule.NativeProjectData>(_calculationProcess).Settings);
			rekenKernExchange.Add(projectSettingsExport.GetProjectSettingsSection());

			var constructionsExport = new ConstructionsExport2023(_calculationProcess, _uniqueNumbers, _buildingComplexGroup);
			rekenKernExchange.Add(constructionsExport.GetConstructionsSection());

			var rooms = _module.Host.Rooms;
			var ventilationSystemsExport = new VentilationSystemsExport(_uniqueNumbers, _project, rooms, _calculationProcess);
			rekenKernExchange.Add(ventilationSystemsExport.GetVentilationSystemsSection());

			var buildingsXml = new XElement("Buildings");
			rekenKernExchange.Add(buildingsXml);
			// Cast<GroupBase> throws InvalidCastException if a container of the complex is not a
			// GroupBase; ordering by name with AlphanumericStringComparer keeps the building order
			// stable between exports.
			var buildingGroups = _buildingComplexGroup.GetDataContainers().Cast<GroupBase>().OrderBy(x => x.Name, new AlphanumericStringComparer()).ToArray();
			int buildingCount = buildingGroups.Length;
			// Each building gets the same fraction, e.g. 4 buildings give 0.25 each. With no
			// buildings this is positive infinity, but the loop then never runs, so the value is
			// unused.
			double buildingProgressFactor = 1d / buildingCount;
			_calculationProgress.OnceNoProgressIncrement = true;

			foreach(var buildingGroup in buildingGroups)
			{
				// Progress and the building name are reported for every building, including ones
				// skipped below for having no rooms.
				_calculationProgress.ReportProgress(buildingProgressFactor, buildingGroup.Name);
				if(HasRooms(buildingGroup))
				{
					// The child progress is scaled to this building's share, so BuildingExport2023
					// reports within that slice only.
					var buildingProgress = _calculationProgress.CreateCalculationProgress(buildingProgressFactor);
					var buildingExport = new BuildingExport2023(_calculationProcess, buildingProgress, _checkCancelationFunc, _calculationDetail, _uniqueNumbers, _project, _buildingComplexGroup, buildingGroup, _module);
					var buildingSection = buildingExport.GetBuildingSection();
					// A null section discards everything built so far, including earlier
					// buildings, and callers receive null instead of a partial document.
					if(buildingSection == null)
					{
						return null;
					}
					buildingsXml.Add(buildingSection);
				}
				else
				{
					// Only buildings for which CalculatedResolved is true get a user warning;
					// other empty buildings are skipped silently.
					if(buildingGroup.CalculatedResolved(_module))
					{
						Logger.NotifyUserFormat(ErrorKey.HeatLossCalculationBuildingHasNoRooms, buildingGroup.Name);
					}
				}
			}
			return rekenKernExchange;
		}

		/// <summary>
		/// Counts any data container as a room without checking its type, so a building holding
		/// only non-room containers still counts as having rooms.
		/// </summary>
		private static bool HasRooms(GroupBase buildingGroup)
		{
			return buildingGroup.GetDataContainers().Any();
		}
	}
}
