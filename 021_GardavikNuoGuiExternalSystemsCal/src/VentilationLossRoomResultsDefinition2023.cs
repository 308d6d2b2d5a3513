using System;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
///     Meta information of a <see cref="VentilationLossRoomResults2023" />.
/// </summary>
public class VentilationLossRoomResultsDefinition2023 : ResultDefinition<VentilationLossRoomResults2023>
{
    /// <inheritdoc />
    public override string Caption => Resources.VentilationLossCaption;

    /// <inheritdoc />
    public override Guid TypeId { get; } = new Guid("48CF863F-1977-4984-95B6-3B57B45E79AC");

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; } =
        CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
}
