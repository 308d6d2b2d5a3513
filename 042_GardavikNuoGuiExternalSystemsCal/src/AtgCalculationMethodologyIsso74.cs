/*
 * Defines limits with a breakpoint at Te,ref 10 and, for beta high limits, a cap from Te,ref 16.
 * High limits are flat at 24/25/26 up to 10, then follow 18.8 + 0.33 × Te,ref plus 2, 3 or 4. In
 * the beta case they are held at 26/27/28 from 16 upward. Low limits are flat at 20/19/18 below 10
 * and then rise by 0.2 per degree. A room complies when at most 1 percent of counted hours fall
 * outside.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class AtgCalculationMethodologyIsso74 : AtgCalculationMethodologyBase
    {
        /// <summary>
        /// Breakpoint 1 is where every limit starts rising; breakpoint 2 is where the beta high
        /// limits stop rising.
        /// </summary>
        private const double BreakPointTeRef1 = 10;
        private const double BreakPointTeRef2 = 16;
        /// <summary>
        /// Largest percentage of counted hours outside that still complies, in percent.
        /// </summary>
        private const double CorrespondingPercentage = 1;

        /// <summary>
        /// High outlines list points at 10 and 16 between the range ends, while low outlines list
        /// only 10. Each point's Ti comes from GetInsideTemperature, so alpha and beta differ only
        /// at 16 and beyond.
        /// </summary>
        public override IList<KeyValuePair<double, double>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax,
            bool isAlpha)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                case AtgTemperatureClassType.ClassBcHigh:
                case AtgTemperatureClassType.ClassCdHigh:
                    return new List<KeyValuePair<double, double>>()
                    {
                        new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(BreakPointTeRef1, GetInsideTemperature(BreakPointTeRef1, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(BreakPointTeRef2, GetInsideTemperature(BreakPointTeRef2, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, tiMax),
                        new KeyValuePair<double, double>(teRefMin, tiMax),
                    };
                case AtgTemperatureClassType.ClassAbLow:
                case AtgTemperatureClassType.ClassBcLow:
                case AtgTemperatureClassType.ClassCdLow:
                    return new List<KeyValuePair<double, double>>()
                    {
                        new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(BreakPointTeRef1, GetInsideTemperature(BreakPointTeRef1, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, tiMin),
                        new KeyValuePair<double, double>(teRefMin, tiMin),
                    };
                    default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        protected internal override double GetInsideTemperature(double teRef, AtgTemperatureClassType temperatureClassType, bool isAlpha)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                    // Alpha, or teRef below 16, uses the sloped line. Example: teRef 12 gives 18.8
                    // + 3.96 + 2 = 24.76. Beta from 16 upward returns the cap, while alpha at 16
                    // gives 26.08. At teRef 10 or below the limit is 24, so just above 10 the line
                    // starts at 24.1.
                    return teRef > BreakPointTeRef1 
                        ? isAlpha || teRef < BreakPointTeRef2 
                            ? 18.8 + 0.33 * teRef + 2
                            : 26d
                        : 24d;

                case AtgTemperatureClassType.ClassBcHigh:
                    return teRef > BreakPointTeRef1 
                        ? isAlpha || teRef < BreakPointTeRef2 
                            ? 18.8 + 0.33 * teRef + 3 
                            : 27d 
                        : 25d;

                case AtgTemperatureClassType.ClassCdHigh:
                    return teRef > BreakPointTeRef1 
                        ? isAlpha || teRef < BreakPointTeRef2 
                            ? 18.8 + 0.33 * teRef + 4
                            : 28d 
                        : 26d;

                case AtgTemperatureClassType.ClassAbLow:
                    // At teRef 10 both branches give 20, so the low limit is continuous. For
                    // example, teRef 15 gives 21.
                    return teRef < BreakPointTeRef1 
                        ? 20d 
                        : 20d + 0.2 * (teRef - BreakPointTeRef1);

                case AtgTemperatureClassType.ClassBcLow:
                    return teRef < BreakPointTeRef1 
                        ? 19d 
                        : 19d + 0.2 * (teRef - BreakPointTeRef1);

                case AtgTemperatureClassType.ClassCdLow:
                    return teRef < BreakPointTeRef1 
                        ? 18d 
                        : 18d + 0.2 * (teRef - BreakPointTeRef1);

                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        /// <summary>
        /// Exactly 1 percent still complies.
        /// </summary>
        protected internal override bool? Complies(double percentage)
        {
            return percentage <= CorrespondingPercentage;
        }
    }
}
