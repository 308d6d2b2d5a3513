/*
 * Binds an area correction view to BasePresenter and adds no behavior of its own.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    public class AreaCorrectionViewPresenter : BasePresenter
    {
        public AreaCorrectionViewPresenter(IAreaCorrectionView view)
            : base(view)
        {
        }
    }
}
