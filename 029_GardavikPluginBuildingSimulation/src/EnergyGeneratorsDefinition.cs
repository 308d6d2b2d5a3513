/*
 * Registers the EnergyGenerators aspect with the framework. Its caption is the HeatAndCold
 * resource entry, and it has a constant type id and project coupling.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    public class EnergyGeneratorsDefinition : AspectDefinition<EnergyGenerators>
    {
        public override string Caption
        {
            get
            {
                return EnergyGeneratorsResource.HeatAndCold;
            }
        }

        public override bool IsTemplate
        {
            get
            {
                return false;
            }
        }

        public override Guid TypeId { get; } = new Guid("0CF0B56E-AEF1-4A5E-A264-8B766A93D245");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// Returns a fresh EnergyGenerators on every call, so aspects never share one data object.
        /// </summary>
        protected override EnergyGenerators CreateTypedAspectData()
        {
            return new EnergyGenerators();
        }
    }
}
