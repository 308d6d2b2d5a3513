namespace Gardavik.Plugin.Common.Internal
{
	using System.Globalization;
	using System.Resources;

	internal class ChartExtensionResources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.Plugin.Common.Internal.ChartExtensionResources", typeof(ChartExtensionResources).Assembly));

		internal static CultureInfo Culture { get; set; }

		internal static string DefaultExt => ResourceManager.GetString("DefaultExt", Culture);

		internal static string ErrorProcessStart => ResourceManager.GetString("ErrorProcessStart", Culture);

		internal static string OpenFileQuestion => ResourceManager.GetString("OpenFileQuestion", Culture);

		internal static string OpenFileTitle => ResourceManager.GetString("OpenFileTitle", Culture);

		internal static string SaveChartFilter => ResourceManager.GetString("SaveChartFilter", Culture);

		internal static string SaveChartTitle => ResourceManager.GetString("SaveChartTitle", Culture);
	}
}
