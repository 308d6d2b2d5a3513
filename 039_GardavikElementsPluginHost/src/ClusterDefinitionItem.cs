/*
 * Wraps a plugin cluster definition as a framework item of the ClusterDefinition activation type,
 * reading TypeId and Caption from the definition on each access.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    public class ClusterDefinitionItem : IFrameworkItem
    {
        public ClusterDefinitionItem(ClusterDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual ClusterDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.ClusterDefinition;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// Init and both subscription methods are empty: no setup is needed and no caption change
        /// is ever reported to handlers.
        /// </summary>
        public virtual void Init()
        {
        }

        public virtual void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
        }

        public virtual void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler)
        {
        }
    }
}
