/*
 * Holds a calendar's settings for the emission calculation: a flag saying whether days off and
 * holidays apply, plus one HolidayData and one DayOffData object, each a set of date periods. All
 * three values are kept in DomainProperty wrappers and exposed through virtual pass-through
 * properties. IsRelevant links the two period sets to the flag, so they only count as relevant
 * while the flag is set.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel {
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Emission)]
    public class CalendarData : DataContainerBase {
        #region Default settings

        /// <summary>
        /// Never assigned, so it keeps the bool default of false; it seeds the flag field below, so
        /// a new calendar starts without days off and holidays.
        /// </summary>
        public static readonly bool DefaultHasDaysOffAndHolidays;

        #endregion Default settings

        #region Private fields

        private readonly DomainProperty<bool> _hasDaysOffAndHolidays = new DomainProperty<bool>("HasDaysOffAndHolidays", false, DefaultHasDaysOffAndHolidays);
        private readonly DomainProperty<HolidayData> _holidayData = new DomainProperty<HolidayData>("HolidayData", true);
        private readonly DomainProperty<DayOffData> _dayOffData = new DomainProperty<DayOffData>("DayOffData", true);

        #endregion Private fields

        #region Public properties

        public virtual bool HasDaysOffAndHolidays {
            get { return _hasDaysOffAndHolidays.Value; }
            set { _hasDaysOffAndHolidays.Value = value; }
        }

        public virtual HolidayData HolidayData {
            get { return _holidayData.Value; }
            set { _holidayData.Value = value; }
        }

        public virtual DayOffData DayOffData {
            get { return _dayOffData.Value; }
            set { _dayOffData.Value = value; }
        }

        /// <summary>
        /// HolidayData and DayOffData are relevant only while HasDaysOffAndHolidays is true. For
        /// example, with the flag false, IsRelevant("HolidayData") returns false. Any other name is
        /// passed to the base rules.
        /// </summary>
        protected override bool IsRelevant(string propertyName) {
            if ((propertyName == "HolidayData") || (propertyName == "DayOffData")) {
                return HasDaysOffAndHolidays;
            }

            return base.IsRelevant(propertyName);
        }

        #endregion Public properties
    }
}
