/*
 * Supplies a room-results text block that shows a fixed resource message about equipment, tied to
 * a visibility predicate on the room's IhgPowerUnitEquipment.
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
  /// Text falls der IhgEquipment nicht existiert
  /// </summary>
  [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
  [Visible(false, nameof(IhgEquipmentAbsentTextIsVisible))]
  public class IhgEquipmentAbsentTextDefinition : PlainTextDefinitionBase
  {
    public override Guid TypeId { get; } = new Guid("AB2EE6F1-B159-439F-BF0F-01BFDA58ABB6");

    public override string Caption => Resources.EquipmentCaption;

    public override string GetText()
    {
      return Resources.IhgEquipmentAbsent;
    }

    /// <summary>
    /// Named by the class's Visible attribute; returns true when the last RoomBase container's
    /// RoomData for the current calculation process has no IhgPowerUnitEquipment, exactly the
    /// negation of IhgEquipmentValueListDefinition's predicate.
    /// </summary>
    private static bool IhgEquipmentAbsentTextIsVisible(DataContainerContext dataContainerContext)
    {
      return !dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitEquipment.HasValue;
    }
  }
}
