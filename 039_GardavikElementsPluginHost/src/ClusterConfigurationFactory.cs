/*
 * Converts a plugin framework cluster definition into a project-model ClusterConfiguration inside
 * an undo step opened with StartInvisible. The definition's type id and caption are copied, and
 * its item tree is rebuilt recursively. CreateClusterItem sends content leaves and layers to their
 * builders, and layers recurse over their children. Each content leaf is matched by type id to an
 * item in the shared FrameworkItemFilter. Commit is called only after the whole tree is built.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.Properties;
using ClusterItemBase = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterItemBase;
using ClusterLayer = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterLayer;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Factory class for <see cref="ClusterConfiguration"/>.
  /// </summary>
  public class ClusterConfigurationFactory
  {
    /// <summary>
    /// Opens and commits the undo step around each creation.
    /// </summary>
    private readonly UndoRedoArea _undoRedoArea;
    /// <summary>
    /// Its Items are searched to resolve each content leaf's definition, so they must already be
    /// loaded before a cluster is created.
    /// </summary>
    private readonly FrameworkItemFilter _frameworkItemFilter;

    public ClusterConfigurationFactory(UndoRedoArea undoRedoArea, FrameworkItemFilter frameworkItemFilter)
    {
      _undoRedoArea = undoRedoArea;
      _frameworkItemFilter = frameworkItemFilter;
    }

    /// <summary>
    /// Creates cluster configuration instance.
    /// </summary>
    /// <param name="definition">Cluster definition based on which a new cluster configuration will be created.</param>
    /// <returns>New instance of cluster configuration.</returns>
    public virtual ClusterConfiguration CreateClusterConfiguration(ClusterDefinitionBase definition)
    {
      if (definition == null)
      {
        throw new ArgumentNullException("definition");
      }

      // The using block disposes the undo scope on every path, including when tree building throws
      // before Commit.
      using (_undoRedoArea.StartInvisible(Resources.CreateClusterConfiguration))
      {
        var clusterConfiguration = new ClusterConfiguration()
        {
          ConfigurationId = definition.TypeId,
          Name = definition.Caption,
          ClusterItem = GetClusterTree(definition)
        };
        _undoRedoArea.Commit();

        return clusterConfiguration;
      }
    }

    private ClusterItemBase GetClusterTree(ClusterDefinitionBase definition)
    {
      return definition != null ? CreateClusterItem(definition.ClusterItem) : null;
    }

    private ClusterItemBase CreateClusterItem(Gardavik.Plugin.Framework.ClusterItemBase clusterItem)
    {
      ClusterItemBase result;
      // A content item is checked before a layer, so an object matching both casts is treated as
      // content.
      var content = clusterItem as Gardavik.Plugin.Framework.ClusterContent;
      var layer = clusterItem as Gardavik.Plugin.Framework.ClusterLayer;
      if (content != null)
      {
        result = CreateClusterContent(content);
      }
      else if (layer != null)
      {
        result = CreateClusterLayer(layer);
      }
      else
      {
        // Any other cluster item subclass cannot be mapped and stops the whole creation.
        throw new InvalidOperationException("Unknown cluster item type");
      }

      return result;
    }

    private Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterContent CreateClusterContent(
      Gardavik.Plugin.Framework.ClusterContent clusterContent)
    {
      IFrameworkItem frameworkItem = GetFrameworkItem(clusterContent.Definition);
      // Only the relative weight comes from the plugin item; type id, activation type and caption
      // come from the matched framework item.
      return new Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterContent(clusterContent.RelativeWeight, frameworkItem.TypeId, frameworkItem.ActivationType, frameworkItem.Caption);
    }

    private ClusterLayer CreateClusterLayer(Gardavik.Plugin.Framework.ClusterLayer clusterLayer)
    {
      // The layer's ordering is converted to the project-model ordering type.
      var result = new ClusterLayer(clusterLayer.RelativeWeight, clusterLayer.Ordering.ToClusterLayerOrdering());

      // Children keep their source order, and nested layers recurse to any depth.
      foreach (Gardavik.Plugin.Framework.ClusterItemBase item in clusterLayer.Items)
      {
        result.Items.Add(CreateClusterItem(item));
      }

      return result;
    }

    private IFrameworkItem GetFrameworkItem(DefinitionBase definition)
    {
      // A definition with no item makes the whole factory call throw, so the undo step is not
      // committed.
      IFrameworkItem result = _frameworkItemFilter.Items.FirstOrDefault(x => x.TypeId == definition.TypeId);
      if (result == null)
      {
        throw new ArgumentOutOfRangeException("definition");
      }

      return result;
    }
  }
}
