/*
 * Gives lazy access to this assembly's Resources strings; a null Culture leaves the lookup to the
 * current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Wizards.CADImport.Properties
{
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Gardavik.NuoGui.Wizards.CADImport.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string CAD_import_is_busy => ResourceManager.GetString(nameof(CAD_import_is_busy), Culture);
    }
}
