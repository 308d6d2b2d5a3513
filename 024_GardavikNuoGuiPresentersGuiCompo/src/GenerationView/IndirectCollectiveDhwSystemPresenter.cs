/*
 * Presenter for the IIndirectCollectiveDhwSystemView that adds nothing beyond BasePresenter; its
 * constructor only passes the view on.
 */
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class IndirectCollectiveDhwSystemPresenter : BasePresenter
    {

        public IndirectCollectiveDhwSystemPresenter(IIndirectCollectiveDhwSystemView view)
            : base(view)
        {


        }
    }
}
