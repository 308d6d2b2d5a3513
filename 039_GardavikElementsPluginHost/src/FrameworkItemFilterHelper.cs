/*
 * Base for helpers that mirror an observable collection of definitions into a shared
 * FrameworkItemFilter. Init hands the collection to an observer, with this object as its handler.
 * From then on the handler methods turn additions into framework items through
 * CreateFrameworkItem, removals into ids through GetDefinitionId, and resets into Clear followed
 * by Add. Subclasses decide which item each definition becomes and which activation types Clear
 * removes, and Dispose releases the observer.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Gardavik.Elements.Common;

    internal abstract class FrameworkItemFilterHelper<TDefinition> : IDisposable, ICollectionObserverHandler<TDefinition>
    {
        /// <summary>
        /// Each subclass clears only its own activation types from this filter, so items of other
        /// types survive a reset.
        /// </summary>
        protected readonly FrameworkItemFilter FrameworkItemFilter;

        private bool _disposed;
        private bool _isInitialized;
        private readonly ObservableCollectionObserver<TDefinition> _definitionsObserver;

        /// <summary>
        /// May return null to skip a definition, because Add discards null results.
        /// </summary>
        protected internal abstract IFrameworkItem CreateFrameworkItem(TDefinition definition);

        protected internal abstract Guid GetDefinitionId(TDefinition definition);

        protected internal abstract void Clear();

        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "The disposable object is stored in a field and disposed when the TDefinitionItemFilterHelper instance is disposed.")]
        protected FrameworkItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : this(new ObservableCollectionObserver<TDefinition>(), frameworkItemFilter)
        {
        }

        protected internal FrameworkItemFilterHelper(ObservableCollectionObserver<TDefinition> definitionsObserver, FrameworkItemFilter frameworkItemFilter)
        {
            this._definitionsObserver = definitionsObserver;
            this.FrameworkItemFilter = frameworkItemFilter;
        }

        /// <summary>
        /// _isInitialized is set only after the observer accepts the collection, so if the
        /// observer's Init throws, this helper stays uninitialized.
        /// </summary>
        public virtual void Init(ReadOnlyObservableCollection<TDefinition> definitions)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            if (this._isInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }

            this._definitionsObserver.Init(definitions, this);
            this._isInitialized = true;
        }

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._definitionsObserver?.Dispose();
                }

                this._disposed = true;
            }
        }

        /// <summary>
        /// Treated as a reset, so the initial snapshot replaces any items of this helper's types
        /// already in the filter.
        /// </summary>
        public virtual void Init(IEnumerable<TDefinition> initialItems)
        {
            this.Reset(initialItems);
        }

        public virtual void Add(IEnumerable<TDefinition> newItems)
        {
            if (newItems == null)
            {
                throw new ArgumentNullException(nameof(newItems));
            }

            // Select is lazy, so the items are created when the filter enumerates the sequence,
            // not here, and null results never reach it.
            var items = newItems.Select(this.CreateFrameworkItem).Where(x => x != null);
            this.FrameworkItemFilter.Add(items);
        }

        public virtual void Remove(IEnumerable<TDefinition> oldItems)
        {
            if (oldItems == null)
            {
                throw new ArgumentNullException(nameof(oldItems));
            }

            // For example, removing two definitions passes their two ids; the framework items
            // themselves are not looked up here.
            var definitionIds = oldItems.Select(this.GetDefinitionId);

            this.FrameworkItemFilter.Remove(definitionIds);
        }

        /// <summary>
        /// Clear must come first: adding before it would have the new items removed together with
        /// the old ones of the same activation type.
        /// </summary>
        public virtual void Reset(IEnumerable<TDefinition> newItems)
        {
            this.Clear();

            this.Add(newItems);
        }
    }
}
