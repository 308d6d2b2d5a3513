/*
 * Walks a report cluster definition tree depth-first and calls an action for each node together
 * with its parent cluster. Each cluster is passed to the action before its children. Children are
 * visited in the order produced by ReportDefinitionSort, using the supplied position function, and
 * child clusters are descended into recursively.
 */
using System;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ReportTreeProcessor
    {
        private readonly ReportDefinitionSort _reportDefinitionSort;

        public ReportTreeProcessor(ReportDefinitionSort reportDefinitionSort)
        {
            _reportDefinitionSort = reportDefinitionSort;
        }

        public virtual void ProcessDefinitionTree(ClusterDefinitionBase clusterDefinition, Func<DefinitionBase, decimal?> getPositionNumberFunc, [NotNull] Action<DefinitionBase, ClusterDefinitionBase> action)
        {
            // The root is visited with a null parent.
            ProcessDefinitionTree(clusterDefinition, null, getPositionNumberFunc, action);
        }

        public virtual void ProcessDefinitionTree(ClusterDefinitionBase clusterDefinition, Func<DefinitionBase, decimal?> getPositionNumberFunc, [NotNull] Action<DefinitionBase> action)
        {
            ProcessDefinitionTree(clusterDefinition, null, getPositionNumberFunc, (definition, _) => action(definition));
        }

        internal virtual void ProcessDefinitionTree(ClusterDefinitionBase clusterDefinition, ClusterDefinitionBase parentClusterDefinition, Func<DefinitionBase, decimal?> getPositionNumberFunc, [NotNull] Action<DefinitionBase, ClusterDefinitionBase> action)
        {
            // The action is checked before the cluster, so a null action throws even when the tree
            // is empty. A null cluster does nothing.
            if (action == null) throw new ArgumentNullException(nameof(action));

            if (clusterDefinition == null)
            {
                return;
            }

            action(clusterDefinition, parentClusterDefinition);

            var clusterChildren = clusterDefinition.GetDefinitions();
            // For example, a position function that always returns null keeps the children in
            // GetDefinitions order.
            var sortedChildren = _reportDefinitionSort.GetOrderedDefinitions(clusterChildren, getPositionNumberFunc);

            foreach (var definition in sortedChildren)
            {
                // A child cluster is handed to the action by the recursive call with this cluster
                // as its parent, so it is not visited twice.
                if (definition is ClusterDefinitionBase childClusterDefinition)
                {
                    ProcessDefinitionTree(childClusterDefinition, clusterDefinition, getPositionNumberFunc, action);
                }
                else
                {
                    action(definition, clusterDefinition);
                }
            }
        }
    }
}
