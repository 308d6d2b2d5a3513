namespace Gardavik.Elements.ExternalSystems.AutoCad.Properties
{
	internal class Resources
	{
		internal static global::System.Resources.ResourceManager ResourceManager { get; } =
			new global::System.Resources.ResourceManager("Gardavik.Elements.ExternalSystems.AutoCad.Properties.Resources", typeof(Resources).Assembly);

		internal static string CreatingRooms => ResourceManager.GetString("CreatingRooms");

		internal static string GeneratingBuildingParts => ResourceManager.GetString("GeneratingBuildingParts");
	}
}
