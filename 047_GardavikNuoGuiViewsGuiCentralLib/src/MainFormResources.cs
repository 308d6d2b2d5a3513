/*
 * Gives typed access to the localized strings of one embedded resource file. Each property looks
 * up its key in a ResourceManager that is created on first use and then cached in resourceMan.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.GuiCentralLibraries
{
    internal class MainFormResources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resource's name, otherwise the first lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.GuiCentralLibraries.MainFormResources", typeof(MainFormResources).Assembly));

        /// <summary>
        /// While this is null, lookups use the thread's CurrentUICulture. Setting it changes every
        /// later lookup made through this class.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property reads the resource again on every access, so a Culture change applies to
        /// the next read. A key missing from every culture returns null.
        /// </summary>
        internal static string AskForSaving => ResourceManager.GetString("AskForSaving", Culture);

        internal static string CentralLibrary => ResourceManager.GetString("CentralLibrary", Culture);

        internal static string ImportItemsFromLibraryFormat => ResourceManager.GetString("ImportItemsFromLibraryFormat", Culture);

        internal static string ItemsCopiedToProjectFormat => ResourceManager.GetString("ItemsCopiedToProjectFormat", Culture);

        internal static string MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjects => ResourceManager.GetString("MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjects", Culture);

        internal static string MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjectsBecauseStillInUse => ResourceManager.GetString("MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjectsBecauseStillInUse", Culture);

        internal static string OneItemCopiedToProject => ResourceManager.GetString("OneItemCopiedToProject", Culture);

        internal static string Organization => ResourceManager.GetString("Organization", Culture);

        internal static string SaveCentralLibraryRefused => ResourceManager.GetString("SaveCentralLibraryRefused", Culture);

        internal static string SaveLibraryChanges => ResourceManager.GetString("SaveLibraryChanges", Culture);

        internal static string Ventilation => ResourceManager.GetString("Ventilation", Culture);
    }
}
