/*
 * Declares per-item queries on framework items: Try methods yield a workflow step, module,
 * activation or settings action, icon type or clone into a cluster configuration, with the bool
 * reporting success; other members test visibility and output relation or remove an item by
 * activation type and type id.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IFrameworkItemMethodProvider
    {
        bool TryGetWorkflowStep(IFrameworkItem item, out WorkflowStep workflowStep);
        bool TryGetModule(IFrameworkItem item, out ModuleBase pluginModule);
        bool TryGetActivationAction(IFrameworkItem item, out Action action);
        bool TryGetSettingsActivationAction(IFrameworkItem item, out Action action);
        bool TryGetIconType(IFrameworkItem item, out Gardavik.ComponentModel.DataAnnotations.IconType iconType);
        bool IsVisible(IFrameworkItem item);
        bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, IFrameworkItem item, out IFrameworkItem clone);
        bool RemoveFrameworkItem(ActivationType activationType, Guid typeId);
        bool IsOutputRelated(IFrameworkItem item);
    }
}
