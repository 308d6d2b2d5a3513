using System;
using System.Globalization;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Class that specifies the coupling between <see cref="GroupBase"/> and <see cref="GroupDefinitionBase"/>.
    /// </summary>
    public class GroupCouplingSpecification : CouplingSpecification
    {
        /// <summary>
        /// Created through CouplingSpecificationFactory; a null group definition is accepted here
        /// and only rejected by Validate.
        /// </summary>
        internal GroupCouplingSpecification(GroupDefinitionBase groupDefinition)
            : base(CouplingLevel.Group)
        {
            GroupDefinition = groupDefinition;
        }

        /// <summary>
        /// Gets the group definition used by the group data container coupled with this instance.
        /// </summary>
        public GroupDefinitionBase? GroupDefinition { get; }

        /// <inheritdoc />
        public override bool IsUsable(DataDefinitionBase dataDefinition)
        {
            // Requires the same coupling level and the same group definition instance (by ==), so
            // group couplings of different groups never match.
            return base.IsUsable(dataDefinition)
                   && dataDefinition.CouplingSpecification.TryGetGroupDefinition(out var groupDefinition)
                   && groupDefinition == GroupDefinition;
        }

        /// <inheritdoc />
        public override void Validate()
        {
            // Level Group is not checked by the base switch, so only the presence of the
            // definition is required.
            if (GroupDefinition == null)
            {
                throw new GardavikException(string.Format(CultureInfo.CurrentCulture,
                    Resources.GroupCouplingSpecification_Validate_UndefinedGroupDefinition));
            }
        }

        /// <return><inheritdoc /> The group definition for the specification.</return>
        public override bool TryGetGroupDefinition(out GroupDefinitionBase? groupDefinition)
        {
            groupDefinition = GroupDefinition;
            // False when no group definition was given, so Equals and GetHashCode treat such
            // specifications like non-group ones of the same level.
            return groupDefinition != null;
        }

        /// <inheritdoc />
        public override bool IsCorrespondingDataContainer(DataContainerBase dataContainer)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // Matching is by TypeId of the group definition against the group's stored id, not by
            // object identity.
            return dataContainer is GroupBase group
                   && GroupDefinition != null
                   && GroupDefinition.TypeId == group.GroupDefinitionId;
        }
    }
}
