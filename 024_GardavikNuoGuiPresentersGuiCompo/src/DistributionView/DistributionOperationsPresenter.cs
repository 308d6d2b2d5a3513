using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
	/// <summary>
	/// Presenter for duplication and removal of libraryitems in the DistributionWizard.
	/// </summary>
	public class DistributionOperationsPresenter : LibraryItemsOperationsPresenter<DistributionNet>
	{
		
		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DistributionOperationsPresenter(ILibraryItemsOperationsView<DistributionNet> view, IProjectManager projectManager, EventAggregator eventAggregator) 
			: base(view, projectManager, eventAggregator)
		{
			
		}
		
		#endregion

		#region Public properties
		
		/// <summary>
		/// Gets a string representing the type of library item
		/// </summary>
		public override string LibraryItemTitle
		{
			get { return DistributionOperationsPresenterResources.Distribution; }
		}
		
		#endregion
		
		#region Protected methods
		
		/// <summary>
		/// Duplicates a library item.
		/// </summary>
		/// <param name="libraryItemToDuplicated">Library item to be duplicated</param>
		/// <returns></returns>
		protected override DistributionNet DuplicateLibraryItem(DistributionNet libraryItemToDuplicated)
		{
			// The copy is added to the project library before it is returned, so the caller gets
			// an item that is already listed.
			DistributionNet clone = libraryItemToDuplicated.DoDomainCopy(null, true) as DistributionNet;
			Libraries.DistributionNetLibrary.Add(clone);
			return clone;
		}

		/// <summary>
		/// Returns a list with all libary items.
		/// </summary>
		/// <returns>A list with all libary items.</returns>
		protected override IAssociationCollection<DistributionNet> GetLibraryItems()
		{
			return Libraries.DistributionNetLibrary;
		}
		#endregion
	}
}
