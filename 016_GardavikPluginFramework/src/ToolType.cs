namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Defines the execution strategy of a tool.
    /// </summary>
    public enum ToolType
    {
        /// <summary>
        /// A modal dialog will halt the thread until closed.
        /// </summary>
        Button,

        /// <summary>
        /// The dialog will not halt the thread.
        /// </summary>
        PopupMenu
    }
}
