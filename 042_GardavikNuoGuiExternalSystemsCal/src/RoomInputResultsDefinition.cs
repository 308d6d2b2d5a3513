/*
 * Hidden result definition for RoomData. Its caption comes from the RoomInputResultsCaption
 * resource, its TypeId is a fixed GUID set once, and its coupling specification is created at room
 * level when the instance is built.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Visible(false)]
  public class RoomInputResultsDefinition : ResultDefinition<RoomData>
  {
    /// <inheritdoc />
    public override string Caption
    {
      get { return Properties.Resources.RoomInputResultsCaption; }
    }

    /// <inheritdoc />
    public sealed override Guid TypeId { get; } = new Guid("1F456E7F-BC94-4C36-B377-CB2EF8D65889");

    /// <inheritdoc />
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
  }
}
