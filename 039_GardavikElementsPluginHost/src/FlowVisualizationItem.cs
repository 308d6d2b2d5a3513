/*
 * Wraps a flow visualization definition as a framework item of the FlowVisualization activation
 * type; TypeId and Caption are read from the definition each time they are requested.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class FlowVisualizationItem : IFrameworkItem
    {
        public FlowVisualizationItem(Gardavik.Plugin.Framework.FlowVisualizationDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual Gardavik.Plugin.Framework.FlowVisualizationDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.FlowVisualization;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// Nothing to prepare here, and since the subscription methods below keep no handlers, no
        /// caption change is ever raised.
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
