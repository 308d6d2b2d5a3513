/*
 * Adapts the generic library-items operations presenter to percentage (fraction) schedules. It
 * supplies the title, the collection the base presenter works on, and how one schedule is
 * duplicated.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
    public class TimeSchedulePercentageOperationsPresenter : LibraryItemsOperationsPresenter<FractionSchedule>
    {
        public TimeSchedulePercentageOperationsPresenter(ILibraryItemsOperationsView<FractionSchedule> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator) { }

        public override string LibraryItemTitle => TimeSchedulePresenterResources.TimeSchedulePercentage;

        /// <summary>
        /// Makes a domain copy, with null and true as the arguments, and adds it to the fraction
        /// schedule library before returning it. The as-cast gives null if the copy is not a
        /// FractionSchedule.
        /// </summary>
        protected override FractionSchedule DuplicateLibraryItem(FractionSchedule libraryItemToDuplicated)
        {
            var fractionSchedule = libraryItemToDuplicated.DoDomainCopy(null, true) as FractionSchedule;
            Libraries.FractionScheduleLibrary.Add(fractionSchedule);
            return fractionSchedule;
        }

        /// <summary>
        /// This is the same collection that DuplicateLibraryItem adds copies to.
        /// </summary>
        protected override DomainModel.Library.Collections.IAssociationCollection<FractionSchedule> GetLibraryItems() =>
    Libraries.FractionScheduleLibrary;
    }
}
