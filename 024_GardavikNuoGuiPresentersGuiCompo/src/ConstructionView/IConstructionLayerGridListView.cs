using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
	/// <summary>
	/// Specifications of the construction Layer Grid List View.
	/// </summary>
	public interface IConstructionLayerGridListView : IGridListViewBase<ConstructionLayer>, IView
	{
		/// <summary>
		/// Gets the component input mode type.
		/// </summary>
		/// <value>The component input mode type.</value>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Gets the construction layers.
		/// </summary>
		/// <value>The construction layers.</value>
		IAssociationCollection<ConstructionLayer> ConstructionLayers { get; }

		/// <summary>
		/// Sets the material library items.
		/// </summary>
		/// <param name="libraryItems">The library items.</param>
		void SetMaterialLibraryItems(IAssociationCollection<Material> libraryItems);

		/// <summary>
		/// Layers the changed.
		/// </summary>
		void LayersChanged();

		/// <summary>
		/// Gets the name of the construction.
		/// </summary>
		/// <value>The name of the construction.</value>
		string ConstructionName { get; }
	}
}
