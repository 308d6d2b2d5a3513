/*
 * Registers BuildingPartResults2023 as a visible result type with a fixed type id and a resource
 * caption. It is coupled at building-part level, and because that coupling needs no module it is
 * built once in a property initializer.
 */
using System;
using JetBrains.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class BuildingPartResultsDefinition2023 : ResultDefinition<BuildingPartResults2023>
    {
        public override Guid TypeId { get; } = new Guid("1FBB21EB-59F5-489D-994D-C98941394C0B");

        public override string Caption
        {
            get
            {
                return Resources.Caption_HeatLossBuildingPartLevel;
            }
        }

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);
    }
}
