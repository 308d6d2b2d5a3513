/*
 * Supplies localized captions for building and room aspects and group definitions, plus a
 * value-not-handled message, each read by name from an embedded resource set.
 */
namespace Gardavik.Plugin.HostModules.Properties {
    /// <summary>
    /// It has no Culture property, so its language cannot be set apart from the UI culture.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.HostModules.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// No culture is passed, so every lookup here follows the calling thread's current UI
        /// culture; a name missing from the resources returns null.
        /// </summary>
        internal static string BuildingAspect => ResourceManager.GetString("BuildingAspect");
        internal static string BuildingControlAspect => ResourceManager.GetString("BuildingControlAspect");
        internal static string BuildingGroupDefinitionCaption => ResourceManager.GetString("BuildingGroupDefinitionCaption");
        internal static string BuildingPartVentilationAspect => ResourceManager.GetString("BuildingPartVentilationAspect");
        internal static string BuildingPhotovoltaicAspect => ResourceManager.GetString("BuildingPhotovoltaicAspect");
        internal static string EpgSpaceGroupDefinitionCaption => ResourceManager.GetString("EpgSpaceGroupDefinitionCaption");
        internal static string Exception_ValueNotHandledFormat => ResourceManager.GetString("Exception_ValueNotHandledFormat");
        internal static string RoomAspect => ResourceManager.GetString("RoomAspect");
        internal static string RoomEmissionAspect => ResourceManager.GetString("RoomEmissionAspect");
        internal static string RoomEmissionDhwAspect => ResourceManager.GetString("RoomEmissionDhwAspect");
        internal static string RoomOrganizationAspect => ResourceManager.GetString("RoomOrganizationAspect");
        internal static string RoomRequirementsAspect => ResourceManager.GetString("RoomRequirementsAspect");
        internal static string RoomVentilationAspect => ResourceManager.GetString("RoomVentilationAspect");
    }
}
