namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// Eventargs to inform listeners of the new group list.
    /// </summary>
    public class GroupsEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupsEventArgs"/> class.
        /// </summary>
        /// <param name="groups">List of groups.</param>
        public GroupsEventArgs(IList<Group> groups)
        {
            // The caller's list is wrapped, not copied, so later changes to that list still show
            // through Groups; a null list makes the constructor throw.
            this.Groups = new ReadOnlyCollection<Group>(groups);
        }

        /// <summary>
        /// Gets the list of selected groups.
        /// </summary>
        public ReadOnlyCollection<Group> Groups { get; private set; }
    }
}
