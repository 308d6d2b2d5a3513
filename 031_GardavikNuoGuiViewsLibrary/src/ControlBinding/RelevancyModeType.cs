namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    /// <summary>
    /// Definition of a RelevancyMode.
    /// </summary>
    public enum RelevancyModeType
    {
        /// <summary>
        /// No mode, always visible.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Per the summary, Undefined means always visible; Visible and ReadOnly are the other
        /// modes.
        /// </summary>
        Visible = 1,

        ReadOnly = 2,

        None = Undefined,
        Full = Undefined,
        AllowOverride = ReadOnly
    }
}
