/*
 * Defines a hidden, non-template aspect that attaches RoomVentilationData at room coupling level
 * and is identified by a fixed type GUID. New data instances are produced through
 * CreateTypedAspectData.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class RoomVentilationAspectDefinition : AspectDefinition<RoomVentilationData>
    {
        public override Guid TypeId { get; } = new Guid("F77AF2C6-415D-4F81-ACE3-D1A6F3B476F9");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate => false;

        public RoomVentilationAspectDefinition()
        {
        }

        /// <summary>
        /// Returns a new instance on every call, so aspects do not share data objects.
        /// </summary>
        protected override RoomVentilationData CreateTypedAspectData()
        {
            return new RoomVentilationData();
        }
    }
}
