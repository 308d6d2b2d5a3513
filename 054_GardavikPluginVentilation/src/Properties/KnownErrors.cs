/*
 * Gives typed access to two localized error messages of the ventilation plugin, through a resource
 * manager built on first use.
 */
namespace Gardavik.Plugin.Ventilation.Properties {
    internal class KnownErrors {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.Ventilation.Properties.KnownErrors", typeof(KnownErrors).Assembly));

        /// <summary>
        /// GetString without a culture uses the current UI culture.
        /// </summary>
        internal static string Error_IncorrectHabitableSpace => ResourceManager.GetString("Error_IncorrectHabitableSpace");

        internal static string Error_RoomDataNotFoundFormat => ResourceManager.GetString("Error_RoomDataNotFoundFormat");
    }
}
