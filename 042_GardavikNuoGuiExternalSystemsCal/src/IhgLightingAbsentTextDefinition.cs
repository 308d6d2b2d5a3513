/*
 * Supplies a room-results text block that shows a fixed resource message about lighting, tied to a
 * visibility predicate on the room's IhgPowerUnitLighting.
 */
#region using

using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Text falls der IhgLighting nicht existiert
  /// </summary>
  [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
  [Visible(false, nameof(IhgLightingAbsentTextIsVisible))]
  public class IhgLightingAbsentTextDefinition : PlainTextDefinitionBase
  {
    public override Guid TypeId { get; } = new Guid("5CC00A51-0479-43B9-B052-29BB3EDCB206");

    public override string Caption => Resources.LightingCaption;

    public override string GetText()
    {
      return Resources.IhgLightingAbsent;
    }

    /// <summary>
    /// Named by the class's Visible attribute; returns true when the room's RoomData for the
    /// current calculation process has no IhgPowerUnitLighting, exactly the negation of
    /// WeekDayIhgLightingTableDefinition's predicate.
    /// </summary>
    private static bool IhgLightingAbsentTextIsVisible(DataContainerContext dataContainerContext)
    {
      return !dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitLighting.HasValue;
    }
  }
}
