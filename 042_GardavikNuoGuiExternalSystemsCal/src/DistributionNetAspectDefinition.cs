/*
 * Defines an aspect holding distribution-net data. Its coupling is derived from the group
 * definition passed in, it is marked as not a template, and each data request returns a new, empty
 * DistributionNetData.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DistributionNetAspectDefinition : AspectDefinition<DistributionNetData>
    {
        public override Guid TypeId { get; } = new Guid("8969D024-898B-48F3-B5AA-384DC5677251");
        
        public DistributionNetAspectDefinition(DistributionNetGroupDefinition distributionNetGroupDefinition)
        {
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(distributionNetGroupDefinition);
        }

        public override CouplingSpecification CouplingSpecification { get; }
        public override bool IsTemplate => false;

        /// <summary>
        /// A new instance on every call, so no data is shared between aspects.
        /// </summary>
        protected override DistributionNetData CreateTypedAspectData()
        {
            return new DistributionNetData();
        }
    }
}
