/*
 * A view contract that specialises the library item operations view to OperationModeSchedule items
 * and adds no members of its own.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.DomainModel.GeneralModel;

    public interface ITimeScheduleOperationModeOperationsView : ILibraryItemsOperationsView<OperationModeSchedule>
    {
    }
}
