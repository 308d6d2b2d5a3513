/*
 * Binds the project settings view to the current project version's settings and turns three view
 * change events into aggregator events or user notices. The constructor rejects the View and New
 * input modes. Init subscribes the three handlers, and DeInit removes the same three before the
 * base teardown.
 */
using System;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Presenters.GuiComponents.MainView;
using Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    public class ProjectSettingsViewPresenter : PresenterBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectSettingsViewPresenter));

        private readonly EventAggregator _eventAggregator;

        public ProjectSettingsViewPresenter(IProjectSettingsView view,
                                            IProjectManager projectManager,
                                            EventAggregator eventAggregator,
                                            PluginModuleInfoContainer moduleInfoContainer,
                                            LicenseProvider licenseProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
            // Checked before SetSource, so a rejected view is never bound; every other mode
            // passes.
            if ((view.ViewInputMode == ComponentInputModeType.View) || (view.ViewInputMode == ComponentInputModeType.New))
            {
                throw new Exception($"ViewInputMode '{view.ViewInputMode}' not permitted for ProjectSettings!");
            }

            // ProjectManager comes from the base constructor, which has already run at this point.
            view.SetSource(ProjectManager.CurrentProjectVersion.Settings);
            _eventAggregator = eventAggregator;
        }

        private IProjectSettingsView View => (IProjectSettingsView)base.View;

        public override void Init()
        {
            base.Init();

            View.HasFlushVentilationChanged += ViewRequestUpdateNavigationBarItems;
            View.HeatLossCalculationMethodChanged += ViewHeatLossCalculationMethodChanged;
            View.EnableFlexibleReportsChanged += ViewOnEnableFlexibleReportsChanged;
        }

        public override void DeInit()
        {
            View.HasFlushVentilationChanged -= ViewRequestUpdateNavigationBarItems;
            View.HeatLossCalculationMethodChanged -= ViewHeatLossCalculationMethodChanged;
            View.EnableFlexibleReportsChanged -= ViewOnEnableFlexibleReportsChanged;

            base.DeInit();
        }

        private  void ViewRequestUpdateNavigationBarItems(object sender, EventArgs e)
        {
            // The payload is an empty string.
            _eventAggregator.GetEvent<UpdateNavigationBarItemsEvent>().Publish(String.Empty);
        }

        /// <summary>
        /// The user notice is raised before the event is published.
        /// </summary>
        private void ViewHeatLossCalculationMethodChanged(object sender, EventArgs e)
        {
            Logger.NotifyUser(ErrorKey.HeatLossCalculationMethodChanged);
            _eventAggregator.GetEvent<HeatLossCalculationMethodChangedEvent>().Publish(String.Empty);
        }
        
        /// <summary>
        /// Static because it uses only the static logger; it warns the user and publishes no event.
        /// </summary>
        private static void ViewOnEnableFlexibleReportsChanged(object sender, EventArgs e)
        {
            Logger.NotifyUser(ErrorKey.FlexibleReportingWarning);
        }
    }
}
