/*
 * Concrete item for flow visualizations that adds nothing to the member checks inherited from
 * VisualizationItem.
 */
using System.Reflection;
using JetBrains.Annotations;

namespace Gardavik.Plugin.Framework
{
    public class FlowVisualizationItem : VisualizationItem
    {
        public FlowVisualizationItem([NotNull] DataDefinitionBase dataDefinition, [NotNull] MemberInfo memberInfo)
            : base(dataDefinition, memberInfo)
        {}
    }
}
