/*
 * Supplies the library-items operations base class with the operation mode schedule library and a
 * way to duplicate one of its schedules. A duplicate is a domain copy of the chosen schedule,
 * added to that same library, so the base class finds it among the items that GetLibraryItems
 * returns.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
	public class TimeScheduleOperationModeOperationsPresenter : LibraryItemsOperationsPresenter<OperationModeSchedule>
	{
		public TimeScheduleOperationModeOperationsPresenter(
			ILibraryItemsOperationsView<OperationModeSchedule> view,
			IProjectManager projectManager,
			EventAggregator eventAggregator) : base(view, projectManager, eventAggregator)
		{
		}

		public override string LibraryItemTitle => TimeSchedulePresenterResources.TimeScheduleOperationMode;

		protected override OperationModeSchedule DuplicateLibraryItem(OperationModeSchedule libraryItemToDuplicated)
		{
			// The copy is added to the library before it is returned, so the caller receives an
			// item the library already holds.
			var duplicatedLibraryItem = libraryItemToDuplicated.DoDomainCopy(null, true) as OperationModeSchedule;
			Libraries.OperationModeScheduleLibrary.Add(duplicatedLibraryItem);

			return duplicatedLibraryItem;
		}

		protected override IAssociationCollection<OperationModeSchedule> GetLibraryItems()
		{
			return Libraries.OperationModeScheduleLibrary;
		}
	}
}
