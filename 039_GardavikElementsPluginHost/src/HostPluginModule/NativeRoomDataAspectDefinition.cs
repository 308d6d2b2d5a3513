/*
 * Registers NativeRoomData as a hidden, non-template aspect coupled at room level, creating a
 * fresh instance whenever aspect data is needed.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Visible(false)]
    public class NativeRoomDataAspectDefinition : AspectDefinition<NativeRoomData>
    {
        
        public override string Caption => Resources.RoomData;
        /// <summary>
        /// Each call yields a new, separate instance.
        /// </summary>
        protected override NativeRoomData CreateTypedAspectData()
        {
            return new NativeRoomData();
        }
        public override bool IsTemplate => false;

        public override Guid TypeId { get; } = new Guid("16F017BE-D3E1-4427-A1C9-398DE9FEBC27"); // Don't change this!
        /// <summary>
        /// Room coupling level here, where the building-part definition uses
        /// CouplingLevel.BuildingPart.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
