/*
 * Passes a perimeter correction view to BasePresenter; this presenter adds no behavior of its own.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    public class PerimeterCorrectionViewPresenter : BasePresenter
    {
        public PerimeterCorrectionViewPresenter(IPerimeterCorrectionView view)
            : base(view)
        {
        }
    }
}
