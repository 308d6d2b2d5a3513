/*
 * Event data that carries one key string, set only when the object is built.
 */
using System;

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomListView
{
    public class KeyEventArgs : EventArgs
    {
        public string Key { get; private set; }

        public KeyEventArgs(string key)
        {
            Key = key;
        }
    }
}
