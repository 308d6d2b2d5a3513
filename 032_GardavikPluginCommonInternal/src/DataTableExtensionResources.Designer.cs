namespace Gardavik.Plugin.Common.Internal
{
	using System.Globalization;
	using System.Resources;

	internal class DataTableExtensionResources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Gardavik.Plugin.Common.Internal.DataTableExtensionResources", typeof(DataTableExtensionResources).Assembly));

		internal static CultureInfo Culture { get; set; }

		internal static string ErrorProcessStart => ResourceManager.GetString("ErrorProcessStart", Culture);

		internal static string ExcelExport => ResourceManager.GetString("ExcelExport", Culture);

		internal static string ExportChartFilter => ResourceManager.GetString("ExportChartFilter", Culture);

		internal static string ExportChartTitle => ResourceManager.GetString("ExportChartTitle", Culture);

		internal static string OpenFileQuestion => ResourceManager.GetString("OpenFileQuestion", Culture);

		internal static string OpenFileTitle => ResourceManager.GetString("OpenFileTitle", Culture);
	}
}
