/*
 * Supplies the shared column layout for the weekday tables. Each row is a data container from the
 * function a subclass passes in, and it shows a WeekDay column followed by 24 hourly value
 * columns, read by reflection from the given results definition's data type. The equipment and
 * lighting weekday tables derive from it and add a type id, a caption and a Visible predicate. The
 * table adopts the results definition's coupling specification.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <inheritdoc />
  /// <summary>Base class for TableDefinition for a WeekDay under Ihg.</summary>
  [TableLayout(UseShortColumnHeaders = true, SuppressCaption = true, SuppressContainerColumns = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
  public abstract class WeekDayTableDefinitionBase : TableDefinitionBase
  {
    #region Instance Lifecycle

    /// <summary>
    /// Hands weekDaysFunc and emptyTableText, null by default, to the base constructor. The base
    /// runs before the column setup below, and subclass constructor bodies run after it, so Columns
    /// is already filled by then.
    /// </summary>
    protected WeekDayTableDefinitionBase(ResultDefinitionBase resultDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc, string emptyTableText = null)
      : base(weekDaysFunc, false, emptyTableText)
    {
      // Runs the column setup once per instance, using only the argument and the base Columns
      // collection.
      CouplingSpecification = AddWeekDayDataColumns(resultDefinition);
    }

    #endregion

    #region Overrides of SpecificationDefinitionBase

    /// <summary>
    /// Get-only, set once in the constructor from the results definition passed in.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; }

    [NotNull]
    private CouplingSpecification AddWeekDayDataColumns([NotNull] ResultDefinitionBase definition)
    {
      // Property names come from WeekDayDataBase but are resolved on the definition's DataType, so
      // that type needs public properties with the same names; Type.GetProperty returns null for a
      // missing one.
      Type definitionDataType = definition.DataType;
      // 25 columns in all: WeekDay with 0, then ValueHour01 to ValueHour24 with 1 to 24, so each
      // hour column's integer equals its hour number.
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.WeekDay)), 0));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour01)), 1));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour02)), 2));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour03)), 3));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour04)), 4));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour05)), 5));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour06)), 6));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour07)), 7));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour08)), 8));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour09)), 9));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour10)), 10));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour11)), 11));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour12)), 12));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour13)), 13));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour14)), 14));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour15)), 15));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour16)), 16));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour17)), 17));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour18)), 18));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour19)), 19));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour20)), 20));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour21)), 21));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour22)), 22));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour23)), 23));
      Columns.Add(new TableColumn(definition, definitionDataType.GetProperty(nameof(WeekDayDataBase.ValueHour24)), 24));
      // Returns the definition's own coupling specification instead of building one for the table.
      return definition.CouplingSpecification;
    }

    #endregion
  }
}
