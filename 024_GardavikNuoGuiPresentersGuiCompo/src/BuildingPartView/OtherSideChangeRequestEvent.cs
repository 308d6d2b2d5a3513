using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
    /// <summary>
    /// Event args for change request by the other side
    /// </summary>
    public class OtherSideChangeRequestedEventArgs : EventArgs
    {
        public OtherSideChangeRequestedEventArgs(OtherSideData data)
        {
            // The data is stored as passed, with no null check, so Data may be null.
            this.Data = data;
        }
        /// <summary>
        /// Data associated with the request
        /// </summary>
        public OtherSideData Data { get; private set; }
    }
    /// <summary>
    /// Published with the requested opposite-side data as payload.
    /// </summary>
    public class OtherSideChangeRequestEvent : CompositeEvent<OtherSideData>
    {
    }


    /// <summary>
    /// The bool payload asks to switch selection listening on or off.
    /// </summary>
    public class SelectionListenerChangeRequestEvent : CompositeEvent<bool>
    {
    }
}
