/*
 * Holds the localized format strings for the open and save file dialog filters. They are read by
 * name through a lazily created ResourceManager that honours Culture, or the current UI culture
 * when Culture is null.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Gui.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Gui.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string OpenFileDialogFilterFormat => ResourceManager.GetString("OpenFileDialogFilterFormat", Culture);

        internal static string SaveFileDialogFilterFormat => ResourceManager.GetString("SaveFileDialogFilterFormat", Culture);
    }
}
