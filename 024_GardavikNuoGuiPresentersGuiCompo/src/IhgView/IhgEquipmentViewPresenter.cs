/*
 * Binds the equipment view to the IHG equipment library picked by the view's input mode, and does
 * nothing beyond that setup in its constructor.
 */
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgEquipmentViewPresenter : PresenterBase
    {
        public IhgEquipmentViewPresenter(IIhgEquipmentView view) : base(view)
        {
            view.SetSource(PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode).IhgEquipmentLibrary);
        }
    }
}
