/*
 * Presents a predefined cluster that comes from a code-defined cluster definition. Setting
 * Definition builds a matching cluster configuration through the factory and hands it to the base
 * presenter. Delete and edit requests change nothing; instead they notify the user, with the
 * definition's caption, that predefined clusters cannot be deleted or edited.
 */
using System;
using System.Collections.ObjectModel;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ClusterDefinitionPresenter : ClusterPresenterBase
    {
        private readonly ClusterConfigurationFactory _clusterConfigurationFactory;
        /// <summary>
        /// A single static logger is shared by all instances, and its NotifyUserFormat is how
        /// refusals reach the user.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ClusterDefinitionPresenter));

        private ClusterDefinitionBase _definition;

        public ClusterDefinitionPresenter(IClusterView view, ReadOnlyObservableCollection<IFrameworkItem> items, ClusterConfigurationFacade clusterConfigurationFacade, DefinitionActivatedEvent definitionActivatedEvent, ClusterConfigurationFactory clusterConfigurationFactory)
            : base(view, items, clusterConfigurationFacade, definitionActivatedEvent)
        {
            _clusterConfigurationFactory = clusterConfigurationFactory;
        }

        public ClusterDefinitionBase Definition
        {
            get
            {
                return _definition;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Assigning the same definition again does nothing. A fresh configuration is built
                // only when the definition changes, so repeated sets don't replace the base's
                // configuration.
                if (value != _definition)
                {
                    _definition = value;
                    ClusterConfiguration = _clusterConfigurationFactory.CreateClusterConfiguration(_definition);
                }
            }
        }

        protected internal override void ViewOnDeleteRequested(object sender, EventArgs eventArgs)
        {
            Logger.NotifyUserFormat(ErrorKey.CannotDeletePredefinedCluster, Definition.Caption);
        }

        protected internal override void ViewOnEditRequested(object sender, EventArgs eventArgs)
        {
            Logger.NotifyUserFormat(ErrorKey.CannotEditPredefinedCluster, Definition.Caption);
        }

        protected internal override bool ConfigurationIsPredefined
        {
            get { return true; }
        }
    }
}
