using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Defines the placements where a tool should be shown.
    /// </summary>
    [Flags]
    public enum ToolPlacements
    {
        /// <summary>
        /// No placements at all.
        /// </summary>
        None = 0,

        /// <summary>
        /// The menu current bar entry.
        /// </summary>
        MenuBar = 1,

        /// <summary>
        /// The tool current bar.
        /// </summary>
        ToolBar = 2,

        /// <summary>
        /// The current menu.
        /// </summary>
        PopupMenu = 4
    }
}
