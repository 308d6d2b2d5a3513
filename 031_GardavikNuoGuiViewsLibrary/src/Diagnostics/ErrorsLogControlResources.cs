/*
 * Looks up the log pane's localized strings. One ResourceManager for the named embedded resource
 * is created on first access and reused; each property then reads its key for Culture.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Library.Diagnostics
{
    internal class ErrorsLogControlResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Library.Diagnostics.ErrorsLogControlResources", typeof(ErrorsLogControlResources).Assembly));

        /// <summary>
        /// When this stays null, the ResourceManager falls back to the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string Area => ResourceManager.GetString("Area", Culture);

        internal static string ClearAll => ResourceManager.GetString("ClearAll", Culture);

        internal static string Description => ResourceManager.GetString("Description", Culture);

        /// <summary>
        /// Used by string.Format with a single count, so the only placeholder allowed is {0}; a
        /// higher index throws FormatException.
        /// </summary>
        internal static string ErrorsFormat => ResourceManager.GetString("ErrorsFormat", Culture);

        internal static string Level => ResourceManager.GetString("Level", Culture);

        internal static string MessagesFormat => ResourceManager.GetString("MessagesFormat", Culture);

        internal static string Timestamp => ResourceManager.GetString("Timestamp", Culture);

        internal static string WarningsFormat => ResourceManager.GetString("WarningsFormat", Culture);
    }
}
