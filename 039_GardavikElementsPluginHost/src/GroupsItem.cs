/*
 * Wraps a plugin group definition as a framework item of the Groups activation type, rejecting a
 * null definition at construction so that TypeId and Caption can always read from it.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class GroupsItem : IFrameworkItem
    {
        public GroupsItem(Gardavik.Plugin.Framework.GroupDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            this.Definition = definition;
        }

        public virtual Gardavik.Plugin.Framework.GroupDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.Groups;

        /// <summary>
        /// GroupsPayload compares an active group's DefinitionId with this value.
        /// </summary>
        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// Init and the subscription methods are empty, so the caption is never reported as
        /// changed.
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
