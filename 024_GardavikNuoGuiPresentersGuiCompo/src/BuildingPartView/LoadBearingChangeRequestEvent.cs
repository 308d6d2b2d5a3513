/*
 * Aggregator event carrying LoadBearingData to the grid presenter's load-bearing handler.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class LoadBearingChangeRequestEvent : CompositeEvent<LoadBearingData>
  {
    public LoadBearingChangeRequestEvent()
    {
    }
  }
}
