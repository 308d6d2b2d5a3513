/*
 * Mirrors group definitions into the framework item filter as GroupsItem objects, removes them by
 * TypeId, and clears by removing every item of the Groups activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.Plugin.Framework;

    using NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    internal class GroupsItemFilterHelper : FrameworkItemFilterHelper<GroupDefinitionBase>
    {
        public GroupsItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// A null definition makes the GroupsItem constructor throw ArgumentNullException.
        /// </summary>
        protected internal override IFrameworkItem CreateFrameworkItem(GroupDefinitionBase definition)
        {
            return new GroupsItem(definition);
        }

        protected internal override Guid GetDefinitionId(GroupDefinitionBase definition)
        {
            return definition.TypeId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.Groups);
        }
    }
}
