/*
 * Carries public numbers with no behaviour of its own: three double area-power values, each paired
 * with a percentage, and integer power values paired with hour counts, grouped as under, above and
 * between.
 */
namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve
{
    public class AreaPowerLimits
    {
        public double AreaPower { get; set; }
        public double AreaPowerPercentage { get; set; }

        public double AreaPowerUnder { get; set; }
        public double AreaPowerUnderPercentage { get; set; }

        public double AreaPowerAbove { get; set; }
        public double AreaPowerAbovePercentage { get; set; }

        public int PowerUnder { get; set; }
        public int PowerUnderHours { get; set; }
        public int PowerUnderHalfway { get; set; }
        public int PowerUnderHoursHalfway { get; set; }

        public int PowerAbove { get; set; }
        public int PowerAboveHours { get; set; }
        public int PowerAboveTop { get; set; }
        public int PowerAboveTopHours { get; set; }

        public int PowerBetween { get; set; }
        public int PowerBetweenHours { get; set; }
    }
}
