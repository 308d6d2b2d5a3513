/*
 * Gives the lighting view its data source: the IHG lighting library from whichever library set
 * PresenterHelper returns for the view's input mode. It is set once in the constructor, with no
 * later updates.
 */
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgLightingViewPresenter : PresenterBase
    {
        public IhgLightingViewPresenter(IIhgLightingView view) : base(view)
        {
            view.SetSource(PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode).IhgLightingLibrary);
        }
    }
}
