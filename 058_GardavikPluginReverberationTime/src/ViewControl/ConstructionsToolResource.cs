/*
 * Reads the constructions tool title by key from this assembly's resources, through a resource
 * manager created on the first read and then reused.
 */
namespace Gardavik.Plugin.ReverberationTime.ViewControl {
    internal class ConstructionsToolResource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.Plugin.ReverberationTime.ViewControl.ConstructionsToolResource", typeof(ConstructionsToolResource).Assembly));

        internal static string Constructions => ResourceManager.GetString("Constructions");
    }
}
