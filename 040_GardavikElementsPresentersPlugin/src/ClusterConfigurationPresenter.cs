/*
 * Presents a user-created cluster configuration. The Configuration property feeds the base
 * presenter. A delete request removes the configuration through the facade. An edit request opens
 * the configurator dialog on the configuration and refreshes the view only when the dialog is
 * accepted. Unlike the definition-based presenter, it reports its configuration as not predefined.
 */
using System;
using System.Collections.ObjectModel;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ClusterConfigurationPresenter : ClusterPresenterBase
    {
        private readonly ClusterConfiguratorPresenterFactory _configuratorPresenterFactory;
        private readonly UndoRedoArea _undoRedoArea;

        public ClusterConfigurationPresenter(IClusterView view, ReadOnlyObservableCollection<IFrameworkItem> items, ClusterConfigurationFacade clusterConfigurationFacade, DefinitionActivatedEvent definitionActivatedEvent, ClusterConfiguratorPresenterFactory configuratorPresenterFactory, UndoRedoArea undoRedoArea)
            :base(view, items, clusterConfigurationFacade, definitionActivatedEvent)
        {
            _configuratorPresenterFactory = configuratorPresenterFactory;
            _undoRedoArea = undoRedoArea;
        }

        public ClusterConfiguration Configuration
        {
            get { return ClusterConfiguration; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Null is rejected, so this property never passes a null configuration to the
                // base.
                ClusterConfiguration = value;
            }
        }

        protected internal override void ViewOnDeleteRequested(object sender, EventArgs eventArgs)
        {
            ClusterConfigurationFacade.RemoveCluster(Configuration);
        }

        protected internal override void ViewOnEditRequested(object sender, EventArgs eventArgs)
        {
            // A new configurator presenter is created for each edit, shares this presenter's
            // undo/redo area, and is disposed when the dialog closes. InitView runs before the
            // configuration is handed to it.
            using (var configuratorPresenter = _configuratorPresenterFactory.Create(View.ConfiguratorDialog, _undoRedoArea))
            {
                configuratorPresenter.InitView();
                configuratorPresenter.EditClusterConfiguration(Configuration);
                if (View.ShowConfiguratorDialog())
                {
                    UpdateView();
                }
            }
        }

        protected internal override bool ConfigurationIsPredefined
        {
            get { return false; }
        }
    }
}
