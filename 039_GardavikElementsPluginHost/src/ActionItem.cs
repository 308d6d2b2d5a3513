/*
 * Wraps a plugin action definition as a framework item of the Action activation type, taking its
 * id and caption straight from the definition each time they are read.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class ActionItem : IFrameworkItem
    {
        public ActionItem(Gardavik.Plugin.Framework.ActionDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual Gardavik.Plugin.Framework.ActionDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.Action;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// Nothing to set up and no change notification: the caption is never reported as changed,
        /// and handlers given to the subscription methods are neither stored nor called.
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
