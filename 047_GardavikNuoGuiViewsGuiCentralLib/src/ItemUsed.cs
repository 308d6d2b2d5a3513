/*
 * Enumerates which item is used: none, the containing type, the profile, or both.
 */
namespace Gardavik.NuoGui.Views.GuiCentralLibraries {

	public enum ItemUsed {
		None,
		ContainingType, 
		Profile,
		Both
	}
}
