namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    internal class UctrlWizardStep3ExtensionResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.House.WizardPages.UctrlWizardStep3ExtensionResources", typeof(UctrlWizardStep3ExtensionResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string FrontFacadeExtension => ResourceManager.GetString("FrontFacadeExtension", resourceCulture);
        internal static string RearFacadeExtension => ResourceManager.GetString("RearFacadeExtension", resourceCulture);
    }
}
