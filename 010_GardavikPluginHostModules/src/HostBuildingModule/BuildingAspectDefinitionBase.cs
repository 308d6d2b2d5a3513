/*
 * Base aspect definition for building-level data of type BuildingDataBase, with a fixed type Guid,
 * a resource caption and no template use. Its coupling specification is built once, in the
 * constructor, from the building group passed in, and does not change afterwards.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostBuildingModule
{
    [VisibleAttribute(false)]
    public abstract class BuildingAspectDefinitionBase : AspectDefinition<BuildingDataBase>
    {
        public override Guid TypeId { get; } = new Guid(@"CD308DD7-E9D9-429E-9642-F89129CE0C69");

        protected abstract override BuildingDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification { get; }

        protected BuildingAspectDefinitionBase(BuildingGroupDefinition buildingGroupDefinition)
        {
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
        }

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.BuildingAspect; }
        }
    }
}
