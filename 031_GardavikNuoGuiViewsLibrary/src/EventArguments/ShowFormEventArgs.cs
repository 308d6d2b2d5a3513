using System;
using Gardavik.NuoGui.Views.Library.MdiChild;

namespace Gardavik.NuoGui.Views.Library.EventArguments
{
    /// <summary>
    /// Asks for the view of a navigation entry; NewWindow is set when it should open beside the
    /// current one.
    /// </summary>
    public class ShowFormEventArgs : EventArgs
    {
        public ShowFormEventArgs(ItemInfo itemInfo, bool newWindow)
        {
            ItemInfo = itemInfo;
            NewWindow = newWindow;
        }

        public ItemInfo ItemInfo { get; }

        public bool NewWindow { get; }
    }
}
