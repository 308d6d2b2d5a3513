using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    /// <summary>Converts translated data, for which unique numbers have been defined, to groups.</summary>
    public class UniqueDataToGroupConverter
    {
        private readonly GroupDefinitionBase _groupDefinition;

        /// <summary>Initializes a new instance of the UniqueDataToGroupConverter class.</summary>
        /// <param name="groupDefinition">The group definition.</param>
        public UniqueDataToGroupConverter(GroupDefinitionBase groupDefinition)
        {
            _groupDefinition = groupDefinition;
        }

        /// <summary>Ensures that for the given information a group is available, which is returned.</summary>
        /// <param name="module">The module.</param>
        /// <param name="groupNumber">Number of the unique.</param>
        /// <param name="relatedContainers">Related domain-model objects. Only if all relatedContainers, including their order, are the same, a group may be re-used; otherwise a new group must be created.</param>
        /// <returns>The group.</returns>
        public virtual GroupBase GetOrCreateGroup(ModuleBase module, int groupNumber, params DataContainerBase[] relatedContainers)
        {
            string groupName = GetNumberAsName(groupNumber);
            return GetOrCreateGroup(module, groupName, relatedContainers);
        }

        /// <summary>Ensures that for the given information a group is available, which is returned.</summary>
        /// <param name="module">The module.</param>
        /// <param name="groupName">Name of the unique.</param>
        /// <param name="relatedContainers">Related domain-model objects. Only if all relatedContainers, including their order, are the same, a group may be re-used; otherwise a new group must be created.</param>
        /// <returns>The group.</returns>
        public virtual GroupBase GetOrCreateGroup(ModuleBase module, string groupName, params DataContainerBase[] relatedContainers)
        {
            // The lock makes the search and create steps atomic, so concurrent callers do not
            // create duplicate groups for the same key. Other code must lock the same collection
            // for this to hold.
            lock (module.Host.Groups)
            {
                // A group is reused only if its definition, its name and its tag all match. The
                // tag encodes the related object IDs in order.
                var matchingGroups = from groupBase in module.Host.Groups
                                     where groupBase.GroupDefinitionId == _groupDefinition.TypeId
                                     where groupBase.Name == groupName && Matches(groupBase.Tag, relatedContainers)
                                     select groupBase;

                // SingleOrDefault throws if more than one group matches, which would break the
                // one-group-per-key rule.
                GroupBase groupBaseFound = matchingGroups.SingleOrDefault();

                if (groupBaseFound == null)
                {
                    groupBaseFound = CreateGroup(module.Host, groupName, relatedContainers);
                }

                return groupBaseFound;
            }
        }

        private static bool Matches(string tag, System.Collections.Generic.IEnumerable<DataContainerBase> relatedContainers)
        {
            // The tag is rebuilt and compared as a string, so both the order and the number of
            // containers matter. With no containers, CreateTag is given an empty array.
            return tag == UniqueObjectExtensions.CreateTag(relatedContainers.Select(x => x.ObjectId).ToArray());
        }

        private GroupBase CreateGroup(HostBase host, string groupName, System.Collections.Generic.IEnumerable<DataContainerBase> relatedContainers)
        {
            string tag = UniqueObjectExtensions.CreateTag(relatedContainers.Select(x => x.ObjectId).ToArray());
            return host.CreateGroup(_groupDefinition, groupName, null, tag, null);
        }

        /// <summary>Gets the number as a name.</summary>
        /// <param name="number">The number.</param>
        /// <returns>The number as a name.</returns>
        private static string GetNumberAsName(int number)
        {
            // This uses the current culture. For int values, this normally gives plain digits.
            return number.ToString();
        }
    }
}
