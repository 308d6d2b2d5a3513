/*
 * Activation payload for a groups item that also carries the group to activate, if there is one.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class GroupsPayload : ActivationPayload
    {
        public GroupsPayload(GroupsItem item, Group activeGroup)
            : base(item)
        {
            // A null group is allowed; any other group's DefinitionId must equal the item's
            // TypeId, which is the group definition's id.
            if (activeGroup != null && activeGroup.DefinitionId != item.TypeId)
            {
                throw new ArgumentException("Mismatch between group definition and active group");
            }

            this.ActiveGroup = activeGroup;
        }

        public virtual Group ActiveGroup { get; }
    }
}
