namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    internal class UctrlWizardStep4SideExtensionResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.House.WizardPages.UctrlWizardStep4SideExtensionResources", typeof(UctrlWizardStep4SideExtensionResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string LeftFacadeExtension => ResourceManager.GetString("LeftFacadeExtension", resourceCulture);
        internal static string RightFacadeExtension => ResourceManager.GetString("RightFacadeExtension", resourceCulture);
    }
}
