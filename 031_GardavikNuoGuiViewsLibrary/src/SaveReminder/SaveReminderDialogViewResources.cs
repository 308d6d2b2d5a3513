/*
 * Reads two localized strings from this assembly's embedded resources, creating the
 * ResourceManager on first use and reusing it afterwards.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Library.SaveReminder
{
    internal class SaveReminderDialogViewResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Library.SaveReminder.SaveReminderDialogViewResources", typeof(SaveReminderDialogViewResources).Assembly));

        /// <summary>
        /// When left null, each lookup uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string SaveProjectNow => ResourceManager.GetString("SaveProjectNow", Culture);

        internal static string SaveReminder => ResourceManager.GetString("SaveReminder", Culture);
    }
}
