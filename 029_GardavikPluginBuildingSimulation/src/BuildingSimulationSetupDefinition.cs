/*
 * Registers BuildingSimulationSetup as a project-level aspect. It gives the framework base class a
 * localized caption, a fixed type id, project coupling, no template flag and a factory for empty
 * setup data.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    public class BuildingSimulationSetupDefinition : AspectDefinition<BuildingSimulationSetup>
    {
        public override string Caption
        {
            get
            {
                return BuildingSimulationSetupResource.BuildingSimulationSetupPlugin;
            }
        }

        public override bool IsTemplate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A fixed literal, so the id is the same on every run and for every instance of this
        /// definition.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("A3471479-1465-46A7-8CEB-6BEF8A54FF72");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        protected override BuildingSimulationSetup CreateTypedAspectData()
        {
            return new BuildingSimulationSetup();
        }
    }
}
