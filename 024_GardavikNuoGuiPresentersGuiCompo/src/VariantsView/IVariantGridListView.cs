/*
 * A grid list view contract for Variant rows that joins IGridListViewBase with IView and declares
 * no members.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.Presenters.Library;

    public interface IVariantGridListView : IGridListViewBase<Variant>, IView
    {
    }
}
