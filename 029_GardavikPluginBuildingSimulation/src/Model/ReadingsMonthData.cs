/*
 * Stores one reading for each of twelve months, totals them, and reads a single month back by an
 * integer index cast to MonthOfYear.
 */
using System;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
	/// <summary>
	/// One grid row holding one reading kind for each month; month index 0 is January, as in MonthOfYear.
	/// </summary>
	[Serializable]
	public class ReadingsMonthData
	{
		public double January { get; set; }
		public double February { get; set; }
		public double March { get; set; }
		public double April { get; set; }
		public double May { get; set; }
		public double June { get; set; }
		public double July { get; set; }
		public double August { get; set; }
		public double September { get; set; }
		public double October { get; set; }
		public double November { get; set; }
		public double December { get; set; }

		public double SumReadingsAllMonths
		{
			// The months are added in calendar order, so a NaN or infinity in any month carries
			// into the total.
			get { return January + February + March + April + May + June + July + August + September + October + November + December; }
		}

		public double GetReadingOfMonthIndex(int monthIndex)
		{
			// The cast does no range check, so any integer converts and only the twelve case
			// labels return a value.
			switch ((MonthOfYear)monthIndex)
			{
				case MonthOfYear.January:
					return January;

				case MonthOfYear.February:
					return February;

				case MonthOfYear.March:
					return March;

				case MonthOfYear.April:
					return April;

				case MonthOfYear.May:
					return May;

				case MonthOfYear.June:
					return June;

				case MonthOfYear.July:
					return July;

				case MonthOfYear.August:
					return August;

				case MonthOfYear.September:
					return September;

				case MonthOfYear.October:
					return October;

				case MonthOfYear.November:
					return November;

				case MonthOfYear.December:
					return December;

				// Any index that is not one of the twelve month members ends here, and the
				// exception carries no parameter name.
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
