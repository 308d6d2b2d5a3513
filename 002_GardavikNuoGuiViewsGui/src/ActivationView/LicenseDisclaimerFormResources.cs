/*
 * Reads the licence dialog's localized texts by name from an embedded resource set through a
 * ResourceManager created on first use; a null Culture lets the current UI culture choose.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    internal class LicenseDisclaimerFormResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Gui.ActivationView.LicenseDisclaimerFormResources", typeof(LicenseDisclaimerFormResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Licence => ResourceManager.GetString("Licence", Culture);

        internal static string SaveGardavikProject => ResourceManager.GetString("SaveGardavikProject", Culture);
    }
}
