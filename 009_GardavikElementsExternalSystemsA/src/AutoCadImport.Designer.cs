namespace Gardavik.Elements.ExternalSystems.AutoCad
{
	internal class AutoCadImport
	{
		internal static global::System.Resources.ResourceManager ResourceManager { get; } =
			new global::System.Resources.ResourceManager("Gardavik.Elements.ExternalSystems.AutoCad.AutoCadImport", typeof(AutoCadImport).Assembly);

		internal static string OpenFile_UnableToReadFile => ResourceManager.GetString("OpenFile_UnableToReadFile");

		internal static string OpenFile_UnableToOpenFile => ResourceManager.GetString("OpenFile_UnableToOpenFile");

		internal static string ProcessDrawing => ResourceManager.GetString("ProcessDrawing");
	}
}
