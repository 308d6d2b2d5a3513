#region using

using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <inheritdoc />
  /// <summary>
  /// Tabelle für WeekDayIhgEquipmentTable
  /// </summary>
  [Visible(false, nameof(WeekDayIhgEquipmentTableIsVisible))]
  public class WeekDayIhgEquipmentTableDefinition : WeekDayTableDefinitionBase
  {
    #region Instance Lifecycle

    /// <summary>Initialisiert eine neue Instanz der <see cref="WeekDayIhgEquipmentTableDefinition"/> Klasse.</summary>
    /// <param name="weekDayIhgEquipmentResultsDefinition">Die set day ihg equipment results definition.</param>
    /// <param name="weekDaysFunc">The week days function.</param>
    public WeekDayIhgEquipmentTableDefinition(WeekDayIhgEquipmentResultsDefinition weekDayIhgEquipmentResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc)
      : base(weekDayIhgEquipmentResultsDefinition, weekDaysFunc)
    {
    }

    #endregion

    #region Overrides of TableDefinitionBase

    public override Guid TypeId { get; } = new Guid("A65C61C6-5320-4A52-9B80-B6710477E7B9");

    /// <summary>
    ///     Bestimmt den Caption für diese Definition.
    /// </summary>
    /// <value>
    ///     Der Caption.
    /// </value>
    public override string Caption => Resources.EquipmentCaption;

    #endregion

    /// <summary>
    /// Visible only when the room's result data has an equipment power unit. This is the negation
    /// of the equipment notice's test.
    /// </summary>
    private static bool WeekDayIhgEquipmentTableIsVisible(DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitEquipment.HasValue;
    }
  }
}
