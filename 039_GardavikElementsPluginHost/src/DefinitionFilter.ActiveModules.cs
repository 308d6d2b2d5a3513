using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    ///     Collects definitions from activated modules. Can be used to query definitions without having to go through all active modules.
    /// </summary>
    /// <typeparam name="TDefinition">The base type of definition, which we are interested at.</typeparam>
    public abstract class DefinitionFilter<TDefinition> : IDisposable
    {
        private readonly ReadOnlyObservableCollection<ModuleBase> _activeModules;
        private readonly ObservableCollection<TDefinition> _definitions;
        private readonly ReadOnlyObservableCollection<TDefinition> _readOnlyDefinitions;
        private bool _disposed;

        protected internal abstract ICollection<TDefinition> GetModuleDefinitions(ModuleBase activeModule);

        // TDefinition is being held in both classes, but because ObservableCollection does not provide any adequate query
        // api, we need a second structure to conveniently access the information we need.
        private readonly Dictionary<TDefinition, Collection<Guid>> _definitionIdsWithModuleIds = new Dictionary<TDefinition, Collection<Guid>>();

        protected DefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
        {
            _activeModules = activeModules;
            _definitions = new ObservableCollection<TDefinition>();
            _readOnlyDefinitions = new ReadOnlyObservableCollection<TDefinition>(_definitions);
        }

        /// <summary>
        /// Every module is validated before the handler is attached, so a validation failure leaves
        /// no subscription behind. Calling Init twice would subscribe and register a second time.
        /// </summary>
        public void Init()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            Validate();
            ((INotifyCollectionChanged)_activeModules).CollectionChanged += ModulesOnCollectionChanged;
            RegisterDefinitions(_activeModules);
        }

        private void Validate()
        {
            foreach (var activeModule in _activeModules)
            {
                activeModule.Validate();
            }
        }

        private void RegisterDefinitions(IEnumerable<ModuleBase> activeModules)
        {
            foreach (var activeModule in activeModules)
            {
                RegisterDefinitions(activeModule);
            }
        }

        private void RegisterDefinitions(ModuleBase activeModule)
        {
            // GetModuleDefinitions() may have been overridden by derived class
            foreach (var curDefinition in GetModuleDefinitions(activeModule))
            {
                Collection<Guid> moduleDefinitionIds;

                // A definition already offered by another module only records the new module id,
                // so Definitions never shows it twice.
                if (_definitionIdsWithModuleIds.TryGetValue(curDefinition, out moduleDefinitionIds))
                {
                    moduleDefinitionIds.Add(activeModule.TypeId);
                }
                else
                {
                    _definitions.Add(curDefinition);
                    _definitionIdsWithModuleIds[curDefinition] = new Collection<Guid> { activeModule.TypeId };
                }
            }
        }

        private void UnregisterDefinitions(IEnumerable<ModuleBase> modules)
        {
            foreach (var activeModule in modules)
            {
                UnregisterDefinitions(activeModule);
            }
        }

        /// <summary>
        /// The definitions returned here must be the same ones given at registration; the
        /// dictionary indexer throws on an unknown definition.
        /// </summary>
        private void UnregisterDefinitions(ModuleBase module)
        {
            // GetModuleDefinitions() may have been overridden by derived class
            foreach (var curDefinition in GetModuleDefinitions(module))
            {
                var moduleIds = _definitionIdsWithModuleIds[curDefinition];
                moduleIds.Remove(module.TypeId);

                // Removal happens only after no offering module remains.
                if (!moduleIds.Any())
                {
                    _definitions.Remove(curDefinition);
                    _definitionIdsWithModuleIds.Remove(curDefinition);
                }
            }
        }

        private void ModulesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    RegisterDefinitions(e.NewItems.Cast<ModuleBase>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    UnregisterDefinitions(e.OldItems.Cast<ModuleBase>());
                    break;
                // A reset carries no old items, so all state is rebuilt from the current active
                // modules.
                case NotifyCollectionChangedAction.Reset:
                    _definitionIdsWithModuleIds.Clear();
                    _definitions.Clear();

                    RegisterDefinitions(_activeModules);
                    break;
                // Order does not matter for membership.
                case NotifyCollectionChangedAction.Move:
                    // no need to handle move
                    break;
                default:
                    var msg = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action);
                    throw new InvalidOperationException(msg);
            }
        }

        /// <summary>
        ///     All definitions collected from active modules. This is a readonly data structure.
        /// 
        ///     The observable collection class is only needed to provide notifications. This functionality is not publicly available.
        /// </summary>
        public virtual ReadOnlyObservableCollection<TDefinition> Definitions
        {
            get { return _readOnlyDefinitions; }
        }

        public void Dispose() // Not virtual, see http://msdn.microsoft.com/en-us/library/ms244737.aspx
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only detaches from the module collection; the collected definitions stay as they are. A
        /// second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _activeModules != null)
                {
                    ((INotifyCollectionChanged)_activeModules).CollectionChanged -= ModulesOnCollectionChanged;
                }

                _disposed = true;
            }
        }
    }
}
