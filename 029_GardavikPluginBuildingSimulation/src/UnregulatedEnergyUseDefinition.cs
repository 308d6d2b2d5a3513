/*
 * Defines the UnregulatedEnergyUse aspect for the framework: a localized caption, no template, a
 * constant Guid and project-level coupling. A factory supplies new data objects.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Aspects.Model;
    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    public class UnregulatedEnergyUseDefinition : AspectDefinition<UnregulatedEnergyUse>
    {
        public override string Caption
        {
            get
            {
                return UnregulatedEnergyUseResource.UnregulatedEnergyUse;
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
        /// Initialized once per definition instance from a literal, so the id stays identical
        /// across runs.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("bd24f5cd-3327-4143-bc28-50b209ad914a");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        protected override UnregulatedEnergyUse CreateTypedAspectData()
        {
            return new UnregulatedEnergyUse();
        }
    }
}
