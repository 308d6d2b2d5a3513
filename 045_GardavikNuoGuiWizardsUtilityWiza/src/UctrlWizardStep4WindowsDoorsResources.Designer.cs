namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
    internal class UctrlWizardStep4WindowsDoorsResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.Utility.WizardPages.UctrlWizardStep4WindowsDoorsResources", typeof(UctrlWizardStep4WindowsDoorsResources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string FrontSide => ResourceManager.GetString("FrontSide", resourceCulture);
        internal static string LeftSide => ResourceManager.GetString("LeftSide", resourceCulture);
        internal static string RearSide => ResourceManager.GetString("RearSide", resourceCulture);
        internal static string RightSide => ResourceManager.GetString("RightSide", resourceCulture);
    }
}
