using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    /// <summary>
    /// Defines an object which can be grouped.
    /// </summary>
    public interface IGroupable
    {
        /// <summary>
        /// Gets all <see cref="Group"/>s to which this object is associated grouped by <see cref="GroupSet"/>.
        /// </summary>
        /// <returns>All <see cref="Group"/>s to which this object is associated grouped by <see cref="GroupSet"/>.</returns>
        IEnumerable<GroupSet> GetGroupSets();

        /// <summary>
        /// Gets the <see cref="Group"/>s to which this object is associated for the given <see cref="GroupSet"/>.
        /// </summary>
        /// <param name="groupSet">The <see cref="GroupSet"/>.</param>
        IEnumerable<Group> GetGroups(GroupSet groupSet);

        /// <summary>
        /// Associates a <see cref="Group"/> to this object.
        /// </summary>
        /// <param name="group">The <see cref="Group"/> which has to be associated to this object.</param>
        void Associate(Group group);

        /// <summary>
        /// Removes the association with a <see cref="Group"/> to this object.
        /// </summary>
        /// <param name="group">The <see cref="Group"/> which has to be removed from this object.</param>
        void Deassociate(Group group);
    }
}
