/*
 * Record of the solar radiation striking a surface for one month, slope and orientation. The
 * constructor sets all four values, and the shown code only reads them afterward.
 */
namespace Gardavik.Plugin.BuildingSimulation.Model
{
	public class StrikingSolarRadiation
	{
		public StrikingSolarRadiation(MonthOfYear monthOfYear, Slope slope, Orientation orientation, double radiation)
		{
			Radiation = radiation;
			Orientation = orientation;
			Slope = slope;
			MonthOfYear = monthOfYear;
		}

		public MonthOfYear MonthOfYear { get; private set; }
		public Slope Slope { get; private set; }
		public Orientation Orientation { get; private set; }
		public double Radiation { get; private set; }
	}
}
