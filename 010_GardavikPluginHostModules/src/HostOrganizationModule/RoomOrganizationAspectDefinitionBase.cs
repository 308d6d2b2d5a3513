/*
 * Base aspect definition for room organization data of type RoomOrganizationDataBase, with a fixed
 * type Guid and a resource caption. Its room-level coupling specification is created once per
 * instance, at construction, and the definition is never a template.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostOrganizationModule
{
    [VisibleAttribute(false)]
    public abstract class RoomOrganizationAspectDefinitionBase : AspectDefinition<RoomOrganizationDataBase>
    {
        public override Guid TypeId { get; } = new Guid(@"CF2E0DCF-0B96-4981-AC9F-80F44D081E91");

        protected abstract override RoomOrganizationDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.RoomOrganizationAspect; }
        }
    }
}
