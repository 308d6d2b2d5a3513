/*
 * Declares a hidden, non-template aspect whose data is RoomEmissionPowerData, coupled at room
 * level and identified by a fixed type GUID.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using ComponentModel.DataAnnotations;
    using Elements.DomainModel;
    using Elements.PluginHost.SimplifiedInput;
    using Plugin.Framework;

    [Visible(false)]
    public class RoomEmissionPowerAspectDefinition : AspectDefinition<RoomEmissionPowerData>
    {
        public override Guid TypeId { get; } = new Guid("3C1C2BF6-7B10-46D1-AB19-9C6714CEDF59");

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate => false;

        /// <summary>
        /// Returns a new default RoomEmissionPowerData on each call, so no data is shared between
        /// aspect instances.
        /// </summary>
        protected override RoomEmissionPowerData CreateTypedAspectData()
        {
            return new RoomEmissionPowerData();
        }
    }
}
