namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingView
{
	/// <summary>
	/// Keys used by the building list view.
	/// </summary>
	public static class BuildingListKeys
	{
		/// <summary>
		/// Key strings passed to SetColumnVisibility. The view matches them exactly as written, so
		/// renaming one breaks the column lookup.
		/// </summary>
		public const string UseInCalculationsKey = "UseInCalculations";
		public const string ControlAspectKey = "Control";
		public const string RequirementsAspectKey = "Requirements";
	}
}
