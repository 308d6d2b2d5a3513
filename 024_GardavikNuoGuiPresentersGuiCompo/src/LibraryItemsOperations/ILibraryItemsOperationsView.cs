using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations
{
	/// <summary>
	/// Specifies the contract of the LibraryItemsOperations View.
	/// </summary>
	public interface ILibraryItemsOperationsView<T> : IView where T : NamedDomainObject
	{
		/// <summary>
		/// Input mode of the library items screen, read-only from the presenter side. T must derive
		/// from NamedDomainObject, so each item shown has a name. SetLibraryItemAsActiveAndSelected
		/// expects an item of the same T that was passed to SetLibraryItems.
		/// </summary>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Gets the library items grid view.
		/// </summary>
		/// <value>The library items grid view.</value>
		IGridListViewBase<T> LibraryItemsGridListView { get; }

		/// <summary>
		/// Sets the library items.
		/// </summary>
		/// <param name="libraryItems">The library items.</param>
		void SetLibraryItems(IAssociationCollection<T> libraryItems);

		/// <summary>
		/// Sets the library item as active and selected.
		/// </summary>
		/// <param name="libraryItem">The library item.</param>
		void SetLibraryItemAsActiveAndSelected(T libraryItem);

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
