namespace Gardavik.NuoGui.Wizards.Utility
{
    internal class GeometryWizardUtilityFormResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.Utility.GeometryWizardUtilityFormResources", typeof(GeometryWizardUtilityFormResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string UtilityWizard => ResourceManager.GetString("UtilityWizard", resourceCulture);
        internal static string BasicShape => ResourceManager.GetString("BasicShape", resourceCulture);
        internal static string Shape => ResourceManager.GetString("Shape", resourceCulture);
        internal static string Orientation => ResourceManager.GetString("Orientation", resourceCulture);
        internal static string Measurements => ResourceManager.GetString("Measurements", resourceCulture);
        internal static string Rooms => ResourceManager.GetString("Rooms", resourceCulture);
        internal static string WindowsDoors => ResourceManager.GetString("WindowsDoors", resourceCulture);
        internal static string AssignTemplates => ResourceManager.GetString("AssignTemplates", resourceCulture);
    }
}
