using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for a cluster that contains elements, from a collection of data containers of
    /// required type.
    /// </summary>
    public abstract class ClusterDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Gets the cluster item wrapper.
        /// </summary>
        public virtual ClusterItemBase? ClusterItem { get; protected set; }

        /// <summary>
        /// Returns cluster definition objects as a collection.
        /// </summary>
        /// <returns>A collection of definition objects from within the cluster.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Every call may return a new (LINQ) instance")]
        public virtual IEnumerable<DefinitionBase> GetDefinitions()
        {
            // Throws NullReferenceException when no cluster item is set; Validate checks for that
            // first.
            return ClusterItem!.GetDefinitions();
        }

        /// <summary>
        /// Validates that the Definition is logically consistent.
        /// Throws a <see cref="GardavikException"/> if it isn't.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            // Presence is checked before duplicates, since the duplicate check calls
            // GetDefinitions and needs the cluster item.
            ValidatePresenceOfClusterItem();
            ValidateSinglePresenceOfDefinitions();
        }

        /// <summary>
        /// Validates that a cluster contains at least one Definition.
        /// </summary>
        protected virtual void ValidatePresenceOfClusterItem()
        {
            if (ClusterItem == null)
            {
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.ClusterDefinitionBase_Validate_ClusterContainsNoDefinitions, Caption, TypeId));
            }
        }

        /// <summary>
        /// Validates that a cluster contains exactly one object for each Definition.
        /// </summary>
        protected virtual void ValidateSinglePresenceOfDefinitions()
        {
            // Grouping uses each definition's own equality, so duplicates are found by Equals, not
            // only by reference.
            var duplicatesInCluster =
                GetDefinitions()
                .GroupBy(def => def)
                .Where(g => g.Count() > 1)
                .Select(g => g.Key)
                .ToArray();

            if (duplicatesInCluster.Any())
            {
                var sb = new StringBuilder();
                foreach (var def in duplicatesInCluster)
                {
                    // All duplicates are listed in one message instead of failing on the first.
                    sb.AppendFormat(CultureInfo.CurrentCulture,
                        Properties.Resources.Validate_DefinitionAsString, def!.Caption, def.TypeId);
                }

                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.ClusterDefinitionBase_Validate_ClusterContainsDuplicateDefinitions, Caption,
                    TypeId, sb));
            }
        }
    }
}
