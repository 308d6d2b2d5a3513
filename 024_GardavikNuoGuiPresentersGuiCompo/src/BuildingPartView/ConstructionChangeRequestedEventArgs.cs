/*
 * Event arguments holding one Construction, set once in the constructor and exposed read-only
 * through Data.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class ConstructionChangeRequestedEventArgs : EventArgs
  {
    public Construction Data { get; }
    public ConstructionChangeRequestedEventArgs(Construction data)
    {
      this.Data = data;
    }
  }
}
