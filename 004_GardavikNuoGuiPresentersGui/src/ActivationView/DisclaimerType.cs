namespace Gardavik.NuoGui.Presenters.Gui.ActivationView;

/// <summary>
/// Type of disclaimers we can show on startup
/// </summary>
public enum DisclaimerType {
	/// <summary>
	/// None means no disclaimer; Check is used when verifying the licence.
	/// </summary>
	None,
	Demo,
	Trial,
	Educational,
	Check
}
