using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Provides a handler for constructions.
    /// </summary>
    /// <seealso cref="IDisposable" />
    /// <seealso cref="ICollectionObserverHandler{T}" />
    internal class ConstructionsObserverHandler : IDisposable, ICollectionObserverHandler<Construction>
    {
        /// <summary>
        /// The observered constructions.
        /// </summary>
        private readonly List<Construction> _constructions;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstructionsObserverHandler" /> class.
        /// </summary>
        public ConstructionsObserverHandler()
        {
            // Holds only constructions that have a layered form, since Add and Remove skip the
            // rest; their layers are mirrored into ConstructionLayers.
            this._constructions = new List<Construction>();
            this.ConstructionLayers = new AssociationCollection<ConstructionLayer>();
        }

        /// <summary>
        /// Initializes this instance by the specified items.
        /// </summary>
        /// <param name="initialItems">The initial items.</param>
        public virtual void Init(IEnumerable<Construction> initialItems)
        {
            // Init adds layers of the initial items, unlike Reset, which only rewires event
            // handlers.
            this.Add(initialItems);
        }

        /// <summary>
        /// Adds the specified new items.
        /// </summary>
        /// <param name="newItems">The new items.</param>
        /// <exception cref="ArgumentNullException">newItems is null.</exception>
        public virtual void Add(IEnumerable<Construction> newItems)
        {
            if (newItems == null)
            {
                throw new ArgumentNullException("newItems");
            }

            foreach (var construction in newItems)
            {
                this.Add(construction, true);
            }
        }

        /// <summary>
        /// Adds the specified construction.
        /// </summary>
        /// <param name="construction">The construction.</param>
        /// <param name="addLayers">if set to <c>true</c> [add layers].</param>
        private void Add(Construction construction, bool addLayers)
        {
            LayeredConstruction layeredConstruction;
            // Constructions without layers are ignored entirely: not tracked and not subscribed
            // to.
            if (construction.TryGetLayeredConstruction(out layeredConstruction))
            {
                // Tracked before subscribing so that Dispose and Reset can later find and
                // unsubscribe every construction that was subscribed.
                this._constructions.Add(construction);

                var constructionLayers = layeredConstruction.Layers;
                ((INotifyCollectionChanged)constructionLayers).CollectionChanged += this.LayersOnCollectionChanged;

                // Reset passes false here, so its added constructions get subscriptions but their
                // current layers are not copied into ConstructionLayers.
                if (addLayers)
                {
                    this.AddLayers(constructionLayers);
                }
            }
        }

        /// <summary>
        /// Adds the layers.
        /// </summary>
        /// <param name="layers">The layers.</param>
        private void AddLayers(IEnumerable<ConstructionLayer> layers)
        {
            // Snapshots the layers before iterating, so a change raised while adding does not
            // break enumeration of the source collection.
            foreach (var constructionLayer in layers as ConstructionLayer[] ?? layers.ToArray())
            {
                this.ConstructionLayers.Add(constructionLayer);
            }
        }

        /// <summary>
        /// Removes the specified old items.
        /// </summary>
        /// <param name="oldItems">The old items.</param>
        /// <exception cref="ArgumentNullException">oldItems is null.</exception>
        public virtual void Remove(IEnumerable<Construction> oldItems)
        {
            if (oldItems == null)
            {
                throw new ArgumentNullException("oldItems");
            }

            foreach (var construction in oldItems)
            {
                this.Remove(construction, true);
            }
        }

        /// <summary>
        /// Removes the specified construction.
        /// </summary>
        /// <param name="construction">The construction.</param>
        /// <param name="removeLayers">if set to <c>true</c> [remove layers].</param>
        private void Remove(Construction construction, bool removeLayers)
        {
            LayeredConstruction layeredConstruction;
            // Must mirror Add exactly; unsubscribing a construction that was never subscribed has
            // no effect, but a missed unsubscribe keeps this handler alive through the layers
            // collection.
            if (construction.TryGetLayeredConstruction(out layeredConstruction))
            {
                this._constructions.Remove(construction);

                var constructionLayers = layeredConstruction.Layers;
                ((INotifyCollectionChanged)constructionLayers).CollectionChanged -= this.LayersOnCollectionChanged;

                // Dispose and Reset pass false, leaving the layers in ConstructionLayers while
                // only detaching the event handler.
                if (removeLayers)
                {
                    this.RemoveLayers(constructionLayers);
                }
            }
        }

        /// <summary>
        /// Removes the layers.
        /// </summary>
        /// <param name="layers">The layers.</param>
        private void RemoveLayers(IEnumerable<ConstructionLayer> layers)
        {
            foreach (var constructionLayer in layers as ConstructionLayer[] ?? layers.ToArray())
            {
                this.ConstructionLayers.Remove(constructionLayer);
            }
        }

        /// <summary>
        /// Resets this observer to the state defined by the passed initial items.
        /// </summary>
        /// <param name="newItems">The initial items to reset to.</param>
        public virtual void Reset(IEnumerable<Construction> newItems)
        {
            // Throws on null because newItems is enumerated without a check; the copy lets matched
            // items be struck off.
            var newItemsList = newItems.ToList();
            // Iterates a copy because Remove changes the tracked list.
            foreach (var observedConstruction in this._constructions.ToArray())
            {
                // Constructions present before and after are left as they are, so they are neither
                // unsubscribed nor subscribed twice.
                if (newItemsList.Contains(observedConstruction))
                {
                    newItemsList.Remove(observedConstruction);
                }
                else
                {
                    this.Remove(observedConstruction, false);
                }
            }

            foreach (var construction in newItemsList)
            {
                this.Add(construction, false);
            }
        }

        /// <summary>
        /// Gets the construction layers.
        /// </summary>
        /// <value>
        /// The construction layers.
        /// </value>
        public virtual IAssociationCollection<ConstructionLayer> ConstructionLayers
        {
            get;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only unsubscribes; ConstructionLayers keeps its contents after disposal.
                foreach (var observedConstruction in this._constructions.ToArray())
                {
                    this.Remove(observedConstruction, false);
                }
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handles changes of a layers collection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        /// <exception cref="InvalidOperationException">The collection change action is not handled.</exception>
        private void LayersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Replace is not handled and throws; Reset is ignored, so layers cleared by a reset
            // stay in ConstructionLayers.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.AddLayers(e.NewItems.Cast<ConstructionLayer>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.RemoveLayers(e.OldItems.Cast<ConstructionLayer>());
                    break;
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }
    }
}
