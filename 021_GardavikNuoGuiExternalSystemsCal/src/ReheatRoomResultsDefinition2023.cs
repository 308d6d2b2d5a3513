/*
 * Registers ReheatRoomResults2023 as a room-level result type with the plugin framework, giving it
 * a localized caption and a fixed type identifier through the ResultDefinition base.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class ReheatRoomResultsDefinition2023 : ResultDefinition<ReheatRoomResults2023>
    {
        public override string Caption
        {
            get { return Resources.ReheatCaption2023; }
        }

        public override Guid TypeId { get; } = new Guid("9909F5AC-BEC6-42A2-8F82-B6C15268846F");
        public override CouplingSpecification CouplingSpecification { get; }
            = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
