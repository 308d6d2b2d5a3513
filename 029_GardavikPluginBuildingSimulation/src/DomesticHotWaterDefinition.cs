/*
 * Describes the DomesticHotWater aspect to the framework with a resource caption, a constant type
 * id and project-level coupling. It is not offered as a template.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    public class DomesticHotWaterDefinition : AspectDefinition<DomesticHotWater>
    {
        public override string Caption
        {
            get
            {
                return DomesticHotWaterResource.DomesticHotWater;
            }
        }

        public override bool IsTemplate
        {
            get
            {
                return false;
            }
        }

        public override Guid TypeId { get; } = new Guid("d57b9669-f849-494a-9199-eec2d5468c7c");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// Each call builds a new, default DomesticHotWater, so no data object is shared between
        /// aspects created from this definition.
        /// </summary>
        protected override DomesticHotWater CreateTypedAspectData()
        {
            return new DomesticHotWater();
        }
    }
}
