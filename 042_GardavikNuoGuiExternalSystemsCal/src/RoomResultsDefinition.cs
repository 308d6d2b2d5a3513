/*
 * Defines room-level results for the building simulation engine, giving the base result definition
 * a caption, a fixed type identifier and a coupling specification set to room level.
 */
using System;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class RoomResultsDefinition : ResultDefinition<RoomResults>
    {
        public override string Caption => Resources.GeneralCaption;

        public override Guid TypeId { get; } = new Guid("FEBFED8F-967E-413B-AEA4-615CE5BF97F1");

        /// <summary>
        /// Built once per instance, so every read returns the same specification object.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
