/*
 * Abstract named group of data containers, identified by GroupDefinitionId and Tag. Because it is
 * itself a data container, it can carry its own aspect and result data, and GetDataContainers may
 * produce a new sequence on every call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A named collection of <see cref="DataContainerBase" />s each with optional aspect data and result data.
	/// </summary>
	/// <remarks> A group can contain arbitrary selected sub sets of all model containers for a particular entity region,
	/// e.g. all hot water systems, all salmon protein production rooms, all supply RoomBase with an emergency system, etc.
	/// </remarks>
	public abstract class GroupBase : DataContainerBase, ICalculated
	{
		/// <summary>
		/// Gets the id of the group definition.
		/// </summary>
		public abstract Guid GroupDefinitionId { get; }

		/// <summary>
		/// Gets the contained data containers.
		/// </summary>
		/// <returns>The contained data containers.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
			Justification = "Every call may return a new (LINQ) instance")]
		public abstract IEnumerable<DataContainerBase> GetDataContainers();

		/// <summary>
		/// Gets the tag identifying the role of the group, playing the role
		/// of a unique key for the data container.
		/// </summary>
		/// <remarks>This is typically a string that must be specified by the calculation plugin.</remarks>
		public abstract String Tag { get; }

		/// <summary>
		/// Gets whether this data container has previously been processed in a calculation.
		/// </summary>
		public abstract Boolean Calculated { get; }

		/// <inheritdoc cref="ICalculated.CalculatedResolved"/>
		public virtual Boolean CalculatedResolved(ModuleBase pluginModule)
		{
			// The plugin module, given the group itself, decides whether the group counts as
			// resolved. There is no null check, so a null module throws NullReferenceException.
			return pluginModule.CalculatedResolved(this);
		}
	}
}
