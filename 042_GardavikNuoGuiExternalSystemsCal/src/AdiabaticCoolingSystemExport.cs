using System.Globalization;
using System.IO;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Export;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	// Exports the adiabatic cooling files.
	internal class AdiabaticCoolingSystemExport
	{
		#region Fields

		private readonly ModelExport _modelExport;
		private readonly Ahu _ahu;

		#endregion

		#region Constructor

		public AdiabaticCoolingSystemExport(ModelExport modelExport, Ahu ahu)
		{
			_modelExport = modelExport;
			_ahu = ahu;
		}

		#endregion

		#region Methods

		// Export the adiabatic cooling files
		public void Export()
		{
			// The OxyCom file is only written for an AHU with OxyCom adiabatic cooling.
			if (_ahu != null && _ahu.Data.HasAdiabaticCooling && _ahu.Data.AdiabaticCooling.Type == AdiabaticCoolingType.OxycomDewPoint)
			{
				ExportOxycomSystem(); 
			}

			// The alternative file is always written; without an AHU with adiabatic cooling it
			// carries the default efficiency.
			ExportAlternativeSystem();
		}

		// Export the OxyCom adiabatic cooling system data
		private void ExportOxycomSystem()
		{
			// The file content is a fixed text, not derived from the AHU data.
			using (var altrnca = new StreamWriter(_modelExport.GetNameOfAltCaFile(true, false)))
			altrnca.WriteLine(AdiabaticCoolingSystem.altrnca);
		}

		// Export the alternative adiabatic cooling system data
		private void ExportAlternativeSystem()
		{
			using (var altrnack = new FormattedWriter(_modelExport.GetNameOfAltAcFile(true, false)))
			{
				// A null AHU or one without adiabatic cooling falls back to
				// AdiabaticCooling.DefaultEfficiency.
				var efficiency = _ahu != null && _ahu.Data.HasAdiabaticCooling ? _ahu.Data.AdiabaticCooling.Efficiency.Value : AdiabaticCooling.DefaultEfficiency.Value;
				// Invariant culture keeps the decimal separator a point whatever the machine's
				// locale.
				altrnack.WriteLine(string.Format(CultureInfo.InvariantCulture, AdiabaticCoolingSystem.altrnacFormat, efficiency));
			}
		}

		#endregion
	}
}
