/*
 * Adapts the non-generic IFrameworkItemMethodProvider interface to one item type. Each interface
 * method casts the IFrameworkItem to TItem and forwards it to the matching abstract overload that
 * a subclass implements. An item of another type makes the cast throw InvalidCastException, so
 * only TItem items may be routed to a given provider. RemoveFrameworkItem is the exception: it
 * takes no item, drops the activation type and forwards only the type id.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal abstract class FrameworkItemMethodProviderBase<TItem> : IFrameworkItemMethodProvider
        where TItem : IFrameworkItem
    {
        /// <summary>
        /// The abstract overloads follow the TryGet pattern: they return false when the item offers
        /// no such value.
        /// </summary>
        public abstract bool TryGetWorkflowStep(TItem item, out WorkflowStep workflowStep);

        public abstract bool TryGetModule(TItem item, out ModuleBase module);

        public abstract bool TryGetActivationAction(TItem item, out Action action);

        public abstract bool TryGetSettingsActivationAction(TItem item, out Action action);

        public abstract bool TryGetIconType(TItem item, out IconType iconType);

        public abstract bool IsVisible(TItem item);

        public abstract bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, TItem item, out IFrameworkItem? clone);

        public abstract bool RemoveFrameworkItem(Guid typeId);

        public abstract bool IsOutputRelated(TItem item);

        public virtual bool TryGetWorkflowStep(IFrameworkItem item, out WorkflowStep workflowStep)
        {
            return TryGetWorkflowStep((TItem)item, out workflowStep);
        }

        public virtual bool TryGetModule(IFrameworkItem item, out ModuleBase? pluginModule)
        {
            return TryGetModule((TItem)item, out pluginModule);
        }

        public virtual bool TryGetActivationAction(IFrameworkItem item, out Action action)
        {
            return TryGetActivationAction((TItem)item, out action);
        }

        /// <summary>
        /// Unlike the other forwarding members this one is not virtual, so subclasses cannot
        /// replace the non-generic form.
        /// </summary>
        public bool TryGetSettingsActivationAction(IFrameworkItem item, out Action action)
        {
            return TryGetSettingsActivationAction((TItem)item, out action);
        }

        public virtual bool TryGetIconType(IFrameworkItem item, out IconType iconType)
        {
            return TryGetIconType((TItem)item, out iconType);
        }

        public virtual bool IsVisible(IFrameworkItem item)
        {
            return IsVisible((TItem)item);
        }

        public virtual bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, IFrameworkItem item, out IFrameworkItem? clone)
        {
            return TryCloneFrameworkItem(clusterConfiguration, (TItem)item, out clone);
        }

        /// <summary>
        /// The activation type is ignored, and only the type id reaches the subclass.
        /// </summary>
        public virtual bool RemoveFrameworkItem(ActivationType activationType, Guid typeId)
        {
            return RemoveFrameworkItem(typeId);
        }

        public virtual bool IsOutputRelated(IFrameworkItem item)
        {
            return IsOutputRelated((TItem)item);
        }
    }
}
