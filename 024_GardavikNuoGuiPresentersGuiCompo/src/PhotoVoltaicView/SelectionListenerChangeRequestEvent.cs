/*
 * Defines the bool-payload event that toggles selection listeners, and event args carrying a
 * chosen modify-type key.
 */
using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    public class SelectionListenerChangeRequestEvent : CompositeEvent<bool>
    {
    }

    public class TypeEventArgs : EventArgs
    {
        public TypeEventArgs(string typeKey)
        {
            TypeKey = typeKey;
        }

        public string TypeKey { get; }
    }
}
