/*
 * Supplies the IFC import wizard's localized texts by looking up string resources named after each
 * property. The lookups go through one ResourceManager that is created on first use and through an
 * optional culture.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Wizards.IFCImport
{
    /// <summary>
    /// Texts of the IFC import wizard and its pages.
    /// </summary>
    internal static class WizardIFCImportFormResources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the full name of the embedded resource in this assembly.
        /// </summary>
        internal static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Gardavik.NuoGui.Wizards.IFCImport.WizardIFCImportFormResources", typeof(WizardIFCImportFormResources).Assembly));

        /// <summary>
        /// When left null, lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns null when no resource of that name exists.
        /// </summary>
        private static string Get(string name) => ResourceManager.GetString(name, Culture);

        /// <summary>
        /// nameof ties each key to its property name, so renaming a property changes the key it
        /// looks up.
        /// </summary>
        internal static string SelectFile => Get(nameof(SelectFile));
        internal static string FileCheck => Get(nameof(FileCheck));
        internal static string Settings => Get(nameof(Settings));
        internal static string Preview => Get(nameof(Preview));
        internal static string Results => Get(nameof(Results));
        internal static string FileImportTypes => Get(nameof(FileImportTypes));
        internal static string Activity_FileImport => Get(nameof(Activity_FileImport));
    }
}
