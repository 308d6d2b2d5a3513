/*
 * Declares a hidden result type carrying ProjectConditionsData, coupled at project level and
 * identified by a fixed GUID; ProjectConditionsValueListDefinition fetches it from the module and
 * reuses its coupling specification for its own table.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class ProjectConditionsResultsDefinition : ResultDefinition<ProjectConditionsData>
    {
        public override string Caption
        {
            get { return Resources.Caption_HeatLossConditions; }
        }

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        public override System.Guid TypeId { get; } = new System.Guid("BC2D16A6-3043-417C-93ED-C39688BD605C");
    }
}
