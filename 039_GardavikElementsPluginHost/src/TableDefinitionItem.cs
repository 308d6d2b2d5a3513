/*
 * Wraps a plugin table definition as a framework item of the TableDefinition activation type,
 * reading TypeId and Caption from the definition on every access.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class TableDefinitionItem : IFrameworkItem
    {
        public TableDefinitionItem(Gardavik.Plugin.Framework.TableDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual Gardavik.Plugin.Framework.TableDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.TableDefinition;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// No setup and no change notification: handlers given to the subscription methods are
        /// ignored, so the caption is never reported as changed.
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
