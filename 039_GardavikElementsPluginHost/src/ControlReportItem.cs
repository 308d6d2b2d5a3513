/*
 * Wraps a control report definition as a framework item of the ControlReport activation type,
 * forwarding TypeId and Caption to the definition on every read.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class ControlReportItem : IFrameworkItem
    {
        public ControlReportItem(Gardavik.Plugin.Framework.ControlReportDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual Gardavik.Plugin.Framework.ControlReportDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.ControlReport;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// No initialisation or change notification: Init and both subscription methods do nothing,
        /// so handlers passed in are neither stored nor called.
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
