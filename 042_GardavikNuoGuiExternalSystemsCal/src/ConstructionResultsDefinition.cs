/*
 * Declares a hidden result definition for ConstructionResults. It has a fixed type id and a
 * resource caption, and the factory couples it at construction level.
 */
using System;
using Gardavik.Plugin.Framework;
using Visible = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class ConstructionResultsDefinition : ResultDefinition<ConstructionResults>
    {
        public override string Caption => Properties.Resources.ConstructionResultsCaption;
        /// <summary>
        /// The same id for every instance, set once when the object is built.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("2064D158-8CFB-45C5-984A-6DC13121C200");
        /// <summary>
        /// Results are coupled per construction, so each construction holds its own results.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);
    }
}
