/*
 * Defines a result definition for building conditions data that is marked Visible(false), takes
 * its caption from a resource string, and builds its coupling at construction from the module's
 * building group definition.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class BuildingConditionsResultsDefinition : ResultDefinition<BuildingConditionsData>
    {
        public override System.Guid TypeId { get; } = new System.Guid("E603F31A-D928-4569-8585-D75B4317EBD8");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Group);

        public BuildingConditionsResultsDefinition(ModuleBase module)
        {
            var bgdef = module.GetExternalDefinition<BuildingGroupDefinition>();

            // Replaces the group-level specification from the initializer, which runs before this
            // body; a get-only auto-property can still be assigned in a constructor.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(bgdef);
        }

        public override string Caption
        {
            get
            {
                return Properties.Resources.Caption_HeatLossConditions;
            }
        }
    }
}
