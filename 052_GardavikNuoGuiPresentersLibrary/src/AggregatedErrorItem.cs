/*
 * Groups error log items that their own IsAggregatable check treats as the same into one entry
 * that stands in for the group. TryAggregate builds a group from a first pair, and TryAdd grows
 * it. Every displayed property and NavigateToCause are passed through to the newest member, which
 * is found by timestamp and cached until the next successful add. Property change notifications
 * are raised only for the passed-through values that differ between the previous newest member and
 * the added item.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Presenters.Library
{
    public class AggregatedErrorItem : ErrorLogItemBase
    {
        /// <summary>
        /// Live backing list; it is changed only by the private constructor and TryAdd.
        /// </summary>
        private readonly Collection<ErrorLogItemBase> _aggregatedItems = new Collection<ErrorLogItemBase>();
        /// <summary>
        /// Read-only view over the live list, so Items shows later additions without being rebuilt.
        /// </summary>
        private readonly ReadOnlyCollection<ErrorLogItemBase> _aggregatedItemsReadOnly;
        /// <summary>
        /// Cache for NewestErrorItem; null means it must be recomputed on the next read.
        /// </summary>
        private ErrorLogItemBase _newestErrorItem;

        /// <summary>
        /// Returns false with a null result when item1 is null or item1 rejects item2; otherwise
        /// the new group holds item1 then item2 in that order.
        /// </summary>
        public static bool TryAggregate(ErrorLogItemBase item1, ErrorLogItemBase item2,
            out AggregatedErrorItem aggregatedErrorItem)
        {
            // Because AggregatedErrorItem.IsAggregatable always returns false, passing an existing
            // group as item1 never nests one group inside another.
            aggregatedErrorItem = item1 != null && item1.IsAggregatable(item2)
                ? new AggregatedErrorItem(item1, item2)
                : null;
            return aggregatedErrorItem != null;
        }

        private AggregatedErrorItem(ErrorLogItemBase item1, ErrorLogItemBase item2) : this()
        {
            _aggregatedItems.Add(item1);
            _aggregatedItems.Add(item2);
        }

        protected AggregatedErrorItem()
        {
            _aggregatedItemsReadOnly = new ReadOnlyCollection<ErrorLogItemBase>(_aggregatedItems);
        }

        /// <summary>
        ///     Grouping of all items aggregated under this item
        /// </summary>
        public ReadOnlyCollection<ErrorLogItemBase> Items
        {
            get { return _aggregatedItemsReadOnly; }
        }

        public virtual bool TryAdd(ErrorLogItemBase newItem)
        {
            if (newItem == null)
            {
                throw new ArgumentNullException("newItem");
            }

            // The new item decides the match against the current newest member, not against the
            // first or every member.
            bool canAdd = newItem.IsAggregatable(NewestErrorItem);
            if (canAdd)
            {
                // The previous newest member is captured before the cache is cleared, so
                // RaisePropertyChanged can compare the old state with the added item.
                ErrorLogItemBase oldItem = NewestErrorItem;
                _aggregatedItems.Add(newItem);
                _newestErrorItem = null; // invalidate newest item cache
                RaisePropertyChanged(oldItem, newItem);
            }

            return canAdd;
        }

        private void RaisePropertyChanged(ErrorLogItemBase oldItem, ErrorLogItemBase newItem)
        {
            // Reference and value inequality (!=) decides each notification; ProblemLevel,
            // AttentionLevel, FacilityArea and Id raise none.
            if (oldItem.Timestamp != newItem.Timestamp)
            {
                OnPropertyChanged(PropertyNames.Timestamp);
            }

            if (oldItem.Description != newItem.Description)
            {
                OnPropertyChanged(PropertyNames.Description);
            }

            if (oldItem.HelpUrl != newItem.HelpUrl)
            {
                OnPropertyChanged(PropertyNames.HelpUrl);
            }

            if (oldItem.CanNavigateToCause != newItem.CanNavigateToCause)
            {
                OnPropertyChanged(PropertyNames.CanNavigateToCause);
            }
        }

        /// <summary>
        /// Timestamp of the latest aggregated item
        /// </summary>
        public override DateTime Timestamp
        {
            get { return NewestErrorItem.Timestamp; }
        }

        /// <summary>
        ///     Problem level of the latest item
        /// </summary>
        public override ProblemLevel ProblemLevel
        {
            get { return NewestErrorItem.ProblemLevel; }
        }

        /// <summary>
        ///     Attention level of the latest item
        /// </summary>
        public override AttentionLevel AttentionLevel
        {
            get { return NewestErrorItem.AttentionLevel; }
        }

        public override FacilityArea FacilityArea
        {
            get { return NewestErrorItem.FacilityArea; }
        }
        
        public override string FacilityAreaName
        {
            get { return NewestErrorItem.FacilityAreaName; }
        }

        public override int? Id
        {
            get { return NewestErrorItem.Id; }
        }

        /// <summary>
        ///     Description of the latest item
        /// </summary>
        public override string Description
        {
            get { return NewestErrorItem.Description; }
        }

        public override bool CanNavigateToCause
        {
            get { return NewestErrorItem.CanNavigateToCause; }
        }

        public override void NavigateToCause()
        {
            NewestErrorItem.NavigateToCause();
        }

        public override Uri HelpUrl
        {
            get { return NewestErrorItem.HelpUrl; }
        }

        /// <summary>
        /// A group never merges into another item, which keeps aggregation one level deep.
        /// </summary>
        public override bool IsAggregatable(ErrorLogItemBase other)
        {
            return false;
        }

        protected ErrorLogItemBase NewestErrorItem
        {
            get
            {
                // Left fold starting from null that keeps the held item while its timestamp is
                // greater or equal, so the earliest-added of equally new items wins; for
                // timestamps 10:00, 10:05, 10:05 the second item is chosen.
                return _newestErrorItem ?? (_newestErrorItem = _aggregatedItems.Aggregate((ErrorLogItemBase) null,
                    (seed, item) => seed != null && seed.Timestamp >= item.Timestamp ? seed : item));
            }
        }
    }
}
