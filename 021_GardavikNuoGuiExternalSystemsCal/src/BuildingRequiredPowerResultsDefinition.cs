/*
 * Declares a result definition for BuildingRequiredPowerData that is marked not visible and
 * captioned as heat-loss required power. Its constructor fetches the building group definition
 * from the given module and derives the coupling specification from it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.DomainModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class BuildingRequiredPowerResultsDefinition : ResultDefinition<BuildingRequiredPowerData>
    {
        /// <summary>
        /// A single fixed identifier is returned by every instance, so all of them report the same
        /// result type.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("2645B144-0682-4453-9C21-AD840B7A6CB5");

        public BuildingRequiredPowerResultsDefinition(ModuleBase module)
        {
            var buildingGroupDefinition = module.GetExternalDefinition<BuildingGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
        }

        public override string Caption => Resources.Caption_HeatLossRequiredPower;

        /// <summary>
        /// Assigned only in the constructor, so the coupling stays fixed for the object's lifetime.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
