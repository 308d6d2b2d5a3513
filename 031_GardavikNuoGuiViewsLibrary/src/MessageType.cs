namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Type of Message to show.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Show <see cref="Message"/> as type.
        /// </summary>
        Message,

        /// <summary>
        /// Show <see cref="Warning"/> as type.
        /// </summary>
        Warning,

        /// <summary>
        /// Show <see cref="Error"/> as type.
        /// </summary>
        Error
    }
}
