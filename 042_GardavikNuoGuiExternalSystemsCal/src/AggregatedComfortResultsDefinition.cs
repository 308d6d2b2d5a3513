/*
 * Registers a result type for aggregated comfort results, identified by a fixed GUID and shown
 * under a room-level caption.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class 
        AggregatedComfortResultsDefinition : ResultDefinition<AggregatedComfortResults>
    {
        public override Guid TypeId { get; } = new Guid("93FFF356-E105-4534-AD42-965EF1DA4261");

        /// <summary>
        /// Built once when the instance is created and then returned on every read, this ties these
        /// results to the room coupling level.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        public override string Caption => Resources.Caption_BuildingSimulationRoomLevel;
    }
}
