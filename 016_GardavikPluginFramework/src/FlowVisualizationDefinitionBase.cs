/*
 * Describes a flow visualization as a set of items, each tying a member to a data definition, and
 * checks that set when Validate is called. Validation runs the base checks first, then rejects any
 * member that appears in more than one item, and then validates each item on its own. The first
 * failure stops the run with a GardavikException. Items starts empty and is filled by callers or
 * subclasses before validation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    public abstract class FlowVisualizationDefinitionBase : DefinitionBase
    {
        protected FlowVisualizationDefinitionBase()
        {
            Items = new Collection<FlowVisualizationItem>();
        }

        /// <summary>
        /// Created once in the constructor and never replaced here; a subclass that overrides it
        /// supplies its own storage, and both validation steps read whatever this property returns.
        /// </summary>
        public virtual ICollection<FlowVisualizationItem> Items { get; }

        /// <summary>
        /// Duplicate detection runs before the per-item checks, so a definition with both problems
        /// reports the duplicates.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            ValidateSinglePresenceOfItems();
            ValidateItems();
        }

        protected virtual void ValidateSinglePresenceOfItems()
        {
            // Groups items by MemberInfo equality. Two items pointing at the same property form
            // one group of count 2, and a member used three times still forms a single group, so
            // each duplicated member is named once in the message.
            IGrouping<MemberInfo, FlowVisualizationItem>[] duplicateMemberGroups = (from item in Items
                                                                                    group item by item.MemberInfo
                                                                                    into g
                                                                                    where g.Count() > 1
                                                                                    select g).ToArray();

            if (duplicateMemberGroups.Any())
            {
                var duplicateMemberGroupNames = new StringBuilder();
                foreach (IGrouping<MemberInfo, FlowVisualizationItem> duplicateMemberGroup in duplicateMemberGroups)
                {
                    duplicateMemberGroupNames.AppendFormat(
                        CultureInfo.CurrentCulture,
                        Resources.Validate_MemberAsString,
                        duplicateMemberGroup.Key.Name);
                }

                // The message combines the caption, the type id and the member texts concatenated
                // above.
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.FlowVisualizationDefinitionBase_Validate_FlowVisualizationContainsDuplicateItems,
                        Caption,
                        TypeId,
                        duplicateMemberGroupNames));
            }
        }

        protected virtual void ValidateItems()
        {
            foreach (FlowVisualizationItem flowVisualizationItem in Items)
            {
                // Wraps an item failure with the visualization caption and member name and keeps
                // the original error as inner exception. Only GardavikException is wrapped, so
                // other exceptions pass through unchanged.
                try
                {
                    flowVisualizationItem.Validate();
                }
                catch (GardavikException ex)
                {
                    throw new GardavikException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.FlowVisualizationDefinitionBase_Validate_VisualizationItemNotValid,
                            Caption,
                            flowVisualizationItem.MemberName),
                        ex);
                }
            }
        }
    }
}
