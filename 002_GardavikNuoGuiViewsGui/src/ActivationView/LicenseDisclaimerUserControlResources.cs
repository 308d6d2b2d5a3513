/*
 * Supplies the localized e-mail validation texts of the licence notice control from an embedded
 * resource set. The ResourceManager is built on first access, and a null Culture means the
 * thread's current UI culture picks the language.
 */
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    internal class LicenseDisclaimerUserControlResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.Views.Gui.ActivationView.LicenseDisclaimerUserControlResources", typeof(LicenseDisclaimerUserControlResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string IncorrectEmail => ResourceManager.GetString("IncorrectEmail", Culture);

        internal static string SpecifiedEmailIsIncorrect => ResourceManager.GetString("SpecifiedEmailIsIncorrect", Culture);
    }
}
