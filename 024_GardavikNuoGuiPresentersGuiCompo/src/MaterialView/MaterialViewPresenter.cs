/*
 * Points the material view at the material library of the library set that the view's input mode
 * selects. This one-time constructor binding is all the presenter does.
 */
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MaterialView
{
    public class MaterialViewPresenter : PresenterBase
    {
        public MaterialViewPresenter(IMaterialView view) : base(view)
        {
            view.SetSource(PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode).MaterialLibrary);
        }
    }
}
