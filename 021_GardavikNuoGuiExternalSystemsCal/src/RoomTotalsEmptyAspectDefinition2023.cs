using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Visible(false)]
  public class RoomTotalsEmptyAspectDefinition2023 : AspectDefinition<RoomTotalsEmptyData>
  {
    public override Guid TypeId { get; } = new Guid("D55F8B3C-686D-4AB5-805F-E5A2623548A8"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!

    public RoomTotalsEmptyAspectDefinition2023(BuildingGroupDefinition buildingGroupDefinition)
    {
      // Couples to the building group, because the totals row has one line per building.
      this.CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
    }

    public override CouplingSpecification CouplingSpecification { get; }

    public override bool IsTemplate => false;

    /// <summary>
    /// Every new instance is blank; the table needs no stored values.
    /// </summary>
    protected override RoomTotalsEmptyData CreateTypedAspectData() => new RoomTotalsEmptyData();
  }
}
