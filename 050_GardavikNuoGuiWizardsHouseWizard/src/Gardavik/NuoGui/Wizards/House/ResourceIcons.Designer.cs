namespace Gardavik.NuoGui.Wizards.House
{
    internal class ResourceIcons
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.House.ResourceIcons", typeof(ResourceIcons).Assembly));

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon Icon1BasicShape => (System.Drawing.Icon)ResourceManager.GetObject("Icon1BasicShape", resourceCulture);
        internal static System.Drawing.Icon Icon2FloorRoof => (System.Drawing.Icon)ResourceManager.GetObject("Icon2FloorRoof", resourceCulture);
        internal static System.Drawing.Icon Icon3Extension => (System.Drawing.Icon)ResourceManager.GetObject("Icon3Extension", resourceCulture);
        internal static System.Drawing.Icon Icon4SideExtension => (System.Drawing.Icon)ResourceManager.GetObject("Icon4SideExtension", resourceCulture);
        internal static System.Drawing.Icon Icon5WindowsDoors => (System.Drawing.Icon)ResourceManager.GetObject("Icon5WindowsDoors", resourceCulture);
        internal static System.Drawing.Icon Icon6Templates => (System.Drawing.Icon)ResourceManager.GetObject("Icon6Templates", resourceCulture);
    }
}
