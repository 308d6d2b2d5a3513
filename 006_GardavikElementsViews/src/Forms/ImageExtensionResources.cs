/*
 * Gives the localized texts of the image save dialog by name from an embedded resource set. The
 * ResourceManager is built on the first access of any property and then kept. Each property asks
 * it anew using Culture, or the current UI culture when Culture is null, and a name absent from
 * the resources comes back as null.
 */
namespace Gardavik.Elements.Views.Forms
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Texts of the image save dialog and the question to open the saved file.
    /// </summary>
    internal static class ImageExtensionResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Gardavik.Elements.Views.Forms.ImageExtensionResources", typeof(ImageExtensionResources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Shared by all properties here; setting it overrides the UI culture for later lookups.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string OpenFileQuestion => ResourceManager.GetString("OpenFileQuestion", Culture);

        internal static string OpenFileTitle => ResourceManager.GetString("OpenFileTitle", Culture);

        internal static string PngDefinition => ResourceManager.GetString("PngDefinition", Culture);

        internal static string JpgDefinition => ResourceManager.GetString("JpgDefinition", Culture);

        internal static string BmpDefinition => ResourceManager.GetString("BmpDefinition", Culture);

        internal static string SaveImageTitle => ResourceManager.GetString("SaveImageTitle", Culture);
    }
}
