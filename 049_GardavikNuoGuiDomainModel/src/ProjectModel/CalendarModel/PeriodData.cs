/*
 * Describes one dated span with a description, start and end, used by the holiday and day-off
 * collections. Each setter stores the given value and then drags the other bound along, so the
 * stored start never ends up after the stored end. The getters drop the time of day, and Duration
 * and DateFallsWithinPeriod both work from those date-only values.
 */
using System;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel {
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Emission)]
    public class PeriodData : DomainObject {
        #region Private fields

        private readonly DomainStringProperty _description = new DomainStringProperty("Description");
        /// <summary>
        /// DateTime.Now is read once, when the type is initialized, including the time of day.
        /// Every new PeriodData starts with that same moment until its start is set.
        /// </summary>
        public static readonly DateTime DefaultPeriodStart = DateTime.Now;
        private readonly DomainProperty<DateTime> _periodStart = new DomainProperty<DateTime>("PeriodStart", false, DefaultPeriodStart);
        /// <summary>
        /// Initialized after DefaultPeriodStart in textual order, so it is read from the clock
        /// slightly later.
        /// </summary>
        public static readonly DateTime DefaultPeriodEnd = DateTime.Now;
        private readonly DomainProperty<DateTime> _periodEnd = new DomainProperty<DateTime>("PeriodEnd", false, DefaultPeriodEnd);

        #endregion Private fields

        #region Public properties

        public virtual string Description {
            get { return ((DomainProperty<string>)_description).Value; }
            set { ((DomainProperty<string>)_description).Value = value; }
        }

        public virtual DateTime PeriodStart {
            get { return _periodStart.Value.Date; }
            set {
                _periodStart.Value = value;

                // The comparison uses the raw stored values, including their time, not the
                // date-only getters. For example, setting the start to 10 March while the end is 5
                // March also moves the end to 10 March.
                if (_periodStart.Value > _periodEnd.Value) {
                    _periodEnd.Value = _periodStart.Value; // keep the periods consistent
                }
            }
        }

        public virtual DateTime PeriodEnd {
            get { return _periodEnd.Value.Date; }
            set {
                _periodEnd.Value = value;

                // This mirrors the start setter. For example, setting the end to 1 March while the
                // start is 4 March pulls the start back to 1 March.
                if (_periodStart.Value > _periodEnd.Value) {
                    _periodStart.Value = _periodEnd.Value; // keep the periods consistent
                }
            }
        }

        /// <summary>
        /// Counts both end days, inclusively. For example, a period of 1–3 March gives 2 + 1 = 3
        /// days, and equal start and end gives 1.
        /// </summary>
        public virtual int Duration {
            get { return (int)(PeriodEnd - PeriodStart).TotalDays + 1; }
        }

        #endregion Public properties

        #region Constructors

        public PeriodData() {
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Both bounds are inclusive and sit at midnight because the getters strip the time. For
        /// example, for a period of 1–3 March, the value 3 March 00:00 lies inside, while 3 March
        /// 09:00 is later than PeriodEnd and returns false.
        /// </summary>
        public virtual bool DateFallsWithinPeriod(DateTime value) {
            return ((value >= PeriodStart) && (value <= PeriodEnd));
        }

        #endregion Public methods
    }
}
