/*
 * Supplies the reverberation template's tooltips, its surface group names and the texts for new
 * and copied absorptions, all looked up by key through one resource manager that is created lazily
 * and then kept.
 */
namespace Gardavik.Plugin.ReverberationTime.ViewControl {
    internal class ReverberationTemplateResource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.ViewControl.ReverberationTemplateResource", typeof(ReverberationTemplateResource).Assembly));

        /// <summary>
        /// Every getter looks its key up again in the current UI culture rather than keeping the
        /// text.
        /// </summary>
        internal static string AddAbsorptionTooltip => ResourceManager.GetString("AddAbsorptionTooltip");

        internal static string Ceiling => ResourceManager.GetString("Ceiling");

        /// <summary>
        /// Only the stored format text is returned; no arguments are put into it here.
        /// </summary>
        internal static string CopyAbsorptionFormat => ResourceManager.GetString("CopyAbsorptionFormat");

        internal static string CopyAbsorptionTooltip => ResourceManager.GetString("CopyAbsorptionTooltip");

        internal static string DeleteAbsorptionTooltip => ResourceManager.GetString("DeleteAbsorptionTooltip");

        internal static string Floor => ResourceManager.GetString("Floor");

        internal static string NewAbsorption => ResourceManager.GetString("NewAbsorption");

        internal static string TemplateReverberation => ResourceManager.GetString("TemplateReverberation");

        internal static string Walls => ResourceManager.GetString("Walls");

        internal static string WindowsAndDoors => ResourceManager.GetString("WindowsAndDoors");
    }
}
