/*
 * Describes room aspect A to the plugin framework, with a fixed id and caption, room-level
 * coupling, and factories for its editor control and for new empty data items.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class RoomAspectADefinition : AspectDefinition<RoomAspectAData>
    {
        public override Guid TypeId 
        {
            get
            {
                // A constant literal, so every read returns an equal Guid.
                return new Guid("DFEA5A7F-88A4-437C-853A-08401262C514");
            }
        }

        public override string Caption
        {
            get 
            {
                return "Room aspect A";
            }
        }

        public override bool IsTemplate 
        { 
            get 
            { 
                return true; 
            } 
        }

        /// <summary>
        /// Created once with the definition, unlike the other properties, so every read returns the
        /// same instance.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override IDataView CreateControl()
        {
            return new RoomAspectAControl();
        }

        protected override RoomAspectAData CreateTypedAspectData()
        {
            return new RoomAspectAData();
        }
    }
}
