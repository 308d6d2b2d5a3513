/*
 * Describes the building complex aspect to the plugin framework with a fixed type id, a resource
 * caption and a coupling specification built from the group definition passed to the constructor.
 * Each request for data gets a fresh, empty BuildingComplexData.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;

    using Gardavik.Plugin.Framework;

    public class BuildingComplexAspectDefinition : AspectDefinition<BuildingComplexData>
    {
        public BuildingComplexAspectDefinition(BuildingComplexGroupDefinition buildingComplexGroupDefinition)
        {
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingComplexGroupDefinition);
        }

        public override Guid TypeId { get; } = new Guid("5C926DCB-D846-4FF1-91B8-C19EF7A877D2");

        public override string Caption => Properties.PublicResources.BuildingComplexDataCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool IsTemplate => false;

        protected override BuildingComplexData CreateTypedAspectData()
        {
            return new BuildingComplexData();
        }
    }
}
