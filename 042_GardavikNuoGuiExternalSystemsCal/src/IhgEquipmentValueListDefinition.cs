/*
 * Defines a value-list table for one room's equipment inputs. Its single row comes from the last
 * RoomBase container in the context, and its five columns are properties found by reflection on
 * the data type of the module's RoomInputResultsDefinition. The table adopts that definition's
 * coupling specification, and its Visible predicate is the negation of
 * IhgEquipmentAbsentTextDefinition's.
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
  /// Wertelisten Tabelle des IhgEquipment
  /// </summary>
  [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true,
    ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 15, TableWidthUnit = TypographyWidthUnit.Centimeter,
    TableHeaderWidth = 9, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
  [Visible(false, nameof(IhgEquipmentValueListIsVisible))]
  public class IhgEquipmentValueListDefinition : TableDefinitionBase
  {
    private readonly ModuleBase _module;

    public override Guid TypeId { get; } = new Guid("32FD2574-9717-4C90-843B-FB250CE2538E");

    /// <summary>Initialisiert eine neue Instanz der <see cref="IhgEquipmentValueListDefinition"/> Klasse.</summary>
    /// <param name="module">The module.</param>
    public IhgEquipmentValueListDefinition(ModuleBase module) : base(GetRoomsFunc, false, null)
    {
      // Must stay before the next line, since AddRoomDataColumns dereferences _module to get the
      // results definition.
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

    public override string Caption => Resources.EquipmentCaption;

    public override CouplingSpecification CouplingSpecification { get; }

    [NotNull]
    private CouplingSpecification AddRoomDataColumns()
    {
      RoomInputResultsDefinition roomInputResultsDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
      // Names are taken from RoomData but resolved on DataType; Type.GetProperty returns null for
      // a name that type does not have.
      Type roomInputResultsDataType = roomInputResultsDefinition.DataType;
      // The trailing integers run 0, 0, 1, 2, 3, with both power properties getting 0.
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgPowerEquipment)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgSpecificPowerEquipment)), 0));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgLatentFractionEquipment)), 1));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgSensibleFractionEquipment)), 2));
      Columns.Add(new TableColumn(roomInputResultsDefinition, roomInputResultsDataType.GetProperty(nameof(RoomData.IhgConvectiveFractionEquipment)), 3));
      return roomInputResultsDefinition.CouplingSpecification;
    }

    private static bool IhgEquipmentValueListIsVisible([NotNull] DataContainerContext dataContainerContext)
    {
      // True when the room's RoomData for the current calculation process has
      // IhgPowerUnitEquipment.
      return dataContainerContext.GetLastDataContainer<RoomBase>().GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitEquipment.HasValue;
    }
  }
}
