namespace Gardavik.NuoGui.Wizards.NewProject
{
    internal class WizardNewProjectFormResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.NewProject.WizardNewProjectFormResources", typeof(WizardNewProjectFormResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string NewProject => ResourceManager.GetString("NewProject", resourceCulture);
        internal static string ProjectData => ResourceManager.GetString("ProjectData", resourceCulture);
        internal static string Profiles => ResourceManager.GetString("Profiles", resourceCulture);
        internal static string CentralLibrary => ResourceManager.GetString("CentralLibrary", resourceCulture);
        internal static string Geometry => ResourceManager.GetString("Geometry", resourceCulture);
        internal static string Name => ResourceManager.GetString("Name", resourceCulture);
        internal static string Description => ResourceManager.GetString("Description", resourceCulture);
        internal static string ReferenceNumber => ResourceManager.GetString("ReferenceNumber", resourceCulture);
    }
}
