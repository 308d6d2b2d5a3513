/*
 * Presenter for a building-control view. The constructor gives the view a data source that depends
 * on its input mode, then binds the photovoltaic library for that mode. SetObject rebinds the view
 * to a Building's Control data. The add, copy and delete commands all edit the BuildingControlData
 * from the base class's GetAspectData; copy and delete act on the system the view reports as
 * selected.
 */
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView
{
    public class BuildingControlViewPresenter : PresenterTemplateBase
    {
        public BuildingControlViewPresenter(IBuildingControlView view) : base(view)
        {
            var view1 = view;
            // Template mode gets the type Aspect<BuildingControlData> rather than an instance.
            // Every other mode gets the building-control templates of that same mode.
            switch (view1.ViewInputMode)
            {
                case ComponentInputModeType.Template:
                    view1.SetSource(typeof(Aspect<BuildingControlData>));
                    break;
                default:
                    view1.SetSource(GetTemplateList(false));
                    break;
            }

            // Template mode reads its libraries from TemplateLibrary; any other mode reads the
            // library mapped to its own mode.
            var libraries = view1.ViewInputMode == ComponentInputModeType.Template ? PresenterHelper.GetLibraryFromInputMode(ComponentInputModeType.TemplateLibrary) : PresenterHelper.GetLibraryFromInputMode(view1.ViewInputMode);

            // The empty data member binds the BindingSource to the photovoltaic library itself
            // rather than to one of its properties.
            view1.BindingSourcePhotoVoltaicLibrary = new BindingSource(libraries.PhotoVoltaicLibrary, "");
        }

        /// <summary>
        /// When forceProjectLibrary is true, TemplateLibrary is used whatever the view's mode. The
        /// constructor passes false, so there the view's own mode decides.
        /// </summary>
        private object GetTemplateList(bool forceProjectLibrary)
        {
            var templates = PresenterHelper.GetTemplateFromInputMode(forceProjectLibrary ? ComponentInputModeType.TemplateLibrary : View.ViewInputMode);
            return templates.BuildingControlTemplates;
        }

        public override void SetObject(DomainObject domainObject)
        {
            // The base call runs before the type check, so a non-Building object reaches the base
            // before the exception is thrown.
            base.SetObject(domainObject);

            var building = domainObject as Building;
            if (building == null)
            {
                throw new Exception("domainObject should be of type 'Building'!");
            }

            View.SetSource(building.Control);
        }

        /// <summary>
        /// This public override always forces TemplateLibrary, unlike the constructor's call with
        /// false.
        /// </summary>
        public sealed override object GetTemplateList()
        {
            return GetTemplateList(true);
        }

        public void AddPhotoVoltaicSystem()
        {
            var buildingControlData = GetAspectData<BuildingControlData>();
            buildingControlData.CreatePhotoVoltaicSystem();
        }

        public PhotoVoltaicSystem CopyPhotoVoltaicSystem()
        {
            // The selected system is duplicated with DomainCopy and added as a new entry. It is
            // returned so the caller can work with the copy.
            var photoVoltaicSystem = ((DomainObject)((IBuildingControlView)View).GetPhotoVoltaicSystem()).DomainCopy() as PhotoVoltaicSystem;
            var buildingControlData = GetAspectData<BuildingControlData>();
            buildingControlData.AddPhotoVoltaicSystem(photoVoltaicSystem);
            return photoVoltaicSystem;
        }

        public void DeletePhotoVoltaicSystem()
        {
            var photoVoltaicSystem = ((IBuildingControlView)View).GetPhotoVoltaicSystem();
            var buildingControlData = GetAspectData<BuildingControlData>();
            buildingControlData.RemovePhotoVoltaicSystem(photoVoltaicSystem);
        }
    }
}
