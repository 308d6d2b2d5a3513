/*
 * Base aspect definition for room emission data of type RoomEmissionDataBase, with a fixed type
 * Guid and a resource caption. Its room-level coupling specification is created once per instance,
 * at construction, and the definition is never a template.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
    [VisibleAttribute(false)]
    public abstract class RoomEmissionAspectDefinitionBase : AspectDefinition<RoomEmissionDataBase>
    {
        public override Guid TypeId { get; } = new Guid(@"D38F15F0-763F-4A62-A904-A6CB55D6B86D");

        protected abstract override RoomEmissionDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.RoomEmissionAspect; }
        }
    }
}
