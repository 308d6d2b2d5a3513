/*
 * Kinds of control; UserControlInformation defaults to Other unless one is given.
 */
namespace Gardavik.NuoGui.Presenters.Library.Navigation {
	public enum ControlType {
		Library,
		Template,
		Other
	}
}
