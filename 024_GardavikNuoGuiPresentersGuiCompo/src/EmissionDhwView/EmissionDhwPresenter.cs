/*
 * Presents the domestic-hot-water emission data of a room. Init fills the view's distribution
 * choices from the active library, either the current project version's or the central one in
 * administration mode. Outside administration mode it also keeps the view in step with later
 * changes to that library. SetAspectContainer then binds the view to the room's EmissionDhw data.
 * DeInit undoes the subscription before the base teardown.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using System;
using System.Collections.Specialized;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EmissionDhwView
{
    public class EmissionDhwPresenter : PresenterTemplateBase
    {
        #region Constructors

        public EmissionDhwPresenter(
            IEmissionDhwView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
        }

        #endregion
        #region Private Properties

        /// <summary>
        /// Any mode other than Administration, including contextual and wizard modes, reads the
        /// current project version's libraries. The choice is made anew on every access.
        /// </summary>
        private ILibraries Libraries => View.ViewInputMode != ComponentInputModeType.Administration
            ? ProjectManager.CurrentProjectVersion.Libraries
            : ProjectManager.CentralLibrary.Libraries;

        private IEmissionDhwView View => (IEmissionDhwView) base.View;
        #endregion

        #region Public Methods

        public override void Init()
        {
            base.Init();
            // The whole library is handed to the view before subscribing, so the view has its list
            // even if the collection never changes.
            View.SetDistributionDhw(Libraries.DistributionDhwLibrary);
            SubscribeToExternalEvents();
        }

        public override void DeInit()
        {
            // Reverses Init: detach the handler first, then let the base tear down.
            UnsubscribeFromExternalEvents();
            base.DeInit();
        }

        public override void SetAspectContainer(DomainObject aspectContainer)
        {
            // The base call runs before the type check, so the base state is already updated when
            // a non-Room container makes this throw.
            base.SetAspectContainer(aspectContainer);

            var room = aspectContainer as Room;
            if (room == null)
                throw new Exception($"The aspect container should be of type 'Room'!");

            View.SetSource(room.EmissionDhw);
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Goes through PresenterHelper, which has no branch for ProjectContextual, so reading this
        /// in that mode throws ArgumentOutOfRangeException.
        /// </summary>
        public IAssociationCollection<EmissionDhwTemplate> TemplateList => PresenterHelper.GetTemplateFromInputMode(View.ViewInputMode).EmissionDhwTemplates;
        #endregion
        #region Private Methods

        private void DistributionDhwLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Reset each reload the full library into the view. Move is ignored
            // because the set of entries is unchanged. Any other action, for example Replace,
            // throws InvalidOperationException.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetDistributionDhw(Libraries.DistributionDhwLibrary);
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void SubscribeToExternalEvents()
        {
            // Administration mode never subscribes. UnsubscribeFromExternalEvents repeats the same
            // test and re-reads Libraries, so the pair only matches while the input mode and
            // current project version stay the same between Init and DeInit.
            if (View.ViewInputMode != ComponentInputModeType.Administration)
            {
                Libraries.DistributionDhwLibrary.CollectionChanged += DistributionDhwLibraryCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View.ViewInputMode != ComponentInputModeType.Administration)
            {
                Libraries.DistributionDhwLibrary.CollectionChanged -= DistributionDhwLibraryCollectionChanged;
            }
        }
        #endregion
    }
}
