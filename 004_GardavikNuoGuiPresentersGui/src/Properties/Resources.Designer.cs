using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Presenters.Gui.Properties
{
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("Gardavik.NuoGui.Presenters.Gui.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string AskUserClearGeometry_Caption => ResourceManager.GetString("AskUserClearGeometry_Caption", Culture);

        internal static string AskUserClearGeometry_Text => ResourceManager.GetString("AskUserClearGeometry_Text", Culture);

        internal static string CloseApplication => ResourceManager.GetString("CloseApplication", Culture);

        internal static string Exception_EnumNotHandledFormat => ResourceManager.GetString("Exception_EnumNotHandledFormat", Culture);

        internal static string RestartApplication => ResourceManager.GetString("RestartApplication", Culture);
    }
}
