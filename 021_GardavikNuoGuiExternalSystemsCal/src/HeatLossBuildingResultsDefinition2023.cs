/*
 * Registers HeatLossBuildingResults2023 as a result type with a fixed identifier and a localized
 * caption. Its coupling specification is built once in the constructor from the building group
 * definition that the owning module supplies, and is only read afterwards.
 */
using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class HeatLossBuildingResultsDefinition2023 : ResultDefinition<HeatLossBuildingResults2023>
    {
        public override Guid TypeId { get; } = new Guid("BC0E42FD-435B-45EA-B963-058E12606C81");

        public HeatLossBuildingResultsDefinition2023(ModuleBase module)
        {
            BuildingGroupDefinition buildingGroupDefinition = module.GetExternalDefinition<BuildingGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
        }

        public override string Caption => Properties.Resources.Caption_HeatLossBuildingLevel;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
