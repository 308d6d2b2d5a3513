using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Visible(false, false)]
  public class RoomMonthGroupDefinition : GroupDefinitionBase
  {
    /// <inheritdoc />
    public sealed override Guid TypeId { get; } = new Guid("C127CB87-EEC3-4750-9924-5597CF6A058A");

    /// <inheritdoc />
    public override string Caption
    {
      get { return Properties.Resources.MonthGroupsCaption; }
    }

    /// <inheritdoc />
    /// <remarks>
    ///    CouplingLevel.None forces the DataContainerBase in a Group to be a stand alone entity whose lifetime is not coupled
    ///    to the lifetime of the GroupBase containing it.
    /// </remarks>
    public override CouplingSpecification DataContainerCouplingSpecification
    {
      // Month containers are not tied to the group's lifetime, so removing a group does not remove
      // its data.
      get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None); }
    }

    /// <inheritdoc />
    /// <remarks>
    ///   CalculatedIsRelevant = false indicates that an instance of the GroupBase is 
    ///   relevant wether or not the result calculation has succeeded.
    /// </remarks>
    public override bool CalculatedIsRelevant
    {
      // Groups stay relevant even when the calculation fails, so they are not discarded on an
      // unsuccessful run.
      get { return false; }
    }

    /// <inheritdoc />
    public GroupBase GetOrCreateGroup(ModuleBase module, int monthNumber, GroupBase year, RoomBase room)
    {
      // A new converter is built on every call; tests or subclasses can replace it through the
      // virtual CreateConverter.
      var converter = CreateConverter();

      return converter.GetOrCreateGroup(module, monthNumber, year, room);
    }

    /// <inheritdoc />
    internal virtual UniqueDataToGroupConverter CreateConverter() => new UniqueDataToGroupConverter(this);

    /// <inheritdoc />
    /// <returns>
    /// A tuple containing the year GUID and room GUID encoded in the tag.
    /// </returns>
    public static (Guid Year, Guid Room) ParseTag(string tag)
    {
      // The tag must hold at least two GUIDs in year then room order, or the indexing below
      // throws.
      var guids = tag.ParseTag();

      return (guids[0], guids[1]);
    }
  }
}
