/*
 * Registers RoomRequiredPowerData as a result type with a fixed identifier and a localized
 * caption, coupled at room level. The class carries Visible(visible: false), and its coupling
 * specification is built once in the parameterless constructor.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(visible: false)]
    public class RoomRequiredPowerResultsDefinition : ResultDefinition<RoomRequiredPowerData>
    {
        public override Guid TypeId { get; } = new Guid("C5037DF1-3ECE-48D8-9536-4CA011EF3FCA");

        public RoomRequiredPowerResultsDefinition()
        {
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        }

        public override string Caption => Properties.Resources.Caption_HeatLossRequiredPower;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
