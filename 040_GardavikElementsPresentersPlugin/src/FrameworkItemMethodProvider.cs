/*
 * Routes every framework item operation to a provider chosen by the item's activation type, held
 * in a dictionary keyed by ActivationType. The constructor only stores the filters, factories,
 * undo/redo area, project manager and item collection. Init then builds the concrete providers
 * from those dependencies and registers one for each activation type. Each public operation
 * rejects a null item, looks up the provider for item.ActivationType through GetProvider, and
 * returns that provider's answer and out value unchanged. Init must run, or providers must be
 * registered directly, before any lookup; otherwise GetProvider throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class FrameworkItemMethodProvider : IFrameworkItemMethodProvider
    {
        #region Fields

        /// <summary>
        /// Holds one provider per activation type. A later registration for the same key replaces
        /// the earlier one, because the indexer assignment overwrites it.
        /// </summary>
        private readonly Dictionary<ActivationType, IFrameworkItemMethodProvider> _activationItemMethodProviders;
        private readonly ClusterDefinitionFilter _clusterDefinitionFilter;
        private readonly FlowVisualizationDefinitionFilter _flowVisualizationDefinitionFilter;
        private readonly ReportDefinitionFilter _reportDefinitionFilter;
        private readonly IReportSettingsDialogFactory _reportSettingsDialogFactory;
        private readonly TableDefinitionFilter _tableDefinitionFilter;
        private readonly ActionDefinitionFilter _actionDefinitionFilter;
        /// <summary>
        /// Set by Init and by every direct registration. Once it is true, Init throws instead of
        /// rebuilding the dictionary.
        /// </summary>
        private bool _isViewInitialized;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly IProjectManager _projectManager;
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
        private readonly TableConfigurationFactory _tableConfigurationFactory;

        #endregion

        /// <summary>
        /// Passes null for every dependency, so any provider Init builds from these fields gets
        /// null in their place. The dictionary is still created.
        /// </summary>
        internal FrameworkItemMethodProvider() : this(null, null, null, null, null, null, null, null, null, null)
        {
        }

        public FrameworkItemMethodProvider(ClusterDefinitionFilter clusterDefinitionFilter,
                                           FlowVisualizationDefinitionFilter flowVisualizationDefinitionFilter,
                                           ReportDefinitionFilter reportDefinitionFilter,
                                           IReportSettingsDialogFactory reportSettingsDialogFactory,
                                           TableDefinitionFilter tableDefinitionFilter,
                                           ActionDefinitionFilter actionDefinitionFilter,
                                           UndoRedoArea undoRedoArea, IProjectManager projectManager,
                                           ReadOnlyObservableCollection<IFrameworkItem> items,
                                           TableConfigurationFactory tableConfigurationFactory)
        {
            _clusterDefinitionFilter = clusterDefinitionFilter;
            _flowVisualizationDefinitionFilter = flowVisualizationDefinitionFilter;
            _reportDefinitionFilter = reportDefinitionFilter;
            _reportSettingsDialogFactory = reportSettingsDialogFactory;
            _tableDefinitionFilter = tableDefinitionFilter;
            _actionDefinitionFilter = actionDefinitionFilter;
            _undoRedoArea = undoRedoArea;
            _projectManager = projectManager;
            _items = items;
            _tableConfigurationFactory = tableConfigurationFactory;
            // Created empty here. It stays empty until Init or AddFrameworkItemMethodProvider
            // fills it, and until then GetProvider throws for every type.
            _activationItemMethodProviders = new Dictionary<ActivationType, IFrameworkItemMethodProvider>();
        }

        #region Public Methods

        /// <summary>
        /// Registers twelve activation types, each with a newly created provider. The check below
        /// rejects any call once the flag is set.
        /// </summary>
        public virtual void Init()
        {
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            AddFrameworkItemMethodProvider(ActivationType.AppliedAspect, new AppliedAspectItemMethodProvider());
            AddFrameworkItemMethodProvider(ActivationType.AspectTemplates, new AspectTemplatesItemMethodProvider());
            AddFrameworkItemMethodProvider(ActivationType.ClusterConfiguration, new ClusterConfigurationItemMethodProvider());
            AddFrameworkItemMethodProvider(ActivationType.ClusterDefinition, new ClusterDefinitionItemMethodProvider(_clusterDefinitionFilter));
            AddFrameworkItemMethodProvider(ActivationType.FlowVisualization, new FlowVisualizationItemMethodProvider(_flowVisualizationDefinitionFilter));
            AddFrameworkItemMethodProvider(ActivationType.ControlReport, new ControlReportItemMethodProvider(_reportDefinitionFilter));
            // The formatted-report provider gets its own ReportConfigurator. It is built from the
            // dialog factory, the undo/redo area, the project manager and the same report filter
            // that the control-report provider uses.
            AddFrameworkItemMethodProvider(ActivationType.FormattedReport, new FormattedReportItemMethodProvider(_reportDefinitionFilter, new ReportConfigurator(_reportSettingsDialogFactory, _undoRedoArea, _projectManager, _reportDefinitionFilter)));
            AddFrameworkItemMethodProvider(ActivationType.Groups, new GroupsItemMethodProvider());
            AddFrameworkItemMethodProvider(ActivationType.TableConfiguration, new TableConfigurationItemMethodProvider(_undoRedoArea, _projectManager, _items));
            // The table and editable-table definition providers receive the same filter, undo/redo
            // area, project manager, item collection and configuration factory. Clones they create
            // therefore go into the same project and are looked up in the same items.
            AddFrameworkItemMethodProvider(ActivationType.TableDefinition, new TableDefinitionItemMethodProvider(_tableDefinitionFilter, _undoRedoArea, _projectManager, _items, _tableConfigurationFactory));
            AddFrameworkItemMethodProvider(ActivationType.EditableTableDefinition, new EditableTableDefinitionItemMethodProvider(_tableDefinitionFilter, _undoRedoArea, _projectManager, _items, _tableConfigurationFactory));
            AddFrameworkItemMethodProvider(ActivationType.Action, new ActionItemMethodProvider(_actionDefinitionFilter));

            // Each AddFrameworkItemMethodProvider call above has already set the flag, so this
            // line only keeps it true.
            _isViewInitialized = true;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Registering a provider also marks the object initialized, so calling this before Init
        /// makes a later Init throw. Registering for a type that is already present replaces its
        /// provider.
        /// </summary>
        internal void AddFrameworkItemMethodProvider(ActivationType activationType, IFrameworkItemMethodProvider frameworkItemMethodProvider)
        {
            _activationItemMethodProviders[activationType] = frameworkItemMethodProvider;

            _isViewInitialized = true;
        }

        /// <summary>
        /// When no provider exists for the type, this throws ArgumentOutOfRangeException rather
        /// than the dictionary's KeyNotFoundException, with a message pointing at Init.
        /// </summary>
        internal IFrameworkItemMethodProvider GetProvider(ActivationType activationType) 
        {
            if (!_activationItemMethodProviders.ContainsKey(activationType))
            {
                throw new ArgumentOutOfRangeException("activationType", "Check whether FrameworkItemMethodProvider.Init() was called");
            }
            return _activationItemMethodProviders[activationType];
        }

        #endregion

        #region IFrameworkItemMethodProvider Implementation

        /// <summary>
        /// The item methods below follow the same pattern. A null item throws ArgumentNullException
        /// here, before the dictionary lookup, and the return value and out value come straight
        /// from the type's provider.
        /// </summary>
        public virtual bool TryGetWorkflowStep(IFrameworkItem item, out WorkflowStep workflowStep)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryGetWorkflowStep(item, out workflowStep);
        }

        public virtual bool TryGetModule(IFrameworkItem item, out ModuleBase pluginModule)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryGetModule(item, out pluginModule);
        }

        public virtual bool TryGetActivationAction(IFrameworkItem item, out Action action)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryGetActivationAction(item, out action);
        }

        public virtual bool TryGetSettingsActivationAction(IFrameworkItem item, out Action action)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryGetSettingsActivationAction(item, out action);
        }

        public virtual bool TryGetIconType(IFrameworkItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryGetIconType(item, out iconType);
        }

        public virtual bool IsVisible(IFrameworkItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).IsVisible(item);
        }

        /// <summary>
        /// Only the item is null-checked. clusterConfiguration goes to the provider unchanged, even
        /// if it is null.
        /// </summary>
        public virtual bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, IFrameworkItem item, out IFrameworkItem clone)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).TryCloneFrameworkItem(clusterConfiguration, item, out clone);
        }

        /// <summary>
        /// There is no item to check here. The provider is chosen from the given activation type,
        /// and both the type and the id are passed on to it.
        /// </summary>
        public virtual bool RemoveFrameworkItem(ActivationType activationType, Guid typeId)
        {
            return GetProvider(activationType).RemoveFrameworkItem(activationType, typeId);
        }

        public virtual bool IsOutputRelated(IFrameworkItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return GetProvider(item.ActivationType).IsOutputRelated(item);
        }

        #endregion
    }
}
