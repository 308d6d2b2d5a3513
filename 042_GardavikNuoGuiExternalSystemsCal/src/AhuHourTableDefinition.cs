/*
 * Defines the hidden hourly AHU result table and the two group definitions, hour and day, that
 * organise its rows. The table constructor fetches a result definition from the module and binds
 * thirteen columns to properties of that definition's data type. It then takes its coupling from
 * the same definition. Hour groups are keyed by a tag built from the ObjectIds of their day and
 * AHU groups, and ParseTag reads those two ids back in the same order, while day tags are parsed
 * as a single GUID. Both group definitions hand group lookup or creation to a fresh
 * Shared.UniqueDataToGroupConverter.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  [Icon(IconType.Default)]
  [Visible(false)]
  [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true,
    ContainerNameColumnWidth = 1.25,
    ContainerNameColumnWidthUnit = TypographyWidthUnit.Em,
    SuppressPositionChange = true, SuppressVisibilityChange = true)]
  public class AhuHourTableDefinition : TableDefinitionBase
  {
    private readonly ModuleBase _module;

    /// <summary>
    /// ahuHoursFunc supplies the row groups for a data container context and goes straight to the
    /// base class. _module must be stored before AddAhuHourResultsColumns runs because that method
    /// reads it. CouplingSpecification is a get-only auto-property, so it can only be assigned
    /// here.
    /// </summary>
    public AhuHourTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> ahuHoursFunc)
      : base(ahuHoursFunc, false)
    {
      _module = module;
      CouplingSpecification = AddAhuHourResultsColumns();
    }

    public override Guid TypeId { get; } = Guid.Parse("F7542BE6-7C0A-4932-9904-F35460486BD7");
    public override string Caption => Resources.HourResultsCaption;

    /// <summary>
    /// Adds one column per AhuHourData property, with positions 0 to 12 following the Columns.Add
    /// order. Properties are looked up by name on resultDefinition.DataType, so that type must
    /// expose each name, because Type.GetProperty yields null for a missing one. The returned
    /// coupling becomes the table's CouplingSpecification.
    /// </summary>
    private CouplingSpecification AddAhuHourResultsColumns()
    {
      var resultDefinition = _module.GetOrCreateResultDefinition(() => new AhuHourResultsDefinition(_module));
      var type = resultDefinition.DataType;
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.OutsideAirTemperature)), 0));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.ReturnAirTemperature)), 1));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.SupplyAirTemperature)), 2));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.HeatSupplyTotal)), 3));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.ColdSupplyTotal)), 4));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.ColdSupplyLatent)), 5));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.FanEnergy)), 6));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.AbsoluteHumidityBeforeAhu)), 7));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.AbsoluteHumidityAfterAhu)), 8));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.HumidifierHeatSupplyTotal)), 9));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.DehumidifierHeatSupplyTotal)), 10));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.DehumidifierColdSupplyTotal)), 11));
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(AhuHourData.DehumidifierColdSupplyLatent)), 12));
      return resultDefinition.CouplingSpecification;
    }

    public override CouplingSpecification CouplingSpecification { get; }
  }

  [Visible(false, false)]
  public class AhuHourGroupDefinition : GroupDefinitionBase
  {
    public override Guid TypeId { get; } = Guid.Parse("A59B3109-69D1-4C58-831A-3FF11C9066E4");

    public override string Caption => Resources.HourGroupsCaption;

    /// <summary>
    /// Builds a new CouplingLevel.None specification on every read instead of caching one.
    /// </summary>
    public override CouplingSpecification DataContainerCouplingSpecification { get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None); } }

    public override bool CalculatedIsRelevant { get { return false; } }

    /// <summary>
    /// Resolves the group for hourNumber within the given day and AHU groups. Each call obtains a
    /// new converter through CreateConverter, so no converter state carries over between calls.
    /// </summary>
    public GroupBase GetOrCreateGroup(ModuleBase module, int hourNumber, GroupBase day, GroupBase ahu)
    {
      return CreateConverter().GetOrCreateGroup(module, hourNumber, day, ahu);
    }

    /// <summary>
    /// Because this is virtual, a derived class can supply a different converter, and
    /// GetOrCreateGroup then uses it.
    /// </summary>
    internal virtual Shared.UniqueDataToGroupConverter CreateConverter()
    {
      return new Shared.UniqueDataToGroupConverter(this);
    }

    /// <summary>
    /// Puts the day id first and the AHU id second. ParseTag relies on this order.
    /// </summary>
    public static string CreateTag(GroupBase day, GroupBase ahu)
    {
      return new[] { day.ObjectId, ahu.ObjectId }.CreateTag();
    }

    /// <summary>
    /// Reads the ids back by position, taking index 0 as day and index 1 as AHU, which matches the
    /// order CreateTag writes them.
    /// </summary>
    public static (Guid day, Guid ahu) ParseTag(string tag)
    {
      var objectIds = tag.ParseTag();
      return (objectIds[0], objectIds[1]);
    }
  }

  [Visible(false, false)]
  public class DayGroupDefinition : GroupDefinitionBase
  {
    public override Guid TypeId { get; } = Guid.Parse("CCB384D0-3023-4039-AF66-A6FBE0132F48");

    public override string Caption => Resources.DayGroupsCaption;

    public override CouplingSpecification DataContainerCouplingSpecification { get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None); } }

    public override bool CalculatedIsRelevant { get { return false; } }

    public GroupBase GetOrCreateGroup(ModuleBase module, int dayNumber, GroupBase month)
    {
      return CreateConverter().GetOrCreateGroup(module, dayNumber, month);
    }

    internal virtual Shared.UniqueDataToGroupConverter CreateConverter()
    {
      return new Shared.UniqueDataToGroupConverter(this);
    }

    /// <summary>
    /// Day tags are one GUID string. Guid.Parse throws FormatException for text that is not a GUID
    /// and ArgumentNullException for null.
    /// </summary>
    public static Guid ParseTag(string tag)
    {
      return Guid.Parse(tag);
    }
  }
}
