/*
 * Aggregator event carrying the Construction that the grid presenter applies to selected parts;
 * null clears it.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class ConstructionChangeRequestEvent : CompositeEvent<Construction>
  {
    public ConstructionChangeRequestEvent()
    {
    }
  }
}
