using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.ComponentModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
	/// <summary>
	/// Data holder covering a complete week with hour based data per day-of-week, including holidays and off-days.
	/// </summary>
	/// <typeparam name="TScheduleState">Any value type in order to denote a schedule state.</typeparam>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Better understandable this way.")]
	[Serializable]
	public class ScheduleData<TScheduleState> : DataContainerBase
		where TScheduleState : new()
	{
		/// <summary>
		/// The number of week days.
		/// </summary>
		public const int NumWeekDays = 7;

		private readonly DomainProperty<IAssociationCollection<ScheduleDay<TScheduleState>>> _weekDays = new DomainProperty<IAssociationCollection<ScheduleDay<TScheduleState>>>("WeekDays", true);
		private readonly DomainProperty<ScheduleDay<TScheduleState>> _holiday = new DomainProperty<ScheduleDay<TScheduleState>>("Holiday", true);
		private readonly DomainProperty<ScheduleDay<TScheduleState>> _dayOff = new DomainProperty<ScheduleDay<TScheduleState>>("DayOff", true);

		/// <summary>
		/// Gets or sets the week days hourly states.
		/// </summary>
		/// <value>The week days with hour based data.</value>
		public virtual IAssociationCollection<ScheduleDay<TScheduleState>> WeekDays
		{
			get { return _weekDays.Value; }
			set { _weekDays.Value = value; }
		}

		/// <summary>
		/// Gets or sets the holiday including hourly states.
		/// </summary>
		/// <value>The holiday.</value>
		public virtual ScheduleDay<TScheduleState> Holiday
		{
			get { return _holiday.Value; }
			set { _holiday.Value = value; }
		}

		/// <summary>
		/// Gets or sets the days off including hourly states.
		/// </summary>
		/// <value>The days off.</value>
		public virtual ScheduleDay<TScheduleState> DayOff
		{
			get { return _dayOff.Value; }
			set { _dayOff.Value = value; }
		}


		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public virtual bool Equals(ScheduleData<TScheduleState> other)
		{
			// Order matters: the null and reference checks come first, and base equality
			// short-circuits to true before the value comparison runs.
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			if (base.Equals(other))
			{
				return true;
			}
			// Static object.Equals is used for Holiday and DayOff, so two null days compare equal,
			// while WeekDays requires both collections to be present.
			return EqualsWeekDays(other.WeekDays) && Equals(other.Holiday, Holiday) && Equals(other.DayOff, DayOff);
		}

		private bool EqualsWeekDays(IAssociationCollection<ScheduleDay<TScheduleState>> other)
		{
			if (other == null)
			{
				return false;
			}
			// Week days are compared by position, so the same days in a different order are
			// unequal.
			if (WeekDays == null || WeekDays.Count != other.Count)
			{
				return false;
			}
			// Each week day must be non-null, since the element Equals is called on this side's
			// entry.
			for (var i = 0; i < WeekDays.Count; i++)
			{
				if (!WeekDays[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <returns>
		/// true if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, false.
		/// </returns>
		/// <param name="obj">Another object to compare to. </param><filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return Equals(obj as ScheduleData<TScheduleState>);
		}


		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			unchecked
			{
				var result = base.GetHashCode();
				// Each component is folded in with the 397 multiplier so that swapping holiday and
				// day-off values changes the hash.
				result = (result * 397) ^ (WeekDays != null ? GetWeekDaysHashCode() : 0);
				result = (result * 397) ^ (Holiday != null ? Holiday.GetHashCode() : 0);
				result = (result * 397) ^ (DayOff != null ? DayOff.GetHashCode() : 0);
				return result;
			}
		}

		private int GetWeekDaysHashCode()
		{
			var result = 0;
			if (WeekDays != null)
			{
				for (var i = 0; i < WeekDays.Count; i++)
				{
					var day = WeekDays[i];
					// Weighting by (i + 1) makes the hash depend on day order, matching the
					// positional comparison in EqualsWeekDays.
					result = (result * 397) ^ (day != null ? day.GetHashCode() * (i + 1) : 0);
				}
			}
			return result;
		}

		/// <summary>
		/// Equality comparison between 2 <see cref="ScheduleData{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are equal, <c>false</c> otherwise.</returns>
		public static bool operator ==(ScheduleData<TScheduleState> left, ScheduleData<TScheduleState> right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Non-equality comparison between 2 <see cref="ScheduleData{TScheduleState}"/> objects.
		/// </summary>
		/// <param name="left">Left-hand object of the comparison.</param>
		/// <param name="right">Right-hand object of the comparison.</param>
		/// <returns><c>True</c> in case the 2 objects are not equal, <c>false</c> otherwise.</returns>
		public static bool operator !=(ScheduleData<TScheduleState> left, ScheduleData<TScheduleState> right)
		{
			return !Equals(left, right);
		}


		/// <summary>
		/// Creates an empty schedule with a newly created <typeparamref name="TScheduleState"/> for all its values.
		/// </summary>
		/// <returns>Created empty schedule.</returns>
		public static ScheduleData<TScheduleState> CreateEmptySchedule()
		{
			// The non-responsive scope covers the whole initialisation, so bulk filling of 216
			// hours happens inside it.
			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				var schedule = new ScheduleData<TScheduleState>();
				// The state argument is ignored when hasState is false; each hour gets its own new
				// TScheduleState instance instead.
				schedule.InitSchedule(false, default(TScheduleState));
				return schedule;
			}
		}

		/// <summary>
		/// Creates a schedule with all fields initialized as the given <typeparamref name="TScheduleState"/> value.
		/// </summary>
		/// <param name="state">The state to which to initialize all schedule values.</param>
		/// <returns>Created schedule.</returns>
		public static ScheduleData<TScheduleState> CreateSchedule(TScheduleState state)
		{
			var schedule = new ScheduleData<TScheduleState>();
			// With hasState true every hour holds the same state value; for a reference type all
			// 216 hours share one instance.
			schedule.InitSchedule(true, state);
			return schedule;
		}

		/// <summary>
		/// Initializes the schedule.
		/// </summary>
		/// <param name="hasState">if set to <c>true</c> schedule's state will be the given <paramref name="state"/>, otherwise a newly created state of type <typeparamref name="TScheduleState"/>.</param>
		/// <param name="state">The set state if set.</param>
		private void InitSchedule(bool hasState, TScheduleState state)
		{
			// Initialize Day-off and Holiday
			DayOff.Hours.Clear();
			// Holiday and DayOff are cleared without being created here, so they must already be
			// non-null after construction.
			Holiday.Hours.Clear();

			// Initialize the week days
			WeekDays.Clear();
			// Seven new days are created first, and the hour loop below fills them; afterwards
			// each day holds NumHours hours.
			for (var d = 0; d < NumWeekDays; d++)
			{
				var day = new ScheduleDay<TScheduleState>();
				day.Hours.Clear();
				WeekDays.Add(day);
			}

			// Hours are appended hour by hour across all days, so the hour index in each day's
			// list equals the hour of day.
			for (var h = 0; h < ScheduleDay<TScheduleState>.NumHours; h++)
			{
				for (var day = 0; day < NumWeekDays; day++)
				{
					var scheduleHour = new ScheduleHour<TScheduleState>();
					scheduleHour.HourlyState = GetState(hasState, state);
					WeekDays[day].Hours.Add(scheduleHour);
				}

				// DayOff and Holiday
				var hourOff = new ScheduleHour<TScheduleState>();
				hourOff.HourlyState = GetState(hasState, state);
				DayOff.Hours.Add(hourOff);

				var holiday = new ScheduleHour<TScheduleState>();
				holiday.HourlyState = GetState(hasState, state);
				Holiday.Hours.Add(holiday);
			}
		}

		private static TScheduleState GetState(bool hasState, TScheduleState state)
		{
			if (!hasState)
			{
				return new TScheduleState();
			}
			return state;
		}

		/// <summary>
		/// Determines the schedule as an array.
		/// </summary>
		/// <param name="stateToIntFunc">Function converting the schedule state to an integer.</param>
		/// <returns>Two dimensional array of dimensions [<see cref="OperatingDayType"/>][24].</returns>
		public virtual int[,] DetermineSchedule(Func<TScheduleState, int> stateToIntFunc)
		{
			// Rows 0 to 6 are week days, 7 is the holiday and 8 is the day off; this layout must
			// match the OperatingDayType values used by CreateSchedule.
			var scheduleAsArray = new int[9, 24];

			// In case schedule not initialized, return the empty array
			if (WeekDays.Count == 0)
			{
				// An uninitialised schedule yields all zeros, which IsEmpty reports as empty.
				return scheduleAsArray;
			}

			// WeekDays
			var dayIndex = 0;
			foreach (var day in WeekDays)
			{
				var h = 0;
				foreach (var hour in day.Hours)
				{
					// More than 7 days or more than 24 hours would throw IndexOutOfRangeException.
					scheduleAsArray[dayIndex, h++] = stateToIntFunc(hour.HourlyState);
				}
				dayIndex++;
			}

			// Holiday
			var index = 0;
			foreach (var hour in Holiday.Hours)
			{
				scheduleAsArray[7, index++] = stateToIntFunc(hour.HourlyState);
			}

			// DayOff
			index = 0;
			foreach (var hour in DayOff.Hours)
			{
				scheduleAsArray[8, index++] = stateToIntFunc(hour.HourlyState);
			}
			return scheduleAsArray;
		}

		/// <summary>
		/// Creates a schedule for use with <see cref="DetermineSchedule"/>.
		/// </summary>
		/// <param name="scheduleAsArray">Two dimensional array of dimensions [<see cref="OperatingDayType"/>][24].</param>
		/// <param name="intToStateFunc">Function converting an integer to the schedule state.</param>
		/// <returns>Created schedule.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Parameter given; message explains the usage.")]
		public static ScheduleData<TScheduleState> CreateSchedule(int[,] scheduleAsArray, Func<int, TScheduleState> intToStateFunc)
		{
			if (scheduleAsArray == null)
			{
				throw new ArgumentNullException("scheduleAsArray");
			}

			// Starts from a full 7×24 schedule so that every indexed hour below exists.
			var newSchedule = CreateEmptySchedule();

			// WeekDays below index 7, 7 - Holiday, 8 - Day off
			foreach (OperatingDayType eDayType in Enum.GetValues(typeof(OperatingDayType)))
			{
				// OperatingDayType values other than None are used directly as row indexes, so the
				// array needs at least 9 rows and 24 columns.
				if (eDayType == OperatingDayType.None)
				{
					continue;
				}
				var j = (int)eDayType;

				for (var h = 0; h < ScheduleDay<TScheduleState>.NumHours; h++)
				{
					var schedule = scheduleAsArray[j, h];
					var state = intToStateFunc(schedule);
					// Rows below 7 are week days, row 7 is the holiday and any higher value goes
					// to the day off.
					if (j < 7)
					{
						newSchedule.WeekDays[j].Hours[h].HourlyState = state;
					}
					// Holiday
					else if (j == 7)
					{
						newSchedule.Holiday.Hours[h].HourlyState = state;
					}
					else
					{
						newSchedule.DayOff.Hours[h].HourlyState = state;
					}
				}
			}

			return newSchedule;
		}

		/// <summary>
		/// Calculates the average of the week days in the passed <paramref name="scheduleAsArray"/>, ignoring the values the conversion maps to <c>null</c>.
		/// </summary>
		/// <param name="scheduleAsArray">The array containing the schedule data.</param>
		/// <param name="conversionFunc">The state conversion function; can be used to convert the specific state to percent.</param>
		/// <returns>The calculated average.</returns>
		internal static double CalculateAverage(int[,] scheduleAsArray, Func<int, int?> conversionFunc)
		{
			var sum = 0;
			var count = 0;
			foreach (OperatingDayType day in Enum.GetValues(typeof(OperatingDayType)))
			{
				// Only the seven week-day rows enter the average; holiday and day-off rows never
				// count.
				if (day == OperatingDayType.None || day == OperatingDayType.Holiday || day == OperatingDayType.DayOff)
				{
					continue;
				}

				var dayIndex = (int)day;
				for (var h = 0; h < ScheduleDay<TScheduleState>.NumHours; h++)
				{
					var state = scheduleAsArray[dayIndex, h];
					var val = conversionFunc(state);
					if (val.HasValue)
					{
						sum += val.Value;
						count++;
					}
				}
			}

			// Returns 0 when every hour maps to null, which avoids a division by zero.
			if (count <= 0)
			{
				return 0;
			}

			// Math.Round uses banker's rounding, so an average of 2.5 rounds to 2.
			return Math.Round((double)sum / count);
		}

		/// <summary>
		/// Determines whether the given schedule data is empty or not.
		/// </summary>
		/// <param name="scheduleAsArray">Two dimensional array of dimensions [<see cref="OperatingDayType"/>][24].</param>
		/// <returns><c>true</c> if the schedule's operation modes are empty, otherwise <c>false</c>.</returns>
		public static bool IsEmpty(int[,] scheduleAsArray)
		{
			var rowCount = scheduleAsArray.GetLength(0);
			// An array with fewer than 9 rows or not exactly 24 columns is reported as not empty,
			// even if all its cells are zero.
			if (rowCount < 9)
			{
				return false;
			}

			var colCount = scheduleAsArray.GetLength(1);
			if (colCount != 24)
			{
				return false;
			}

			for (var day = 0; day < rowCount; day++)
			{
				for (var h = 0; h < colCount; h++)
				{
					if (scheduleAsArray[day, h] != 0)
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
