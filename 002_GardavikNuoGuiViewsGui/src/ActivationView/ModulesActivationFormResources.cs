/*
 * Localized texts for the module activation form and its result dialog, read by name from an
 * embedded resource set. The ResourceManager is created lazily on first access and then reused.
 * Every property does a fresh lookup, so changing Culture, or the UI culture while Culture is
 * null, changes the strings returned afterwards. A name missing from the resources yields null
 * rather than an exception.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    internal class ModulesActivationFormResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Gui.ActivationView.ModulesActivationFormResources", typeof(ModulesActivationFormResources).Assembly));

        /// <summary>
        /// Shared by every property of this class; setting it switches the language of all later
        /// lookups here.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string CloseForm => ResourceManager.GetString("CloseForm", Culture);

        internal static string CustomerDataNotEntered => ResourceManager.GetString("CustomerDataNotEntered", Culture);

        internal static string Deactivate => ResourceManager.GetString("Deactivate", Culture);

        internal static string LicenseNotAllActivated => ResourceManager.GetString("LicenseNotAllActivated", Culture);

        internal static string ModulesActivatedFormat => ResourceManager.GetString("ModulesActivatedFormat", Culture);

        internal static string ModulesOverviewCaption => ResourceManager.GetString("ModulesOverviewCaption", Culture);

        internal static string NoNetworkConnection => ResourceManager.GetString("NoNetworkConnection", Culture);

        internal static string Uninstall => ResourceManager.GetString("Uninstall", Culture);

        internal static string WishToDeactivate => ResourceManager.GetString("WishToDeactivate", Culture);

        internal static string Warning => ResourceManager.GetString("Warning", Culture);

        internal static string ActivationResult => ResourceManager.GetString("ActivationResult", Culture);

        internal static string ChangeMoreModules => ResourceManager.GetString("ChangeMoreModules", Culture);
    }
}
