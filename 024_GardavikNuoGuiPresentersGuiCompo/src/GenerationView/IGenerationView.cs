using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
	/// <summary>
	/// Specifications of the GenerationView
	/// </summary>
	public interface IGenerationView : IView
	{
		/// <summary>
		/// Gets the generator grid list view.
		/// </summary>
		/// <value>The generator grid list view.</value>
		IGeneratorGridListView GeneratorGridListView { get; }

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
