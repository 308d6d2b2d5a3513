/*
 * Marker interface joining a grid list view base of object items with IView.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library;

    public interface IAspectsGridListView : IGridListViewBase<object>, IView
    {
    }
}
