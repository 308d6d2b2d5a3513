/*
 * Describes VentilationLossRoomResults as a ResultDefinition. It gives a caption read from the
 * resources, a fixed GUID type identifier and a coupling specification that the factory builds
 * once for the Room level.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;

    public class VentilationLossRoomResultsDefinition : ResultDefinition<VentilationLossRoomResults>
    {
        public override string Caption
        {
            get { return Properties.Resources.VentilationLossCaption; }
        }
        public override Guid TypeId { get; } = new Guid("A91DDC2E-775B-43F3-A7C6-B8185A0AB0EA");

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
