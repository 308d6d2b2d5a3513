/*
 * Adapts the generic library-items operations presenter to state schedules. It supplies the title,
 * the collection the base presenter works on, and how one schedule is duplicated.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
    public class TimeScheduleStateOperationsPresenter : LibraryItemsOperationsPresenter<StateSchedule>
    {
        public TimeScheduleStateOperationsPresenter(ILibraryItemsOperationsView<StateSchedule> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator) { }

        public override string LibraryItemTitle => TimeSchedulePresenterResources.TimeScheduleState;

        /// <summary>
        /// Makes a domain copy, with null and true as the arguments, and adds it to the state
        /// schedule library before returning it. The as-cast gives null if the copy is not a
        /// StateSchedule.
        /// </summary>
        protected override StateSchedule DuplicateLibraryItem(StateSchedule libraryItemToDuplicated)
        {
            var stateSchedule = libraryItemToDuplicated.DoDomainCopy(null, true) as StateSchedule;
            Libraries.StateScheduleLibrary.Add(stateSchedule);
            return stateSchedule;
        }

        /// <summary>
        /// This is the same collection that DuplicateLibraryItem adds copies to.
        /// </summary>
        protected override DomainModel.Library.Collections.IAssociationCollection<StateSchedule> GetLibraryItems() =>
            Libraries.StateScheduleLibrary;
    }
}
