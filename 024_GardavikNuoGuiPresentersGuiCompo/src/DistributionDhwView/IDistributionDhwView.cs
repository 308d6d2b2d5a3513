using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView
{
	/// <summary>
	/// Defines a contract for the Distribution Dhw view.
	/// </summary>
	public interface IDistributionDhwView : IView
	{
		/// <summary>
		/// Gets the component input mode type.
		/// </summary>
		/// <value>The component input mode type.</value>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Gets the distribution shw pipes grid list view.
		/// </summary>
		/// <value>The distribution shw pipes grid list view.</value>
		IGridListViewBase<DistributionDhwPipe> DistributionDhwPipesGridListView { get; }

		/// <summary>
		/// Sets the generation library items.
		/// </summary>
		/// <param name="generationLibraryItems">The generation library items.</param>
		void SetGenerationLibraryItems(IEnumerable<Generation> generationLibraryItems);

		/// <summary>
		/// Ends the view's initialization.  Used for events that can't be hooked up until after initialization.
		/// </summary>
		void EndInitView();
	}
}
