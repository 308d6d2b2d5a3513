/*
 * Builds the VentilationSystems section with one entry per distinct Ahu serving the given rooms,
 * each written by VentilationSystemExport with the project's winter design outside temperature.
 * Every room must have an Ahu in its emission data; otherwise the export stops with a diagnostic
 * naming that room.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class VentilationSystemsExport
	{
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly ProjectBase _project;
		private readonly IEnumerable<RoomBase> _rooms;
		private readonly CalculationProcessBase _calculationProcess;

		public VentilationSystemsExport(UniqueNumbers uniqueNumbers, ProjectBase project, IEnumerable<RoomBase> rooms,
			CalculationProcessBase calculationProcess)
		{
			_uniqueNumbers = uniqueNumbers;
			_project = project;
			_rooms = rooms;
			_calculationProcess = calculationProcess;
		}

		public XElement GetVentilationSystemsSection()
		{
			var section = new XElement("VentilationSystems");

			// GetAhus is lazy, so a room with no Ahu throws during the foreach, after the design
			// temperature has already been read.
			IEnumerable<Ahu> ahus = GetAhus(_rooms);
			AirTemperature designTemperatureWinter =
				_project.GetAspectData<NativeProjectData>(_calculationProcess).Environment.Climate.ClimateHeatLossCalculation.DesignOutsideTemperatureWinter;

			foreach (Ahu ahu in ahus)
			{
				var exporter = new VentilationSystemExport(_uniqueNumbers, ahu, designTemperatureWinter);
				section.Add(exporter.GetVentilationSystemSection());
			}

			return section;
		}

		private IEnumerable<Ahu> GetAhus(IEnumerable<RoomBase> rooms)
		{
			// Distinct keeps the first occurrence of each Ahu in room order under the Ahu type's
			// equality, so rooms sharing one Ahu export it once.
			return rooms.Select(GetAirHandlingUnit).Distinct();

		}

		private Ahu GetAirHandlingUnit(RoomBase room)
		{
			Ahu ahu = room.GetAspectData<NativeRoomData>(_calculationProcess).Emission.AirHandlingUnit;
			if (ahu == null)
			{
				throw new DiagnosticException(ErrorKey.ExportMissingVentilationSystemInRoom, new[] { room });
			}

			return ahu;
		}
	}
}
