/*
 * Presenter for the construction-change selection view; it only passes the view on to
 * BasePresenter.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public class ConstructionChangeSelectionPresenter : BasePresenter
  {
    public ConstructionChangeSelectionPresenter(IConstructionChangeSelectionView view) : base(view)
    {
    }
  }
}
