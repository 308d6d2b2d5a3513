/*
 * Event arguments that carry one string key, set in the constructor and read-only afterwards.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    using System;

    public  class NavigationGroupEventArgs : EventArgs
    {
        public NavigationGroupEventArgs(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }
}
