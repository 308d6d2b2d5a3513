using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
	/// <summary>
	/// Defines the contract of the IConstructionView.
	/// </summary>
	public interface IConstructionView : IView
	{
		/// <summary>
		/// Gets the name of the construction.
		/// </summary>
		/// <value>The name of the construction.</value>
		string ConstructionName { get; }

		/// <summary>
		/// Gets the construction layer view.
		/// </summary>
		/// <value>The construction layer view.</value>
		IConstructionLayerGridListView ConstructionLayerGridListView { get; }

		/// <summary>
		/// Ends the view's initialization.  Used for events that can't be hooked up until after initialization.
		/// </summary>
		void EndInitView();
	}
}
