/*
 * Declares a view that is handed a cluster configuration and raises Finished with a boolean
 * result.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IClusterConfiguratorView : IView
    {
        void SetClusterConfiguration(ClusterConfiguration clusterConfiguration);
        event EventHandler<BoolEventArgs> Finished;
    }
}
