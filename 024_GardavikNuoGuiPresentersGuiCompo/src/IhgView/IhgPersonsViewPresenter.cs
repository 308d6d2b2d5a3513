/*
 * Sets the persons view's source to the IHG persons library of the library set that the view's
 * input mode selects, once, at construction.
 */
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgPersonsViewPresenter : PresenterBase
    {
        public IhgPersonsViewPresenter(IIhgPersonsView view) : base(view)
        {
            view.SetSource(PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode).IhgPersonsLibrary);
        }
    }
}
