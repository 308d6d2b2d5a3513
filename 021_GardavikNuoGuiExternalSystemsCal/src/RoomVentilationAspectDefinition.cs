/*
 * Defines a hidden, non-template aspect that attaches RoomVentilationData at room coupling level
 * under a fixed type id, and creates the aspect's data as a new, empty RoomVentilationData.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class RoomVentilationAspectDefinition : AspectDefinition<RoomVentilationData>
    {
        /// <summary>
        /// Built from a constant string, so every instance reports the same type id.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("A99A04BC-FF91-4CE0-A645-F30A1A704D44");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate => false;

        protected override RoomVentilationData CreateTypedAspectData()
        {
            return new RoomVentilationData();
        }
    }
}
