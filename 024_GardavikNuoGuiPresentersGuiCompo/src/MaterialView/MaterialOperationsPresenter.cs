namespace Gardavik.NuoGui.Presenters.GuiComponents.MaterialView
{
	using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

	using JetBrains.Annotations;

	using Gardavik.Elements.Common;
	using Gardavik.NuoGui.DomainModel.Interfaces;
	using Gardavik.NuoGui.DomainModel.Library.Collections;
	using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

	/// <summary>
	/// Presenter for the <see cref="Material"/>.
	/// </summary>
	public class MaterialOperationsPresenter : LibraryItemsOperationsPresenter<Material>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MaterialOperationsPresenter"/> class.
		/// </summary>
		/// <param name="view">View associated with this presenter.</param>
		/// <param name="projectManager">Instance of the project manager.</param>
		/// <param name="eventAggregator">Instance of the event aggregator.</param>
		public MaterialOperationsPresenter([NotNull] ILibraryItemsOperationsView<Material> view,
			[NotNull] IProjectManager projectManager, [NotNull] EventAggregator eventAggregator)
			: base(view, projectManager, eventAggregator)
		{
		}

		/// <summary>
		/// Gets library item title.
		/// </summary>
		public override string LibraryItemTitle
		{
			get { return MaterialOperationsPresenterResources.Materials; }
		}

		/// <summary>
		/// Makes copy of the library item.
		/// </summary>
		/// <param name="libraryItemToDuplicated">Library item which will be duplicated.</param>
		/// <returns>Duplicated library item.</returns>
		protected override Material DuplicateLibraryItem(Material libraryItemToDuplicated)
		{
			// The copy is cast with "as", so a copy that is not a Material would be added as null.
			var newItem = libraryItemToDuplicated.DoDomainCopy(null, true) as Material;
			// The duplicate is added to the active library, so it is shown alongside the original.
			Libraries.MaterialLibrary.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Gets collection of library items.
		/// </summary>
		/// <returns>Collection of library items.</returns>
		protected override IAssociationCollection<Material> GetLibraryItems()
		{
			return Libraries.MaterialLibrary;
		}
	}
}
