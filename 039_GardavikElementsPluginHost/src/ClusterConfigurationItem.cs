/*
 * Presents a cluster configuration as a framework item whose id is the configuration's
 * ConfigurationId and whose caption is its Name. Handlers registered through
 * SubscribeToPropertyChanged are kept in a local list. Once Init has hooked the configuration's
 * PropertyChanged event, a Name change is forwarded to each of them as a Caption change. Init may
 * run only once and not after Dispose, and Dispose unhooks the configuration event again.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class ClusterConfigurationItem : IFrameworkItem, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// A plain list, so the same handler can be added twice and is then called twice; each
        /// Remove call takes out one occurrence.
        /// </summary>
        private readonly Collection<EventHandler<PropertyChangedEventArgs>> _propertyChangedEventHandlers;
        private bool _isViewInitialized;

        public ClusterConfigurationItem(ClusterConfiguration configuration)
        {
            this._propertyChangedEventHandlers = new Collection<EventHandler<PropertyChangedEventArgs>>();
            this.Configuration = configuration;
        }

        public virtual ClusterConfiguration Configuration { get; }

        public ActivationType ActivationType
        {
            get
            {
                return ActivationType.ClusterConfiguration;
            }
        }

        public Guid TypeId
        {
            get
            {
                return this.Configuration.ConfigurationId;
            }
        }

        public string Caption
        {
            get
            {
                return this.Configuration.Name;
            }
        }

        /// <summary>
        /// Until this runs, Name changes are not forwarded, even to handlers that are already
        /// subscribed.
        /// </summary>
        public void Init()
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            if (this._isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            this._isViewInitialized = true;
            this.Configuration.PropertyChanged += this.ConfigurationOnPropertyChanged;
        }

        /// <summary>
        /// Other property names are ignored. For example, renaming the configuration makes every
        /// registered handler receive this item as sender and an argument whose PropertyName is
        /// "Caption".
        /// </summary>
        private void ConfigurationOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(ClusterConfiguration.Name))
            {
                foreach (var handler in this._propertyChangedEventHandlers)
                {
                    handler.Invoke(this, new PropertyChangedEventArgs(nameof(this.Caption)));
                }
            }
        }

        public void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            this._propertyChangedEventHandlers.Add(eventHandler);
        }

        public void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            this._propertyChangedEventHandlers.Remove(eventHandler);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls harmless; the event is unhooked only on the
        /// disposing path and only when a configuration is present.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && this.Configuration != null)
                {
                    this.Configuration.PropertyChanged -= this.ConfigurationOnPropertyChanged;
                }

                this._disposed = true;
            }
        }
    }
}
