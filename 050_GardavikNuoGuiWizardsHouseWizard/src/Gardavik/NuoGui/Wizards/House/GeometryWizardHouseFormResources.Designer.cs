namespace Gardavik.NuoGui.Wizards.House
{
    internal class GeometryWizardHouseFormResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.House.GeometryWizardHouseFormResources", typeof(GeometryWizardHouseFormResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string BasicShape => ResourceManager.GetString("BasicShape", resourceCulture);
        internal static string FloorRoof => ResourceManager.GetString("FloorRoof", resourceCulture);
        internal static string FacadeExtensionFrontRear => ResourceManager.GetString("FacadeExtensionFrontRear", resourceCulture);
        internal static string FacadeExtensionSides => ResourceManager.GetString("FacadeExtensionSides", resourceCulture);
        internal static string WindowsDoors => ResourceManager.GetString("WindowsDoors", resourceCulture);
        internal static string AssignTemplates => ResourceManager.GetString("AssignTemplates", resourceCulture);
    }
}
