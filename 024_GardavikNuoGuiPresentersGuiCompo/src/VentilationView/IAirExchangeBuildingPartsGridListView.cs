/*
 * A grid list view contract for AirExchangeBuildingPart rows that declares nothing beyond its two
 * base interfaces.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library;

    public interface IAirExchangeBuildingPartsGridListView : IGridListViewBase<AirExchangeBuildingPart>, IView
    {
    }
}
