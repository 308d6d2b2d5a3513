using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    /// <summary>
    /// Creates <see cref="GroupBase"/>s from room pairs (pairs of integers).
    /// </summary>
    public class RoomPairToGroupConverter
    {
        private readonly GroupDefinitionBase _groupDefinition;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomPairToGroupConverter"/> class.
        /// </summary>
        /// <param name="groupDefinition">The group definition.</param>
        public RoomPairToGroupConverter(GroupDefinitionBase groupDefinition)
        {
            _groupDefinition = groupDefinition;
        }

        /// <summary>
        /// Gets the existing <see cref="GroupBase"/> with the specified room numbers, if there is no existing group with this combination
        /// a new group is created.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="roomNumber1">The ID of the first room.</param>
        /// <param name="roomNumber2">The ID of the second room.</param>
        /// <returns>GroupBase.</returns>
        public virtual GroupBase GetOrCreateGroup(ModuleBase module, int roomNumber1, int roomNumber2)
        {
            var groupName = GetNumbersAsName(roomNumber1, roomNumber2);
            return GetOrCreateGroup(module, groupName);
        }

        /// <summary>
        /// Gets the existing <see cref="GroupBase"/> with the specified name, if there is no existing group with this name a new group is created.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="groupName">The name of the group.</param>
        /// <returns></returns>
        public virtual GroupBase GetOrCreateGroup(ModuleBase module, string groupName)
        {
            // Lock is needed because of the Where clause below. That iterates over the group collection and because we're using multiple threads
            // at time iterating over this collection will cause random exceptions. So better lock like this than implementing a cache which would mean
            // implementing stuff to keep the cache up to date all the time.
            lock (module.Host.Groups)
            {
                // SingleOrDefault throws if two groups of this definition share the name; creating
                // inside the lock keeps this method from adding duplicates itself.
                var existingGroup = module.Host.Groups
                    .Where(x => x.GroupDefinitionId == _groupDefinition.TypeId)
                    .SingleOrDefault(x => x.Name == groupName);

                if (existingGroup == null)
                {
                    existingGroup = CreateGroup(module.Host, groupName);
                }
                return existingGroup;
            }
        }

        private GroupBase CreateGroup(HostBase host, string groupName)
        {
            // Parent and the other optional arguments are left null, so the group is created with
            // no further context.
            return host.CreateGroup(_groupDefinition, groupName, null, null, null);
        }

        private static string GetNumbersAsName(int number1, int number2)
        {
            return UniqueObjectExtensions.CreateIdText(x => x.ToString(), number1, number2);
        }

        /// <summary>
        /// Parses the name of the group to the original ID's from which it was created.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        /// <returns>The ID's of the first and the second room related to the group.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="name"/> has a null value.</exception>
        /// <exception cref="T:System.ArgumentException">Name does not consist of 2 numbers.</exception>
        /// <exception cref="T:System.FormatException">One or both numbers are not valid.</exception>
        /// <exception cref="T:System.OverflowException">One or both numbers are not valid.</exception>
        public virtual (int room1, int room2) ParseName(string name)
        {
            var ids = UniqueObjectExtensions.ParseIdText(int.Parse, name);
            return (ids[0], ids[1]);
        }
    }
}
