/*
 * Event arguments wrapping one LoadBearingData, assigned only in the constructor through a private
 * setter.
 */
using System;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class LoadBearingChangeRequestedEventArgs : EventArgs
  {
    public LoadBearingData Data { get; private set; }

    public LoadBearingChangeRequestedEventArgs(LoadBearingData data)
    {
      Data = data;
    }
  }
}
