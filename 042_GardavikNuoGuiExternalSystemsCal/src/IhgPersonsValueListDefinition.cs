/*
 * Defines a value-list table for one room's persons inputs. Its single row comes from the last
 * RoomBase container in the context, and its ten columns are properties found by reflection on the
 * data type of the module's RoomInputResultsDefinition. The table adopts that definition's
 * coupling specification, and its Visible predicate requires IhgPowerUnitPersons to have a value.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Wertelisten Tabelle der IhgPersons
  /// </summary>
  [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true,
    ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 15, TableWidthUnit = TypographyWidthUnit.Centimeter,
    TableHeaderWidth = 9, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
  [Visible(false, nameof(IhgPersonsValueListIsVisible))]
  public class IhgPersonsValueListDefinition : TableDefinitionBase
  {
    /// <summary>
    /// Read only by AddRoomDataColumns, which runs from the constructor.
    /// </summary>
    private readonly ModuleBase _module;

    public override Guid TypeId { get; } = new Guid("A75B0858-60CC-47F8-8696-650BEE740929");

    /// <summary>Initialisiert eine neue Instanz der <see cref="IhgPersonsValueListDefinition"/> Klasse.</summary>
    /// <param name="module">The module.</param>
    public IhgPersonsValueListDefinition(ModuleBase module) : base(GetRoomsFunc, false, null)
    {
      // Must stay before the next line, since AddRoomDataColumns dereferences _module.
      _module = module;
      CouplingSpecification = AddRoomDataColumns();
    }

    /// <summary>
    /// Static because a base constructor call cannot reference instance members; the lazy iterator
    /// yields exactly one element, the current room.
    /// </summary>
    private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
    {
      yield return dataContainerContext.GetLastDataContainer<RoomBase>();
    }

    public override string Caption => Resources.PersonsCaption;

    /// <summary>
    /// Get-only, so it can be assigned only in a constructor, which happens once with the result of
    /// AddRoomDataColumns.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; }

    [NotNull]
    private CouplingSpecification AddRoomDataColumns()
    {
      RoomInputResultsDefinition roomInputResultsDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
      // Names are taken from RoomData but resolved on DataType; Type.GetProperty returns null for
      // a name that type does not have.
      Type roomInputResultsDataType = roomInputResultsDefinition.DataType;
      // Ten columns are added in this order; the first five get the integer 0 and the rest get 1
      // through 5.
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgPowerPersons)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgSpecificPowerPersons)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgNumberOfPersons)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgSpecificNumberOfPersons)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgAreaPerPerson)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.CloValueSummer)), 1));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.CloValueWinter)), 2));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.MetabolismValue)), 3));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgLatentFractionPersons)), 4));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgSensibleFractionPersons)), 5));
      // Reuses the results definition's coupling specification instead of building one for this
      // table.
      return roomInputResultsDefinition.CouplingSpecification;
    }

    private static bool IhgPersonsValueListIsVisible([NotNull] DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitPersons.HasValue;
    }
  }
}
