namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Properties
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
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Properties.Resources", typeof(Resources).Assembly));

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string ModuleWithIdNotFoundFormat => ResourceManager.GetString("ModuleWithIdNotFoundFormat", resourceCulture);

        internal static string ProjectHasNotBeenSaved => ResourceManager.GetString("ProjectHasNotBeenSaved", resourceCulture);
    }
}
