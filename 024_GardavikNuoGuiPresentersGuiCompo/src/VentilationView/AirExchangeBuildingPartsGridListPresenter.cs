/*
 * A grid list presenter whose rows are AirExchangeBuildingPart objects bound to the given view,
 * with its toolbars manager hidden.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    public class AirExchangeBuildingPartsGridListPresenter : GridListPresenterBase<AirExchangeBuildingPart>
    {
        public AirExchangeBuildingPartsGridListPresenter(IAirExchangeBuildingPartsGridListView view) : base(view)
        {
            this.ToolbarsManagerVisible = false;
        }
    }
}
