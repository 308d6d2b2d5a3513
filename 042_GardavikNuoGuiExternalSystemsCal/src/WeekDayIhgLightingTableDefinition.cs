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
  /// Tabelle für WeekDayIhgLighting
  /// </summary>
  [Visible(false, nameof(IhgLightingValueListIsVisible))]
  public class WeekDayIhgLightingTableDefinition : WeekDayTableDefinitionBase
  {
    #region Instance Lifecycle

    /// <summary>Initialisiert eine neue Instanz der <see cref="WeekDayIhgLightingTableDefinition"/> Klasse.</summary>
    /// <param name="weekDayIhgLightingResultsDefinition">Die set day ihg lighting results definition.</param>
    /// <param name="weekDaysFunc">The week days function.</param>
    public WeekDayIhgLightingTableDefinition(WeekDayIhgLightingResultsDefinition weekDayIhgLightingResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc)
      : base(weekDayIhgLightingResultsDefinition, weekDaysFunc)
    {
    }

    #endregion

    #region Overrides of DefinitionBase

    public override Guid TypeId { get; } = new Guid("66A77B60-F2D6-4B40-9594-6514540D92C9");

    /// <summary>
    ///     Bestimmt den Caption für diese Definition.
    /// </summary>
    /// <value>
    ///     Der Caption.
    /// </value>
    public override string Caption => Resources.LightingCaption;

    #endregion

    /// <summary>
    /// Visible only when the room's result data has a lighting power unit. This mirrors the
    /// lighting notice's test, negated.
    /// </summary>
    private static bool IhgLightingValueListIsVisible(DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitLighting.HasValue;
    }
  }
}
