/*
 * Localized texts for the preferences dialog, looked up by name through a ResourceManager that is
 * created on first use. Each property reads anew on every access, so the PreferencesForm
 * constructor captures the strings of the culture current at that moment. Strings already placed
 * on controls do not change when a new language setting is saved.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Gui.PreferencesView
{
    internal class PreferencesFormResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Gui.PreferencesView.PreferencesFormResources", typeof(PreferencesFormResources).Assembly));

        /// <summary>
        /// When null, lookups use the thread's current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string Cancel => ResourceManager.GetString("Cancel", Culture);

        internal static string CheckVersion => ResourceManager.GetString("CheckVersion", Culture);

        internal static string DrawRooms => ResourceManager.GetString("DrawRooms", Culture);

        internal static string Dutch => ResourceManager.GetString("Dutch", Culture);

        internal static string English => ResourceManager.GetString("English", Culture);

        internal static string FormAfterOpenProject => ResourceManager.GetString("FormAfterOpenProject", Culture);

        internal static string Language => ResourceManager.GetString("Language", Culture);

        internal static string Ok => ResourceManager.GetString("Ok", Culture);

        internal static string Preferences => ResourceManager.GetString("Preferences", Culture);

        internal static string ProjectData => ResourceManager.GetString("ProjectData", Culture);

        internal static string RestartForLanguage => ResourceManager.GetString("RestartForLanguage", Culture);

        internal static string Rooms => ResourceManager.GetString("Rooms", Culture);

        internal static string SaveReminder => ResourceManager.GetString("SaveReminder", Culture);
    }
}
