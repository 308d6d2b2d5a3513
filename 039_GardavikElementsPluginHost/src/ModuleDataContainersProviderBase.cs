/*
 * Mirrors a changing source collection of wrapped data containers as an observable collection of
 * exposed containers, which subclasses create. SetCurrentDataContainers swaps the source, moves
 * the CollectionChanged subscription to the new collection and rebuilds the exposed list. After
 * that, Add, Remove and Reset notifications keep the two in step. While a wrapped container is
 * shown, its ModuleDataContainer property points to its exposed counterpart, which is how removal
 * finds what to drop; GetWrappedDataContainer maps in the opposite direction. Dispose detaches
 * from the current source.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Host;
using Gardavik.Plugin.HostModules;
using Gardavik.Elements.PluginHost.Properties;
using DataContainerBase = Gardavik.Plugin.Framework.DataContainerBase;

namespace Gardavik.Elements.PluginHost
{
    internal abstract class ModuleDataContainersProviderBase<TWrappedDataContainer, TExposedDataContainer> : IDisposable
        where TWrappedDataContainer : class, IDataContainer
        where TExposedDataContainer : DataContainerBase
    {
        /// <summary>
        /// Passed into every facade built by CreateDataContainerFacade.
        /// </summary>
        private readonly DataDefinitionFilter _dataDefinitionFilter;
        private bool _disposed;
        private IAssociationCollection<TWrappedDataContainer> _wrappedDataContainers;
        private readonly ObservableCollection<TExposedDataContainer> _exposedDataContainers;
        private ReadOnlyObservableCollection<TExposedDataContainer> _readOnlyExposedDataContainers;

        protected ModuleDataContainersProviderBase(DataDefinitionFilter dataDefinitionFilter)
        {
            _dataDefinitionFilter = dataDefinitionFilter;
            _exposedDataContainers = new ObservableCollection<TExposedDataContainer>();
            // The read-only wrapper reflects the private list, so consumers see changes but cannot
            // edit it.
            _readOnlyExposedDataContainers = new ReadOnlyObservableCollection<TExposedDataContainer>(_exposedDataContainers);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Compares references, so passing the same instance again does nothing even if its
        /// contents changed. Passing null detaches from the source and empties the exposed list.
        /// </summary>
        public virtual void SetCurrentDataContainers(IAssociationCollection<TWrappedDataContainer> wrappedDataContainers)
        {
            if (!ReferenceEquals(_wrappedDataContainers, wrappedDataContainers))
            {
                Action wrappedDataContainersChange = () => _wrappedDataContainers = wrappedDataContainers;

                // Wraps the plain assignment so the handler is removed from the old collection
                // before the swap and added to the new one after it.
                wrappedDataContainersChange = EncapsulateInCustomEventSubscription(wrappedDataContainersChange);
                wrappedDataContainersChange();

                // Runs after the swap but reads the exposed items, not the old source, so the
                // previous containers still have their back-references cleared.
                RemoveAllExposedDataContainers();
                if (_wrappedDataContainers != null)
                {
                    AddExposedDataContainers(_wrappedDataContainers);
                }
            }
        }

        private Action EncapsulateInCustomEventSubscription(Action wrappedDataContainersChange)
        {
            return delegate
            {
                if (_wrappedDataContainers != null)
                {
                    _wrappedDataContainers.CollectionChanged -= WrappedDataContainersOnCollectionChanged;
                }

                wrappedDataContainersChange();

                if (_wrappedDataContainers != null)
                {
                    _wrappedDataContainers.CollectionChanged += WrappedDataContainersOnCollectionChanged;
                }
            };
        }

        private void WrappedDataContainersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add appends at the end whatever the index, so the exposed order is not tied to the
            // source order and Move is ignored. Replace falls through to default and throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddExposedDataContainers(e.NewItems.Cast<TWrappedDataContainer>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveExposedDataContainers(e.OldItems.Cast<TWrappedDataContainer>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetExposedDataContainers();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void AddExposedDataContainers(IEnumerable<TWrappedDataContainer> wrappedDataContainers)
        {
            foreach (TWrappedDataContainer wrappedDataContainer in wrappedDataContainers)
            {
                TExposedDataContainer exposedDataContainer = CreateExposedDataContainer(wrappedDataContainer);
                // The cast requires every exposed type to implement IModuleDataContainer as well;
                // otherwise it throws InvalidCastException.
                wrappedDataContainer.ModuleDataContainer = (IModuleDataContainer)exposedDataContainer;
                _exposedDataContainers.Add(exposedDataContainer);
            }
        }

        protected DataContainerFacade CreateDataContainerFacade(IDataContainer dataContainer)
        {
            return new DataContainerFacade(dataContainer, _dataDefinitionFilter);
        }

        private void RemoveExposedDataContainers(IEnumerable<TWrappedDataContainer> wrappedDataContainers)
        {
            // ToArray takes a snapshot first because callers pass lazy queries over
            // _exposedDataContainers, which this loop modifies. Enumerating them directly would
            // fail with a collection-modified exception.
            foreach (TWrappedDataContainer wrappedDataContainer in wrappedDataContainers.ToArray())
            {
                TExposedDataContainer exposedDataContainer = (TExposedDataContainer)wrappedDataContainer.ModuleDataContainer;
                _exposedDataContainers.Remove(exposedDataContainer);
                wrappedDataContainer.ModuleDataContainer = null;
            }
        }

        /// <summary>
        /// Compares rather than clearing and rebuilding, so containers present before and after
        /// keep their exposed objects. For example, with A, B and C exposed and the source now B,
        /// C, D, only A is removed and D added. Except yields distinct items, so a container listed
        /// twice in the source is exposed once.
        /// </summary>
        private void ResetExposedDataContainers()
        {
            TWrappedDataContainer[] wrappedDataContainersToRemove = _exposedDataContainers.Select(GetWrappedDataContainer).Except(_wrappedDataContainers).ToArray();
            RemoveExposedDataContainers(wrappedDataContainersToRemove);

            IEnumerable<TWrappedDataContainer> remainingWrappedDataContainers = _exposedDataContainers.Select(GetWrappedDataContainer);
            // ToArray evaluates the lazy remaining set before AddExposedDataContainers changes the
            // exposed list.
            TWrappedDataContainer[] wrappedDataContainersToAdd = _wrappedDataContainers.Except(remainingWrappedDataContainers).ToArray();
            AddExposedDataContainers(wrappedDataContainersToAdd);
        }

        private void RemoveAllExposedDataContainers()
        {
            IEnumerable<TWrappedDataContainer> wrappedDataContainersToRemove = _exposedDataContainers.Select(GetWrappedDataContainer);
            RemoveExposedDataContainers(wrappedDataContainersToRemove);
        }

        public virtual ReadOnlyObservableCollection<TExposedDataContainer> ExposedDataContainers
        {
            get => _readOnlyExposedDataContainers;
            // A value assigned through this setter replaces the wrapper and need not reflect
            // _exposedDataContainers.
            internal set => _readOnlyExposedDataContainers = value;
        }

        /// <summary>
        /// The base class stores the result and sets the back-reference on the wrapped container.
        /// </summary>
        protected internal abstract TExposedDataContainer CreateExposedDataContainer(TWrappedDataContainer wrappedDataContainer);

        /// <summary>
        /// Must reverse CreateExposedDataContainer, because removal, reset and source switching
        /// recover the source items through it.
        /// </summary>
        public abstract TWrappedDataContainer GetWrappedDataContainer(TExposedDataContainer exposedDataContainer);

        private void UnsubscribeFromExternalEvents()
        {
            if (_wrappedDataContainers != null)
            {
                _wrappedDataContainers.CollectionChanged -= WrappedDataContainersOnCollectionChanged;
            }
        }
    }
}
