/*
 * Abstract contract for one error log entry, with read-only details, a navigate-to-cause action, a
 * rule for merging with other entries, and change notification for the values that can change.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Presenters.Library
{
    public abstract class ErrorLogItemBase : INotifyPropertyChanged
    {
// ReSharper disable once InconsistentNaming
        protected internal static class PropertyNames
        {
            public const string Timestamp = "Timestamp";
            public const string HelpUrl = "HelpUrl";
            public const string Description = "Description";
            public const string CanNavigateToCause = "CanNavigateToCause";
        }

        public abstract DateTime Timestamp { get; }

        public abstract ProblemLevel ProblemLevel { get; }

        public abstract AttentionLevel AttentionLevel { get; }

        public abstract FacilityArea FacilityArea { get; }

        public virtual string FacilityAreaName
        {
            // Default display name is derived from FacilityArea; AggregatedErrorItem overrides it
            // to return the newest member's name.
            get { return FacilityArea.GetDisplayName(); }
        }

        public abstract int? Id { get; }

        public abstract string Description { get; }

        public abstract bool CanNavigateToCause { get; }

        public abstract void NavigateToCause();
        public abstract Uri HelpUrl { get; }

        /// <summary>
        /// Decides whether this item may be grouped with other; AggregatedErrorItem uses it both to
        /// start a group and to grow one.
        /// </summary>
        public abstract bool IsAggregatable(ErrorLogItemBase other);

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so a subscriber removed between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
