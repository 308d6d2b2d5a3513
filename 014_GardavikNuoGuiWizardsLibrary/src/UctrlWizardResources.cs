/*
 * Localized captions for the wizard previews (facade and side names, width and compass points),
 * read by name from an embedded resource set.
 */
namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Captions of the wizard previews.
    /// </summary>
    internal class UctrlWizardResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first use and kept for all later lookups.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.Library.UctrlWizardResources", typeof(UctrlWizardResources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// No culture argument is given, so all these captions follow the calling thread's current
        /// UI culture, and a missing name comes back as null.
        /// </summary>
        internal static string FacadeFront => ResourceManager.GetString("FacadeFront");
        internal static string FacadeLeft => ResourceManager.GetString("FacadeLeft");
        internal static string FacadeRear => ResourceManager.GetString("FacadeRear");
        internal static string FacadeRight => ResourceManager.GetString("FacadeRight");
        internal static string Front => ResourceManager.GetString("Front");
        internal static string Left => ResourceManager.GetString("Left");
        internal static string Rear => ResourceManager.GetString("Rear");
        internal static string Right => ResourceManager.GetString("Right");
        internal static string Width => ResourceManager.GetString("Width");
        internal static string CompassPoints => ResourceManager.GetString("CompassPoints");
    }
}
