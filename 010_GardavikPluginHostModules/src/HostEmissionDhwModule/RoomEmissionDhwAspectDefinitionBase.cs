/*
 * Base aspect definition for room emission Dhw data of type RoomEmissionDhwDataBase, with a fixed
 * type Guid and a resource caption. Its room-level coupling specification is created once per
 * instance, at construction, and the definition is never a template.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostEmissionDhwModule
{
    [VisibleAttribute(false)]
    public abstract class RoomEmissionDhwAspectDefinitionBase : AspectDefinition<RoomEmissionDhwDataBase>
    {
        public override Guid TypeId { get; } = new Guid(@"D06AA0A8-532A-47C6-85A0-5A57453F85C2");

        protected abstract override RoomEmissionDhwDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.RoomEmissionDhwAspect; }
        }
    }
}
