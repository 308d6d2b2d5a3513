/*
 * Describes ReheatRoomResults as a ResultDefinition. It gives a caption read from the resources, a
 * fixed GUID type identifier and a coupling specification that the factory builds once for the
 * Room level.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using Plugin.Framework;

    public class ReheatRoomResultsDefinition : ResultDefinition<ReheatRoomResults>
    {
        public override string Caption
        {
            get { return Properties.Resources.ReheatCaption; }
        }

        public override Guid TypeId { get; } = new Guid("1CB4EC87-25B7-41C2-89E8-47EB1225FB56");

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
