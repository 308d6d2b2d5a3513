using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Base class for a cluster that contains all elements, from a collection of data containers of
    /// required type, for each data container of the collection.
    /// </summary>
    public abstract class RepeatClusterDefinitionBase : ClusterDefinitionBase
    {
        /// <summary>
        /// Gets the coupling specification for data definitions that are part of the cluster definition.
        /// </summary>
        public abstract CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Protected constructor to initialize base class members.
        /// </summary>
        /// <param name="dataContainersFunc">Function returning relevant data containers.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Nested generics cannot be avoided since the repeat cluster class is used for arbitrary data containers")]
        protected RepeatClusterDefinitionBase(Func<DataContainerContext, IEnumerable<DataContainerBase>> dataContainersFunc)
        {
            // The function is required; a null argument fails at construction rather than later
            // when clusters are built.
            DataContainersFunc = dataContainersFunc ?? throw new ArgumentNullException(nameof(dataContainersFunc));
        }

        /// <summary>
        /// Gets a function which returns a collection relevant data containers.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification =
                "Nested generics cannot be avoided since the repeat cluster class is used for arbitrary data containers")]
        public virtual Func<DataContainerContext, IEnumerable<DataContainerBase>> DataContainersFunc { get; }

        /// <summary>
        /// Gets the caption for the cluster definition.
        /// </summary>
        /// <param name="definition">
        /// The caption data definition;
        /// <c>null</c> if a heading shall not be constructed.
        /// </param>
        /// <returns>
        /// <c>true</c>, if the caption is defined and <paramref name="definition"/> is set;
        /// otherwise <c>false</c>.
        /// </returns>
        public abstract bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase? definition);
    }
}
