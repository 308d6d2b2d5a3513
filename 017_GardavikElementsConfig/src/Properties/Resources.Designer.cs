namespace Gardavik.Elements.Config.Properties
{
    using System.CodeDom.Compiler;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.ComponentModel;

    [CompilerGenerated]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.Elements.Config.Properties.Resources", typeof(Resources).Assembly));

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string ApplicationSettings_NoPositiveDoubleExceptionFormat => ResourceManager.GetString("ApplicationSettings_NoPositiveDoubleExceptionFormat", resourceCulture);

        internal static string ApplicationSettings_NoPositiveIntExceptionFormat => ResourceManager.GetString("ApplicationSettings_NoPositiveIntExceptionFormat", resourceCulture);

        internal static string ApplicationsSettings_NoValueExceptionFormat => ResourceManager.GetString("ApplicationsSettings_NoValueExceptionFormat", resourceCulture);

        internal static string Exception_NoHelpFileForCultureFormat => ResourceManager.GetString("Exception_NoHelpFileForCultureFormat", resourceCulture);

        internal static string Exception_UnhandledValueFormat => ResourceManager.GetString("Exception_UnhandledValueFormat", resourceCulture);

        internal static string InvalidConfigSetting_Action => ResourceManager.GetString("InvalidConfigSetting_Action", resourceCulture);

        internal static string UserSettings_PropertyNotFoundExceptionFormat => ResourceManager.GetString("UserSettings_PropertyNotFoundExceptionFormat", resourceCulture);
    }
}
