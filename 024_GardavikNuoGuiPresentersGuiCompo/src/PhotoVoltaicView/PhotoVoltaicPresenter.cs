/*
 * Finishes the photovoltaic view's setup once, reports whether a library entry is used by any
 * panel of the current project, and forwards a binding source's current item to the view so it can
 * disable fields.
 */
using System;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    public class PhotoVoltaicPresenter : Elements.Presenters.Presenter<IPhotoVoltaicView>
    {
        private bool _isViewInitialized;
        
        public PhotoVoltaicPresenter(IPhotoVoltaicView view)
            : base(view)
        {
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // EndInitView runs before the flag is set, so if it throws, initialisation can be
            // tried again.
            View.EndInitView();

            _isViewInitialized = true;
        }        

        /// <summary>
        /// View mode always answers false. Otherwise false also comes back when the project manager
        /// can't be resolved. A match is any panel whose Type equals the entry when both are
        /// compared as DomainObject.
        /// </summary>
        public bool IsInUse(PhotoVoltaicOnly resource)
        {
            if (View.ComponentInputModeType == ComponentInputModeType.View)
            {
                return false;
            }

            var isResolved = ServiceLocator.Container.TryResolve<IProjectManager>(out var projectManager);
            return isResolved &&
                   projectManager.CurrentProjectVersion.Geometry.PvPanels.Any(p => (DomainObject)p.Type == (DomainObject)resource);
        }

        public void OnCurrentChanged(object sender, EventArgs e)
        {
            // The sender must be a BindingSource; a current item of another type reaches the view
            // as null.
            View.DisableFieldsOfInUseItem(((System.Windows.Forms.BindingSource)sender).Current as PhotoVoltaicOnly);
        }
    }
}
