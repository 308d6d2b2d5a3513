using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
	/// <summary>
	/// Covers a week with 24 hours per day.
	/// Per hour the state is a <see cref="Fraction"/>.
	/// </summary>
	[Serializable]
	[TypeName(Name = "FractionSchedule", ResourceType = typeof(PublicResources))]
	public class FractionSchedule : LibraryItem<ScheduleData<Fraction>>
	{
		/// <summary>
		/// Creates an empty schedule with the default fraction set for all its values.
		/// </summary>
		/// <returns>Created empty schedule.</returns>
		public static FractionSchedule CreateEmptySchedule()
		{
			// The non-responsive scope wraps both construction and data assignment, and it is
			// disposed when the using block ends, after the return value is built.
			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				return new FractionSchedule
					   {
						   Data = ScheduleData<Fraction>.CreateEmptySchedule()
					   };
			}
		}

		/// <summary>
		/// Calculates the average percentage of this schedule's week days.
		/// </summary>
		/// <remarks>The first value counts every hour with a value larger than 0 as 100; the second value averages only the hours with a value larger than 0. Both are rounded to the closest integer.</remarks>
		/// <value>The calculated averages as a <see cref="String"/>.</value>
		public virtual string Percentage
		{
			get
			{
				// Both averages read the same array, so the schedule is converted only once per
				// read of this property.
				int[,] scheduleAsArray = GetScheduleDataArray();
				// Format is "all (active)": for example, 12 hours at 50 and 156 hours at 0 give "4
				// (50)", since 600/168 rounds to 4.
				return String.Format("{0} ({1})", CalculateAverage(scheduleAsArray, false), CalculateAverage(scheduleAsArray, true));
			}
		}


		/// <summary>
		/// Sets the schedule data as an array of the schedule values.
		/// </summary>
		/// <param name="values">2 dimensional array of schedule data, first by day-of-week and second by hour. values are percentages (0-100), which will be mapped to %</param>
		public virtual void SetScheduleData(int[,] values)
		{
			// Percent to fraction: 50 becomes 0.5 and 100 becomes 1.0; values outside 0 to 100 are
			// not clamped here.
			var schedule = ScheduleData<Fraction>.CreateSchedule(values, i => (Fraction)(i / 100D));
			Data = schedule;
		}

		/// <summary>
		/// Returns the schedule data as an array of the schedule values.
		/// </summary>
		/// <returns>2 dimensional array of schedule data, first by day-of-week and second by hour. values are percentages (0-100)</returns>
		public virtual int[,] GetScheduleDataArray()
		{
			// Fraction back to percent with rounding, so 0.333 becomes 33; round-tripping through
			// the array can lose precision finer than one percent.
			return Data.DetermineSchedule(x => (int)Math.Round((double)x * 100D));
		}

		/// <summary>
		/// Calculates the average of the passed <paramref name="arrValues"/>.
		/// </summary>
		/// <param name="arrValues">The array containing the schedule data.</param>
		/// <param name="percentage">If set to <c>true</c> the <paramref name="arrValues"/> larger than 0 are used as is, i.e. in percent, and the others are ignored; otherwise the state will be mapped to 100 for all values larger than 0 and to 0 for the others.</param>
		/// <returns>The calculated average.</returns>
		private double CalculateAverage(int[,] arrValues, bool percentage)
		{
			if (!percentage)
			{
				// Any positive hour counts as 100 and zero or negative as 0, so every week-day
				// hour enters the average.
				return ScheduleData<OperationMode>.CalculateAverage(arrValues, i => i > 0 ? 100 : 0);
			}
			// Returning null drops the hour from both sum and count, so only active hours are
			// averaged; if none are active the result is 0.
			return ScheduleData<OperationMode>.CalculateAverage(arrValues, i =>
										   {
											   if (i > 0)
											   {
												   return i;
											   }
											   return (int?)null;
										   });
		}
	}
}
