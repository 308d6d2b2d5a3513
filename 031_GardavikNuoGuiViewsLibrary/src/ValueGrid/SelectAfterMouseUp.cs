namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    /// <summary>
    /// The <see cref="SelectAfterMouseUp"/> enum contains the different options for the SelectAfterMouseUp setting.
    /// </summary>
    public enum SelectAfterMouseUp
    {
        /// <summary>
        /// When SelectAfterMouseUp is set to NoChange, leave the SelectAfterMouseUp setting as it is.
        /// </summary>
        NoChange,

        /// <summary>
        /// When SelectAfterMouseUp is set to Selected, set the SelectAfterMouseUp setting to true: the dropdown
        /// will be shown after the mouse button is released (assuming the user pressed down on the mouse button at least once).
        /// This is useful for touch screens.
        /// </summary>
        Selected,

        /// <summary>
        /// When SelectAfterMouseUp is set to NotSelected, set the SelectAfterMouseUp setting to false: the dropdown
        /// will be shown directly when the cell goes into edit mode.
        /// This is the default behavior but not so useful for touch screens.
        /// </summary>
        NotSelected
    }
}
