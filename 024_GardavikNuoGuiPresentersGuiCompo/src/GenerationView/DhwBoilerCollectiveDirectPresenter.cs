/*
 * Passes its view to BasePresenter and adds nothing else, so all behaviour for this view comes
 * from the base class.
 */
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class DhwBoilerCollectiveDirectPresenter : BasePresenter
    {
        #region Constructor

        public DhwBoilerCollectiveDirectPresenter(IDhwBoilerCollectiveDirectUserView view) : base(view)
        {

        }

        #endregion
    }
}
