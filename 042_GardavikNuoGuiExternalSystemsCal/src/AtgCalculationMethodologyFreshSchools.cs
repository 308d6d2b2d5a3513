/*
 * Models every limit as a piecewise-linear function of Te,ref. It is flat at a breakpoint Ti up to
 * a breakpoint Te,ref, then rises with a slope of 0.3333. For the beta high limits it is capped at
 * a second breakpoint, while alpha high limits and all low limits keep rising. The same breakpoint
 * constants feed both the limit evaluation and the plot polygon, so the plotted outline matches
 * the values used to grade hours. A room complies when at most 5 percent of counted hours fall
 * outside the pair.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class AtgCalculationMethodologyFreshSchools : AtgCalculationMethodologyBase
    {
        #region Constants

        /// <summary>
        /// High limit A is 23 up to Te,ref 14, then 23 + (Te,ref − 14) × 0.3333. For example,
        /// Te,ref 17 gives 23.9999.
        /// </summary>
        private const double BreakpointTeRefClassAHigh1 = 14;
        private const double BreakpointTiClassAHigh1 = 23;
        private const double SlopeClassAHigh = 0.3333;

        /// <summary>
        /// The beta cap sits where the rising line nearly meets it. For A, 23 + 8 × 0.3333 =
        /// 25.6664 at Te,ref 22 against a cap of 25.6667, so the switch to the flat part is almost
        /// seamless.
        /// </summary>
        private const double BreakpointTeRefClassAHighBeta2 = 22;
        private const double BreakpointTiClassAHighBeta2 = 25.6667;

        /// <summary>
        /// Low limits start rising later, at 17, and have no second breakpoint, so alpha and beta
        /// share them.
        /// </summary>
        private const double BreakpointTeRefClassALow1 = 17;
        private const double BreakpointTiClassALow1 = 20;
        private const double SlopeClassALow = 0.3333;


        private const double BreakpointTeRefClassBHigh1 = 14;
        private const double BreakpointTiClassBHigh1 = 24;
        private const double SlopeClassBHigh = 0.3333;

        /// <summary>
        /// For B, 24 + 6 × 0.3333 = 25.9998 at Te,ref 20, just under the cap of 26.
        /// </summary>
        private const double BreakpointTeRefClassBHighBeta2 = 20;
        private const double BreakpointTiClassBHighBeta2 = 26;

        private const double BreakpointTeRefClassBLow1 = 17;
        private const double BreakpointTiClassBLow1 = 19;
        private const double SlopeClassBLow = 0.3333;


        private const double BreakpointTeRefClassCHigh1 = 14;
        private const double BreakpointTiClassCHigh1 = 25;
        private const double SlopeClassCHigh = 0.3333;

        /// <summary>
        /// For C, 25 + 6 × 0.3333 = 26.9998 at Te,ref 20, just under the cap of 27.
        /// </summary>
        private const double BreakpointTeRefClassCHighBeta2 = 20;
        private const double BreakpointTiClassCHighBeta2 = 27;

        private const double BreakpointTeRefClassCLow1 = 17;
        private const double BreakpointTiClassCLow1 = 18;
        private const double SlopeClassCLow = 0.3333;

        /// <summary>
        /// Largest percentage of counted hours outside the class pair that still complies, in
        /// percent.
        /// </summary>
        private const double CorrespondingPercentage = 5;

        #endregion

        /// <summary>
        /// Alpha and beta differ only for the high limits. The beta branch adds the cap breakpoint
        /// for those.
        /// </summary>
        public override IList<KeyValuePair<double, double>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax, bool isAlpha)
        {
            if (!isAlpha)
            {
                return GetTemperatureClassRegionBeta(temperatureClassType, teRefMin, teRefMax, tiMin, tiMax);
            }

            return GetTemperatureClassRegionAlpha(temperatureClassType, teRefMin, teRefMax, tiMin, tiMax);
        }

        /// <summary>
        /// Maps each class type to its breakpoint constants. The cap breakpoint is passed only for
        /// high limits when isAlpha is false. Unknown enum values throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected internal override double GetInsideTemperature(double teRef, AtgTemperatureClassType temperatureClassType, bool isAlpha)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                    return isAlpha 
                        ? GetInsideTemperature(teRef, BreakpointTeRefClassAHigh1, BreakpointTiClassAHigh1, SlopeClassAHigh) 
                        : GetInsideTemperature(teRef, BreakpointTeRefClassAHigh1, BreakpointTiClassAHigh1, SlopeClassAHigh, BreakpointTeRefClassAHighBeta2, BreakpointTiClassAHighBeta2);

                case AtgTemperatureClassType.ClassBcHigh:
                    return isAlpha 
                        ? GetInsideTemperature(teRef, BreakpointTeRefClassBHigh1, BreakpointTiClassBHigh1, SlopeClassBHigh) 
                        : GetInsideTemperature(teRef, BreakpointTeRefClassBHigh1, BreakpointTiClassBHigh1, SlopeClassBHigh, BreakpointTeRefClassBHighBeta2, BreakpointTiClassBHighBeta2);

                case AtgTemperatureClassType.ClassCdHigh:
                    return isAlpha
                        ? GetInsideTemperature(teRef, BreakpointTeRefClassCHigh1, BreakpointTiClassCHigh1, SlopeClassCHigh) 
                        : GetInsideTemperature(teRef, BreakpointTeRefClassCHigh1, BreakpointTiClassCHigh1, SlopeClassCHigh, BreakpointTeRefClassCHighBeta2, BreakpointTiClassCHighBeta2);

                case AtgTemperatureClassType.ClassAbLow:
                    return GetInsideTemperature(teRef, BreakpointTeRefClassALow1, BreakpointTiClassALow1, SlopeClassALow);

                case AtgTemperatureClassType.ClassBcLow:
                    return GetInsideTemperature(teRef, BreakpointTeRefClassBLow1, BreakpointTiClassBLow1, SlopeClassBLow);

                case AtgTemperatureClassType.ClassCdLow:
                    return GetInsideTemperature(teRef, BreakpointTeRefClassCLow1, BreakpointTiClassCLow1, SlopeClassCLow);

                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        /// <summary>
        /// The first test returns ti1 for any teRef at or below teRef1, so the cap is only reached
        /// above the first breakpoint. Example for beta B high at teRef 21: it is above 14 and at
        /// least 20, so the result is 26. At teRef 18 the result is 24 + 4 × 0.3333 = 25.3332.
        /// </summary>
        private static double GetInsideTemperature(double teRef, double teRef1, double ti1, double slope, double? teRef2 = null, double? ti2 = null)
        {
            if (teRef <= teRef1)
            {
                return ti1;
            }

            // The cap takes effect only when both second-breakpoint values are given, which
            // happens only for beta high limits.
            if (teRef2.HasValue && ti2.HasValue && teRef >= teRef2)
            {
                return ti2.Value;
            }

            // Linear rise from the first breakpoint. There is no upper clamp here, so alpha limits
            // keep increasing with Te,ref.
            return ti1 + (teRef - teRef1) * slope;
        }

        /// <summary>
        /// Exactly 5 percent still complies. The result is never null for this methodology.
        /// </summary>
        protected internal override bool? Complies(double percentage)
        {
            return percentage <= CorrespondingPercentage;
        }

        /// <summary>
        /// Passes only the first breakpoint for every class type, matching the uncapped alpha
        /// curves.
        /// </summary>
        private IList<KeyValuePair<double, double>> GetTemperatureClassRegionAlpha(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassAHigh1, ti1: BreakpointTiClassAHigh1);

                case AtgTemperatureClassType.ClassBcHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassBHigh1, ti1: BreakpointTiClassBHigh1);

                case AtgTemperatureClassType.ClassCdHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassCHigh1, ti1: BreakpointTiClassCHigh1);

                case AtgTemperatureClassType.ClassAbLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassALow1, ti1: BreakpointTiClassALow1);

                case AtgTemperatureClassType.ClassBcLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassBLow1, ti1: BreakpointTiClassBLow1);

                case AtgTemperatureClassType.ClassCdLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: true, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax,
                        te1: BreakpointTeRefClassCLow1, ti1: BreakpointTiClassCLow1);

                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        /// <summary>
        /// High limits get the second breakpoint so the outline bends flat at the cap. Low limits
        /// are passed exactly as in the alpha case.
        /// </summary>
        private IList<KeyValuePair<double, double>> GetTemperatureClassRegionBeta(AtgTemperatureClassType temperatureClassType, double teRefMin,
            double teRefMax, double tiMin, double tiMax)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassAHigh1,
                        ti1: BreakpointTiClassAHigh1, te2: BreakpointTeRefClassAHighBeta2, ti2: BreakpointTiClassAHighBeta2);

                case AtgTemperatureClassType.ClassBcHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassBHigh1,
                        ti1: BreakpointTiClassBHigh1, te2: BreakpointTeRefClassBHighBeta2, ti2: BreakpointTiClassBHighBeta2);

                case AtgTemperatureClassType.ClassCdHigh:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: true, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassCHigh1,
                        ti1: BreakpointTiClassCHigh1, te2: BreakpointTeRefClassCHighBeta2, ti2: BreakpointTiClassCHighBeta2);

                case AtgTemperatureClassType.ClassAbLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassALow1,
                        ti1: BreakpointTiClassALow1);

                case AtgTemperatureClassType.ClassBcLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassBLow1,
                        ti1: BreakpointTiClassBLow1);

                case AtgTemperatureClassType.ClassCdLow:
                    return GetTemperatureClassRegion(temperatureClassType, isAlpha: false, forHigh: false, teRefMin, teRefMax, tiMin: tiMin, tiMax: tiMax, te1: BreakpointTeRefClassCLow1,
                        ti1: BreakpointTiClassCLow1);

                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        /// <summary>
        /// Builds the outline in this order: the limit at teRefMin, any breakpoints strictly inside
        /// the range, the limit at teRefMax, then the two closing corners at tiMax or tiMin.
        /// Example for alpha A high over 10 to 30 with tiMax 35: (10,23), (14,23), (30,28.3328),
        /// (30,35), (10,35).
        /// </summary>
        private IList<KeyValuePair<double, double>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, bool isAlpha, bool forHigh, double teRefMin, double teRefMax,
            double tiMin, double tiMax, double te1, double ti1, double? te2 = null, double? ti2 = null)
        {
            var points = new List<KeyValuePair<double, double>>()
            {
                new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin, temperatureClassType, isAlpha)),
            };

            // Breakpoints on or outside the plotted range are left out, so the points stay inside
            // [teRefMin, teRefMax] and do not repeat an end point.
            if (te1 > teRefMin && te1 < teRefMax)
            {
                points.Add(new KeyValuePair<double, double>(te1, ti1));
            }

            if (te2.HasValue && ti2.HasValue && te2.Value > teRefMin && te2.Value < teRefMax)
            {
                points.Add(new KeyValuePair<double, double>(te2.Value, ti2.Value));
            }

            // The end point is evaluated through the public limit method with the same isAlpha
            // flag, so it includes the beta cap where that applies.
            points.Add(new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, isAlpha)));
            // The closing corners run back at the far Ti edge, above the line for high limits and
            // below it for low limits, to close the shaded band.
            points.Add(new KeyValuePair<double, double>(teRefMax, forHigh ? tiMax : tiMin));
            points.Add(new KeyValuePair<double, double>(teRefMin, forHigh ? tiMax : tiMin));

            return points;
        }
    }
}
