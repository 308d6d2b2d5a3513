/*
 * Event data carrying one name, fixed at construction and read-only outside the class.
 */
using System;

namespace Gardavik.NuoGui.Views.Library
{
    public class ComponentEventArgs : EventArgs
    {
        public ComponentEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
