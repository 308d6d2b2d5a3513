/*
 * Defines the cooling-need calculation for the plugin host: a fixed type id, a caption from
 * resources, support for progress and cancellation, and a Calculate that runs a disposable
 * CoolingNeedCalculation and keeps the path it returns.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
	public class CoolingNeedCalculationDefinition : CalculationDefinitionBase
	{
		private readonly CoolingNeedCalculationModule _coolingNeedCalculationModule;

		public CoolingNeedCalculationDefinition(CoolingNeedCalculationModule coolingNeedCalculationModule)
		{
			_coolingNeedCalculationModule = coolingNeedCalculationModule;
		}

		public string MappingDirPath
		{
			get;
			private set;
		}

		public override Guid TypeId => new Guid("AC3E2F86-50C6-4489-BE9D-D2C679D5D242");

		public override string Caption => PublicResources.CoolingNeedCalculation_DisplayName;

		public override bool ReportsProgress => true;

		public override bool SupportsCancellation => true;

		public override void Calculate(CalculationProcessBase calculationProcess)
		{
			// Cleared first, so a failed run leaves null rather than the previous run's path.
			MappingDirPath = null;
			using (CoolingNeedCalculation calculationModule = new CoolingNeedCalculation(_coolingNeedCalculationModule))
			{
				MappingDirPath = calculationModule.Calculate(calculationProcess);
			}
		}

		public override ModuleBase ContainingModule => _coolingNeedCalculationModule;
	}
}
