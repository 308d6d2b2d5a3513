/*
 * Holds the wizard's localized texts, each looked up by its own property name at every read, so a
 * change of Culture takes effect on the next access.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Wizards.CADImport
{
    /// <summary>
    /// Texts of the CAD import wizard and its pages.
    /// </summary>
    internal static class WizardCADImportFormResources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the embedded resource, or every lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Gardavik.NuoGui.Wizards.CADImport.WizardCADImportFormResources", typeof(WizardCADImportFormResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns null for a name that has no entry; a null Culture uses the current UI culture.
        /// </summary>
        private static string Get(string name) => ResourceManager.GetString(name, Culture);

        internal static string CADImportWizard => Get(nameof(CADImportWizard));
        internal static string SelectFile => Get(nameof(SelectFile));
        internal static string Settings => Get(nameof(Settings));
        internal static string FloorLevels => Get(nameof(FloorLevels));
        internal static string Preview => Get(nameof(Preview));
        internal static string FileName => Get(nameof(FileName));
        internal static string Browse => Get(nameof(Browse));
        /// <summary>
        /// Used as an OpenFileDialog Filter, so it must be in pipe-separated description|pattern
        /// form, or setting Filter throws ArgumentException.
        /// </summary>
        internal static string FileImportTypes => Get(nameof(FileImportTypes));
        /// <summary>
        /// A format string whose {0} is filled with the file name that could not be opened.
        /// </summary>
        internal static string UnableToOpenFile => Get(nameof(UnableToOpenFile));
        internal static string Up => Get(nameof(Up));
        internal static string Down => Get(nameof(Down));
        internal static string None => Get(nameof(None));
        internal static string UseAsBuildingLayer => Get(nameof(UseAsBuildingLayer));
        internal static string Name => Get(nameof(Name));
        internal static string LayerHeight => Get(nameof(LayerHeight));
        internal static string NumberOfBuildingLayers => Get(nameof(NumberOfBuildingLayers));
        internal static string LayerWithNames => Get(nameof(LayerWithNames));
        internal static string LayerWithDoorsWindows => Get(nameof(LayerWithDoorsWindows));
        internal static string Notifications => Get(nameof(Notifications));
        internal static string NoNotifications => Get(nameof(NoNotifications));
    }
}
