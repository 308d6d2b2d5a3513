/*
 * Presents a formatted report definition as a framework item of the FormattedReport activation
 * type, with TypeId and Caption taken from the definition on each read.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.ComponentModel;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    public class FormattedReportItem : IFrameworkItem
    {
        public FormattedReportItem(FormattedReportDefinitionBase definition)
        {
            this.Definition = definition;
        }

        public virtual FormattedReportDefinitionBase Definition { get; }

        public virtual ActivationType ActivationType => ActivationType.FormattedReport;

        public virtual Guid TypeId => this.Definition.TypeId;

        public virtual string Caption => this.Definition.Caption;

        /// <summary>
        /// Init and the two subscription methods are empty, so this item needs no setup and never
        /// notifies handlers of a caption change.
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
