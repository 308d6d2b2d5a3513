/*
 * Defines limits with steps rather than smooth bends. High limits are flat at 25.5/26/27 up to
 * Te,ref 10, then follow 20.8/21.8/22.8 + 0.33 × Te,ref. Low limits are flat at 21/20/19 below
 * 15.01, then follow 16.8/15.8/14.8 + 0.33 × Te,ref. Alpha and beta give identical limits. No
 * compliance verdict is produced, so CalculateNumberOfHoursOutsideClass returns a null Complies
 * for this methodology.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class AtgCalculationMethodologyNenEn15251 : AtgCalculationMethodologyBase
    {
        /// <summary>
        /// The 0.01 gap after each switch point adds a second plot point just past the step, so the
        /// jump in the limit is drawn as a near-vertical segment.
        /// </summary>
        private const double BreakPointTeRef1 = 10;
        private const double BreakPointTeRef2 = 10.01;

        private const double BreakPointTeRef3 = 15;
        private const double BreakPointTeRef4 = 15.01;

        /// <summary>
        /// High outlines step at 10/10.01 and low outlines at 15/15.01; both are closed at tiMax or
        /// tiMin as in the other methodologies.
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
                        new KeyValuePair<double, double>(BreakPointTeRef3, GetInsideTemperature(BreakPointTeRef3, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(BreakPointTeRef4, GetInsideTemperature(BreakPointTeRef4, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, isAlpha)),
                        new KeyValuePair<double, double>(teRefMax, tiMin),
                        new KeyValuePair<double, double>(teRefMin, tiMin),
                    };
                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }
        /// <summary>
        /// isAlpha is not read, so alpha and beta curves coincide.
        /// </summary>
        protected internal override double GetInsideTemperature(double teRef, AtgTemperatureClassType temperatureClassType, bool isAlpha)
        {
            switch (temperatureClassType)
            {
                case AtgTemperatureClassType.ClassAbHigh:
                    // At teRef 10 the limit is 25.5, but just above it the line gives 20.8 + 3.3 =
                    // 24.1, a step down of about 1.4.
                    return teRef > BreakPointTeRef1 ? 20.8 + 0.33 * teRef : 25.5;

                case AtgTemperatureClassType.ClassBcHigh:
                    return teRef > BreakPointTeRef1 ? 21.8 + 0.33 * teRef : 26;

                case AtgTemperatureClassType.ClassCdHigh:
                    return teRef > BreakPointTeRef1 ? 22.8 + 0.33 * teRef : 27;

                case AtgTemperatureClassType.ClassAbLow:
                    // The switch uses 15.01: teRef 15 gives 21, while 15.01 gives 16.8 + 4.9533 =
                    // 21.7533.
                    return teRef < BreakPointTeRef4 ? 21 : 16.8 + 0.33 * teRef;

                case AtgTemperatureClassType.ClassBcLow:
                    return teRef < BreakPointTeRef4 ? 20 : 15.8 + 0.33 * teRef;

                case AtgTemperatureClassType.ClassCdLow:
                    return teRef < BreakPointTeRef4 ? 19 : 14.8 + 0.33 * teRef;

                default:
                    throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
            }
        }

        protected internal override bool? Complies(double percentage)
        {
            // Returning null leaves the pass/fail verdict empty while the hour counts and
            // percentage are still reported.
            return null;
        }
    }
}
