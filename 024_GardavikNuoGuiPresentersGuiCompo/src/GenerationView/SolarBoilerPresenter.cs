/*
 * Fills a solar boiler view with solar collectors taken from one of two library sets, chosen by
 * the view's input mode, and then ends the view's initialization. The project manager passed in
 * supplies both sets, and the Libraries property picks between them on every read, so the choice
 * follows the mode at the moment InitView runs.
 */
using System;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class SolarBoilerPresenter : Presenter<ISolarBoilerView>
    {
        private readonly IProjectManager _projectManager;
        private bool _isViewInitialized;

        public SolarBoilerPresenter(ISolarBoilerView view, IProjectManager projectManager) : base(view)
        {
            _projectManager = projectManager;
        }

        protected Libraries Libraries
        {
            get
            {
                // Generic mode reads the central library; any other mode reads the libraries of
                // the current project version.
                return View.ComponentInputModeType == Presenters.Library.ComponentInputModeType.Generic
                    ? _projectManager.CentralLibrary.Libraries
                    : _projectManager.CurrentProjectVersion.Libraries;
            }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Collectors are loaded before EndInitView, so the view already holds its items when
            // it is told initialization is complete.
            FillSolarCollectors();
            View.EndInitView();
            _isViewInitialized = true;
        }

        private void FillSolarCollectors()
        {
            var solarCollectorLibrary = Libraries.SolarCollectorLibrary;
            View.SetSolarCollectorLibraryItems(solarCollectorLibrary);
        }
    }
}
