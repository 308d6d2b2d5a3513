/*
 * Writes the building simulation input through a fixed sequence of exporters that all write into
 * the shared model export. After each step a cancellation check runs, and a cancel or a failed
 * system or rooms step returns false at once. Results flow forward: constructions give the
 * technology count, system export gives supply fan presence and system count, and rooms export
 * gives exhaust fan presence and zone count. The project settings export consumes these, and its
 * climate summary feeds the calendar export. One HVAC topology and one cached, ordered room list
 * are shared between the steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	// Performs the export.
	internal class BuildingSimulationExport
	{
		#region Fields

		private readonly ModelExport _modelExport;
		private readonly ProjectBase _project;
		private readonly NativeProjectData _projectData;
		private readonly GroupBase _buildingGroup;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly CalculationProgress _calculationProgress;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly ModuleBase _module;
		private readonly Func<bool> _checkCancelationFunc;
		/// <summary>
		/// These exporters are assigned during Export. The constructions exporter is also handed to
		/// the allocation data export.
		/// </summary>
		private ConstructionsExport _constructionsExport;
		private ProjectSettingsExport _projectSettingsExport;
		private SystemExport _systemExport;

		private RoomsExportBase _roomsExport;

		// To capture the calculated rooms only once.
		private List<RoomBase> _cachedCalculatedRooms;

		#endregion

		#region Constructor

		public BuildingSimulationExport(ModelExport modelExport, ProjectBase project, GroupBase buildingGroup, UniqueNumbers uniqueNumbers, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess, ModuleBase module, Func<bool> checkCancelationFunc)
		{
			_modelExport = modelExport;
			_project = project;
			// The project's aspect data is resolved once here and reused for settings, rooms and
			// calendar exports.
			_projectData = project.GetAspectData<NativeProjectData>(calculationProcess);
			_buildingGroup = buildingGroup;
			_uniqueNumbers = uniqueNumbers;
			_calculationProgress = calculationProgress;
			_calculationProcess = calculationProcess;
			_module = module;
			_checkCancelationFunc = checkCancelationFunc;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Built on first call only, so every exporter receives the same list instance and order.
		/// Rooms are kept if calculated for this module, then sorted by tag number and then name
		/// with alphanumeric comparison.
		/// </summary>
		private List<RoomBase> GetCalculatedRooms() => 
							_cachedCalculatedRooms ?? (_cachedCalculatedRooms =_module.Host.Rooms
							.Where(x => x.CalculatedResolved(_module))
							.OrderBy(room => room.TagNumber, new AlphanumericStringComparer())
							.ThenBy(room => room.Name, new AlphanumericStringComparer()).ToList());

		// Performs the export.
		public bool Export()
		{
			// Heat transfer export
			var heatTransferCoefficientsExport = new HeatTransferCoefficientsExport(_modelExport);
			heatTransferCoefficientsExport.Export();
			if (_checkCancelationFunc()) return false;

			// Constructions export
			_constructionsExport = new ConstructionsExport(_modelExport, GetCalculatedRooms(), _uniqueNumbers, _module, _calculationProcess, CalculatesOverheatingRiskJuly);
			// The number of exported technologies is held until the project settings export needs
			// it.
			var numberOfExportedTechnologies = _constructionsExport.Export();
			if (_checkCancelationFunc()) return false;

			// System export
			var systemExportProgress = _calculationProgress.CreateCalculationProgress(0.33); // New instance because of multiple ReportProgress calls in the system export
			// The topology is initialised once from the module and reused by the system, operation
			// schedule and allocation data exports.
			var hvacSystemTopology = new HvacSystemTopology(_calculationProcess);
			hvacSystemTopology.Init(_module);
			_systemExport = new SystemExport(_modelExport, _project, _uniqueNumbers, hvacSystemTopology, GetCalculatedRooms(), CalculatesOverheatingRiskJuly, systemExportProgress, _calculationProcess, _checkCancelationFunc);
			// The system export receives the cancellation function itself, so a false result ends
			// the export here without a separate check.
			var (systemExportSucceeded, hasSupplyFans, numberOfSystems) = _systemExport.Export();
			if (!systemExportSucceeded) return false;

			// Reports the first third of progress once the system export has finished.
			_calculationProgress.ReportProgress(0.33, string.Join(" ", Resources.BuildingSimulation_ProgressUpdate_End, Resources.BuildingSimulation_SystemExport));

			// Operation schedule export
			var operationScheduleExport = new OperationScheduleExport(_modelExport, _uniqueNumbers, hvacSystemTopology, _calculationProcess);
			operationScheduleExport.Export();
			if (_checkCancelationFunc()) return false;

			// Presence schedule export
			var useScheduleExport = new UseScheduleExport(_modelExport, _buildingGroup, GetCalculatedRooms(), _calculationProcess);
			useScheduleExport.Export();
			if (_checkCancelationFunc()) return false;
			
			// Interzonal flows export
			var interzonalFlowsExport = new InterzonalFlowsExport(_modelExport, _uniqueNumbers, GetCalculatedRooms(), _module, _calculationProcess);
			interzonalFlowsExport.Export();
			if (_checkCancelationFunc()) return false;

			if (_checkCancelationFunc()) return false;

			// Openable windows export
			var openableWindowsExport = new OpenableWindowsExport(_modelExport, _projectData.Settings, _buildingGroup, GetCalculatedRooms(), _uniqueNumbers, CalculatesOverheatingRiskJuly, _calculationProcess);
			openableWindowsExport.Export();
			if (_checkCancelationFunc()) return false;

			// Rooms export
			var roomsExportProgress = _calculationProgress.CreateCalculationProgress(0.67); // New instance because of multiple ReportProgress calls in the rooms export

			// Flush ventilation in the building simulation settings selects the overheating risk
			// July rooms exporter. That exporter also needs the building group.
			_roomsExport = !CalculatesOverheatingRiskJuly ? (RoomsExportBase) new RoomsExportStandard(_modelExport, _uniqueNumbers, _projectData, GetCalculatedRooms(), roomsExportProgress, _module, _checkCancelationFunc, _calculationProcess)
				: new RoomsExportForOverheatingRiskJuly(_modelExport, _uniqueNumbers, _projectData, GetCalculatedRooms(), roomsExportProgress, _module, _checkCancelationFunc, _buildingGroup, _calculationProcess);

			// The number of zones is kept for the allocation data export, and exhaust fan presence
			// for the project settings export.
			var (roomsExportSucceeded, hasExhaustFans, numberOfZones) = _roomsExport.Export();
			if (!roomsExportSucceeded) return false;

			_calculationProgress.ReportProgress(0.67, string.Join(" ", Resources.BuildingSimulation_ProgressUpdate_End, Resources.BuildingSimulation_RoomsExport));

			// Allocation data export, done after the rooms export to have the zone data filled in
			var allocationDataExport = new AllocationDataExport(_modelExport, _constructionsExport, hvacSystemTopology, numberOfZones, _calculationProcess);
			allocationDataExport.Export();
			if (_checkCancelationFunc()) return false;
			
			// Project settings export
			_projectSettingsExport = new ProjectSettingsExport(_modelExport, _projectData, _buildingGroup, GetCalculatedRooms(), hasSupplyFans, hasExhaustFans, _calculationProcess);
			// The returned climate summary is required by the calendar export below.
			var climateSummary = _projectSettingsExport.Export(numberOfExportedTechnologies, numberOfSystems);
			if (_checkCancelationFunc()) return false;

			// Project data export
			var projectDataExport = new ProjectDataExport(_modelExport, _project, _buildingGroup, _calculationProcess);
			projectDataExport.Export();
			if (_checkCancelationFunc()) return false;

			// Calendar export
			var calendarExport = new CalendarExport(_modelExport, _projectData, climateSummary, _module);
			calendarExport.Export();
			if (_checkCancelationFunc()) return false;

			// True is reached only when every step ran and no cancellation was seen.
			return true;
		}

		// Whether flush ventilation is set, which selects the overheating risk July export.
		private bool CalculatesOverheatingRiskJuly => _projectData.Settings.BuildingSimulationSettings.HasFlushVentilation;

        #endregion
    }
}
