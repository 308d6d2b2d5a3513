namespace Gardavik.NuoGui.DomainModel.Interfaces.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string ArgumentOutOfRangeException_ValueNotHandled => ResourceManager.GetString("ArgumentOutOfRangeException_ValueNotHandled", Culture);

        internal static string Exception_ValueNotHandledFormat => ResourceManager.GetString("Exception_ValueNotHandledFormat", Culture);

        internal static string LicenseLoader_InvalidLicenseFile => ResourceManager.GetString("LicenseLoader_InvalidLicenseFile", Culture);

        internal static string ModuleLicenseInfo_Unlimited => ResourceManager.GetString("ModuleLicenseInfo_Unlimited", Culture);

        internal static string RemoveItemHelper_Profiles => ResourceManager.GetString("RemoveItemHelper_Profiles", Culture);

        internal static string RemoveItemHelper_RemoveFormat => ResourceManager.GetString("RemoveItemHelper_RemoveFormat", Culture);

        internal static string RemoveItemHelper_Resources => ResourceManager.GetString("RemoveItemHelper_Resources", Culture);

        internal static string RemoveItemHelper_Templates => ResourceManager.GetString("RemoveItemHelper_Templates", Culture);
    }
}
