/*
 * Wraps a table configuration as a framework item, using its configuration id as type id and its
 * name as caption. Once Init subscribes to the configuration's PropertyChanged, each Name change
 * is forwarded as a Caption change to every handler registered through SubscribeToPropertyChanged.
 * Dispose detaches from the configuration. The handler list is kept, but its handlers receive
 * nothing more.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using ActivationType = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ActivationType;
using TableConfiguration = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.TableConfiguration;

namespace Gardavik.Elements.PluginHost
{
    public class TableConfigurationItem : IFrameworkItem, IDisposable
    {
        private bool _disposed;
        private bool _isViewInitialized;
        /// <summary>
        /// Handlers live in a plain list rather than an event. A handler added twice is invoked
        /// twice, and each unsubscribe removes one occurrence.
        /// </summary>
        private readonly Collection<EventHandler<PropertyChangedEventArgs>> _propertyChangedEventHandlers;

        public TableConfigurationItem(TableConfiguration configuration)
        {
            _propertyChangedEventHandlers = new Collection<EventHandler<PropertyChangedEventArgs>>();
            Configuration = configuration;
        }

        public virtual TableConfiguration Configuration { get; }
        public virtual ActivationType ActivationType => ActivationType.TableConfiguration;
        /// <summary>
        /// A null configuration gives Guid.Empty and a null caption instead of throwing.
        /// </summary>
        public virtual Guid TypeId => Configuration?.ConfigurationId ?? Guid.Empty;
        public virtual string Caption => Configuration?.Name;

        public virtual void Init()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The flag makes a second Init throw rather than subscribe to the configuration twice.
            _isViewInitialized = true;

            Configuration.PropertyChanged += ConfigurationOnPropertyChanged;
        }

        private void ConfigurationOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only Name changes are forwarded, and other configuration properties raise nothing.
            // Each handler receives this item as sender and Caption as the property name.
            if (propertyChangedEventArgs.PropertyName == nameof(TableConfiguration.Name))
            {
                foreach (var propertyChangedEventHandler in _propertyChangedEventHandlers)
                {
                    propertyChangedEventHandler.Invoke(this, new PropertyChangedEventArgs(nameof(Caption)));
                }
            }
        }

        public virtual void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            _propertyChangedEventHandlers.Add(eventHandler);
        }

        public virtual void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException(nameof(eventHandler));
            }

            _propertyChangedEventHandlers.Remove(eventHandler);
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
                // Detaches only when a configuration exists, and the flag makes further Dispose
                // calls do nothing.
                if (disposing && Configuration != null)
                {
                    Configuration.PropertyChanged -= ConfigurationOnPropertyChanged;
                }

                _disposed = true;
            }
        }
    }
}
