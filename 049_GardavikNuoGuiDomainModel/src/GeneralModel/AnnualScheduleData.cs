/*
 * Holds one year's schedule as a data aspect: a leap-year flag, the weekday of January 1, and an
 * association collection of AnnualScheduleDay entries typed by TScheduleState. Each public
 * property only forwards to a DomainProperty field, so the field holds the value and carries the
 * name taken from PropertyNames.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
    /// <summary>
    /// TScheduleState only types the day entries in Days; nothing in this class reads a state
    /// value.
    /// </summary>
    public class AnnualScheduleData<TScheduleState> : DataAspectContainerBase
    {
        #region Constructors
        
        public AnnualScheduleData() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Prints only the inherited ID, so an object with ID 7 shows as [Id=7].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string IsLeapYear = "IsLeapYear";
            public const string DayOfWeekOnJanFirst = "DayOfWeekOnJanFirst";
            public const string Days = "Days";
        }
        
        protected readonly DomainProperty<bool> _IsLeapYear = new DomainProperty<bool>(PropertyNames.IsLeapYear, false);

        public virtual bool IsLeapYear
        {
            get { return _IsLeapYear.Value; }
            set { _IsLeapYear.Value = value; }
        }
        
        /// <summary>
        /// With System.DayOfWeek (Sunday = 0 to Saturday = 6), zero-based day n of a year falls on
        /// (value + n) mod 7; a Tuesday (2) on January 1 puts day 6 at (2 + 6) mod 7 = 1, a Monday.
        /// </summary>
        protected readonly DomainProperty<DayOfWeek> _DayOfWeekOnJanFirst = new DomainProperty<DayOfWeek>(PropertyNames.DayOfWeekOnJanFirst, false);

        public virtual DayOfWeek DayOfWeekOnJanFirst
        {
            get { return _DayOfWeekOnJanFirst.Value; }
            set { _DayOfWeekOnJanFirst.Value = value; }
        }
        
        /// <summary>
        /// The collection passes true as the second DomainProperty argument, while the two scalar
        /// fields above pass false.
        /// </summary>
        protected readonly DomainProperty<IAssociationCollection<AnnualScheduleDay<TScheduleState>>> _Days = new DomainProperty<IAssociationCollection<AnnualScheduleDay<TScheduleState>>>(PropertyNames.Days, true);

        public virtual IAssociationCollection<AnnualScheduleDay<TScheduleState>> Days
        {
            get { return _Days.Value; }
            set { _Days.Value = value; }
        }
        
        #endregion
    }
}
