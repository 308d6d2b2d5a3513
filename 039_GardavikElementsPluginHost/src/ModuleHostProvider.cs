/*
 * Gives every active module the shared ModuleHost and registers it with the cross-module use
 * checker and the calculation host factory, keeping those registrations in step with the active
 * modules collection. Init initialises the host, registers the modules already present and then
 * listens for collection changes. Add registers the new items and Remove unregisters the old ones.
 * Reset unregisters everything tracked in _modulesWithHost before registering the collection's
 * current contents. IsUsed and UsedExposedDataTypes answer from the checker.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "False positive.")]
    public class ModuleHostProvider : IDisposable
    {
        private readonly ReadOnlyObservableCollection<ModuleBase> _activeModules;
        private readonly CalculationHostFactory _calculationHostFactory;
        private readonly CrossModuleUseChecker _crossModuleUseChecker;
        private readonly ModuleHost _moduleHost;
        /// <summary>
        /// Modules registered by AddHost. Reset needs this list because by then the collection no
        /// longer tells which modules were removed; List.Add lets a module appear twice if added
        /// twice.
        /// </summary>
        private readonly List<ModuleBase> _modulesWithHost;

        public ModuleHostProvider(ReadOnlyObservableCollection<ModuleBase> activeModules, ModuleHost moduleHost, CalculationHostFactory calculationHostFactory, CrossModuleUseChecker crossModuleUseChecker)
        {
            _activeModules = activeModules;
            _calculationHostFactory = calculationHostFactory;
            _crossModuleUseChecker = crossModuleUseChecker;
            _moduleHost = moduleHost;
            _modulesWithHost = new List<ModuleBase>();
        }

        internal ModuleHostProvider()
        {
        }

        public void Init()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            // The host is initialised before any module is given it, and the current modules are
            // registered before the subscription so later changes only cover new items.
            _moduleHost.Init();
            AddHosts(_activeModules);
            SubscribeToExternalEvents();
        }

        internal bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposes the shared host but leaves each module's Host and its registrations as they
            // are.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _moduleHost.Dispose();
                }

                IsDisposed = true;
            }
        }

        private void SubscribeToExternalEvents()
        {
            // The null check covers the internal constructor, which leaves every field unset.
            if (_activeModules != null)
            {
                ((INotifyCollectionChanged)_activeModules).CollectionChanged += ModulesOnCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_activeModules != null)
            {
                ((INotifyCollectionChanged)_activeModules).CollectionChanged -= ModulesOnCollectionChanged;
            }
        }

        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases", Justification = "Move and replace wont be handled.")]
        [SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault", Justification = "Move and replace wont be handled.")]
        private void ModulesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddHosts(e.NewItems.Cast<ModuleBase>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveHosts(e.OldItems.Cast<ModuleBase>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // ToArray copies the list because RemoveHost removes from _modulesWithHost
                    // while the loop runs, which would otherwise break List enumeration.
                    RemoveHosts(_modulesWithHost.ToArray());
                    AddHosts(_activeModules);
                    break;
                // Replace and Move change nothing, so a replaced module keeps its registration and
                // its replacement is not given a host.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void AddHosts(IEnumerable<ModuleBase> modules)
        {
            if (modules != null)
            {
                foreach (ModuleBase module in modules)
                {
                    AddHost(module);
                }             
            }
        }

        private void AddHost(ModuleBase module)
        {
            // No duplicate check: adding a module already hosted registers it again with the
            // checker and the factory.
            module.Host = _moduleHost;
            _modulesWithHost.Add(module);
            _crossModuleUseChecker.AddDefinitions(module);
            _calculationHostFactory.AddCalculationHost(module);
        }

        private void RemoveHosts(IEnumerable<ModuleBase> modules)
        {
            if (modules != null)
            {
                foreach (ModuleBase module in modules)
                {
                    RemoveHost(module);
                }             
            }
        }

        private void RemoveHost(ModuleBase module)
        {
            // List.Remove drops only the first occurrence; module.Host is not cleared.
            _modulesWithHost.Remove(module);
            _crossModuleUseChecker.RemoveDefinitions(module);
            _calculationHostFactory.RemoveCalculationHost(module);
        }

        public virtual ModuleHost ModuleHost => _moduleHost;

        internal List<ModuleBase> ModulesWithHost => _modulesWithHost;

        public virtual bool IsUsed(ExposedDataType exposedDataType)
        {
            // Delegates to the checker, which received each registered module's definitions
            // through AddDefinitions.
            return _crossModuleUseChecker.IsUsed(exposedDataType);
        }

        public virtual ExposedDataType UsedExposedDataTypes => _crossModuleUseChecker.UsedExposedDataTypes;
    }
}
