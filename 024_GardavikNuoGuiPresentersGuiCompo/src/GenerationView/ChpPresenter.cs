/*
 * Presenter for a CHP view that adds nothing to the behaviour inherited from BasePresenter.
 */
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class ChpPresenter : BasePresenter
    {

        public ChpPresenter(IChpView view)
           : base(view)
        {


        }
    }
}
