/*
 * Looks up the library set for the view's input mode and hands its photovoltaic library to the
 * view as its source; nothing else happens after construction.
 */
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaic
{
    public class PhotoVoltaicPresenter : PresenterBase
    {
        public PhotoVoltaicPresenter(IPhotoVoltaicView view) : base(view)
        {
            var libraries = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);
            view.SetSource(libraries.PhotoVoltaicLibrary);
        }
    }
}
