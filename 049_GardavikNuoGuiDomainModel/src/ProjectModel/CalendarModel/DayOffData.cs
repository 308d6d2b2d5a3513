/*
 * Holds a collection of day-off periods and answers whether a date lies in any of them. The
 * collection sits in a DomainProperty behind the virtual PeriodData property. Each test is
 * delegated to PeriodData.DateFallsWithinPeriod, so that method's inclusive, date-only bounds
 * define a match here.
 */
using System;
using System.Linq;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel {
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Emission)]
    public class DayOffData : DomainObject {
        #region Private fields

        private readonly DomainProperty<IAssociationCollection<PeriodData>> _periodData = new DomainProperty<IAssociationCollection<PeriodData>>("PeriodData", true);

        #endregion Private fields

        #region Public properties

        public virtual IAssociationCollection<PeriodData> PeriodData {
            get { return _periodData.Value; }
            set { _periodData.Value = value; }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Any stops at the first period that contains the date. An empty collection gives false.
        /// For example, with periods 1–3 May and 10–12 May, 11 May matches the second period and 5
        /// May matches neither.
        /// </summary>
        public virtual bool DateFallsWithinCollectionOfPeriods(DateTime value) {
            return PeriodData.Any(periodData => periodData.DateFallsWithinPeriod(value));
        }

        #endregion Public methods

        #region Constructors

        public DayOffData() {
        }

        #endregion Constructors
    }
}
