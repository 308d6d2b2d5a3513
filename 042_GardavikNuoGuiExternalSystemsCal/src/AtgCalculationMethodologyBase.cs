/*
 * Base for methodologies that grade indoor temperatures against limit lines for three class pairs
 * (AB, BC, CD). Each subclass supplies the limit inside temperature for a reference outdoor
 * temperature, the allowed percentage of hours outside, and a plot polygon for each limit. The
 * base class uses those limits in two ways. It labels one (Te,ref, Ti) point as over- or
 * underheating. It also counts simulated hours above a pair's high limit and below its low limit,
 * turning the counts into a percentage and a compliance verdict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Atg;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using AtgResources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Atg.AtgResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public abstract class AtgCalculationMethodologyBase
    {
        /// <summary>
        /// Row index is the temperatureClassTypePairIndex passed to
        /// CalculateNumberOfHoursOutsideClass; column 0 holds the high limit and column 1 the low
        /// limit. An index outside 0 to 2 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly AtgTemperatureClassType[,] AtgTemperatureClassTypePairs =
        {
            {
                AtgTemperatureClassType.ClassAbHigh, AtgTemperatureClassType.ClassAbLow
            },
            {
                AtgTemperatureClassType.ClassBcHigh, AtgTemperatureClassType.ClassBcLow
            },
            {
                AtgTemperatureClassType.ClassCdHigh, AtgTemperatureClassType.ClassCdLow
            }
        };

        /// <summary>
        /// Returns the points of a closed outline for plotting, as (Te,ref, Ti) pairs. The
        /// overriding classes trace the limit line from teRefMin to teRefMax and then close the
        /// shape at tiMax for a high limit or tiMin for a low limit.
        /// </summary>
        public abstract IList<KeyValuePair<double /*Te,ref */, double /* Ti */>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin,
            double tiMax, bool isAlpha);

        /// <summary>
        /// Weights seven values by successive powers of 0.8 and scales the sum by 0.253. The seven
        /// weights add up to 3.951424, and multiplying by 0.253 gives about 0.9997. So seven values
        /// of 10 give about 9.997.
        /// </summary>
        internal static double RunningMeanOutdoorTemperature(double d1, double d2, double d3, double d4, double d5, double d6, double d7)
        {
            return (d1 + d2 * 0.8 + d3 * (Math.Pow(0.8, 2)) + d4 * (Math.Pow(0.8, 3)) + d5 * (Math.Pow(0.8, 4)) + d6 * (Math.Pow(0.8, 5)) + d7 * (Math.Pow(0.8, 6))) * 0.253;
        }

        /// <summary>
        ///     Defines the text that is shown under the heating/overheating class on the plotting tool.
        /// </summary>
        public string DefineTextUnderHeatingOrOverheatingClass(double teRef, double ti, bool typeIsAlpha)
        {
            // The outermost bands are tested first, so a Ti above every high limit is reported as
            // OverheatingD rather than B. This relies on the high limits rising from AB to CD and
            // the low limits falling. A Ti exactly on a limit is not counted as outside it.
            if (ti > GetInsideTemperature(teRef, AtgTemperatureClassType.ClassCdHigh, typeIsAlpha)) { return AtgResources.OverheatingD; }
            if (ti > GetInsideTemperature(teRef, AtgTemperatureClassType.ClassBcHigh, typeIsAlpha)) { return AtgResources.OverheatingC; }
            if (ti > GetInsideTemperature(teRef, AtgTemperatureClassType.ClassAbHigh, typeIsAlpha)) { return AtgResources.OverheatingB; }
            if (ti < GetInsideTemperature(teRef, AtgTemperatureClassType.ClassCdLow, typeIsAlpha)) { return AtgResources.UnderheatingD; }
            if (ti < GetInsideTemperature(teRef, AtgTemperatureClassType.ClassBcLow, typeIsAlpha)) { return AtgResources.UnderheatingC; }
            if (ti < GetInsideTemperature(teRef, AtgTemperatureClassType.ClassAbLow, typeIsAlpha)) { return AtgResources.UnderheatingB; }
            return AtgResources.None;
        }

        /// <summary>
        /// Gets the inside temperature.
        /// </summary>
        /// <param name="teRef">Te reference.</param>
        /// <param name="temperatureClassType">Type of the temperature class.</param>
        /// <param name="isAlpha">if set to <c>true</c> [is alpha].</param>
        /// <returns></returns>
        protected internal abstract double GetInsideTemperature(double teRef, AtgTemperatureClassType temperatureClassType, bool isAlpha);

        /// <summary>
        /// Complieses the specified percentage.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        /// <returns></returns>
        protected internal abstract bool? Complies(double percentage);

        /// <summary>
        /// Gets the number of hours the temperatuur is in a certain class.
        /// </summary>
        /// <param name="roomResults"></param>
        /// <param name="centralSystemResults"></param>
        /// <param name="classType"></param>
        /// <param name="countedHours"></param>
        /// <param name="forComfortTemperature"></param>
        /// <param name="temperatureClassTypePairIndex"></param>
        /// <returns></returns>
        public virtual (int? NumberOfHoursOverTemperatureClassLowerBound, 
            int? NumberOfHoursOverTemperatureClassUpperBound, 
            int? NumberOfHours, 
            double? PercentageOfTimeIsOutsideLimit,
            bool? Complies) 
            CalculateNumberOfHoursOutsideClass(
            DetailedRoomResults roomResults, 
            DetailedCentralSystemResults centralSystemResults, 
            AtgClassType classType,
            bool countedHours, 
            bool forComfortTemperature, 
            int temperatureClassTypePairIndex)
        {
            // The high limit of the chosen pair is evaluated first, because its counted hours
            // become the denominator for the percentage.
            var upperBound = NumberOfHoursOutsideClass(roomResults, centralSystemResults, AtgTemperatureClassTypePairs[temperatureClassTypePairIndex, 0], classType, countedHours, 
                forComfortTemperature);
            var noHoursOutsideUpperBound = upperBound.outsideHours;

            // Zero counted hours happens when either result set is null, no hour passes the
            // filter, or no hour has a running mean. In that case every tuple element is left null
            // and no division by zero occurs.
            if (0 < upperBound.countedHours)
            {
                var noHoursOutsideLowerBound = NumberOfHoursOutsideClass(roomResults, centralSystemResults, AtgTemperatureClassTypePairs[temperatureClassTypePairIndex, 1], classType, countedHours,
                    forComfortTemperature).outsideHours;
                var totalOutsideHours = noHoursOutsideUpperBound + noHoursOutsideLowerBound;
                // Example: 30 hours above the high limit and 20 below the low limit over 1000
                // counted hours give 5.0 percent.
                var percentage = (double)totalOutsideHours / upperBound.countedHours * 100;

                // The first element carries the hours above the high limit and the second the
                // hours below the low limit, whatever the tuple names say.
                return (noHoursOutsideUpperBound, noHoursOutsideLowerBound, totalOutsideHours, percentage, Complies(percentage));
            }

            // A default ValueTuple of nullable types, so all five elements are null.
            return new ValueTuple<int?, int?, int?, double?, bool?>();
        }

        /// <summary>
        /// Returns the hours outside one limit, together with the hours that had a running mean
        /// outdoor temperature and were therefore checked. Both counts come from the same loop, so
        /// the counted-hours total is identical for the high and the low limit of a pair.
        /// </summary>
        private (int outsideHours, int countedHours) NumberOfHoursOutsideClass(DetailedRoomResults roomResults, 
            DetailedCentralSystemResults centralSystemResults, 
            AtgTemperatureClassType temperatureClassType, 
            AtgClassType classType, 
            bool countedHours, 
            bool forComfortTemperature
            )
        {
            var noOfHoursOutside = 0;
            var noOfCountedHours = 0;

            // If either result set is null, the method returns (0, 0).
            if (roomResults != null && centralSystemResults != null)
            {
                // When countedHours is true, only hours flagged HourIsCounted take part; otherwise
                // every hourly room result is used.
                var dictionary = countedHours ? roomResults.HourlyResults.Where(x => x.Value.HourIsCounted) : roomResults.HourlyResults;

                foreach (var roomResult in dictionary)
                {
                    // Finds the central-system hour with the same key by linear search. First
                    // throws InvalidOperationException if no central-system hour has that key.
                    var centralSystemresult = centralSystemResults.HourlyResults.First(x => x.Key == roomResult.Key);

                    // Hours without a running mean outdoor temperature are skipped entirely, so
                    // they lower neither the counted total nor the outside count.
                    if (centralSystemresult.Value.RunningMeanOutsideAirTemperature.HasValue)
                    {

                        noOfCountedHours++;
                        double temperature = (double)(forComfortTemperature ? roomResult.Value.ComfortTemperature : roomResult.Value.IndoorAirTemperature);
                        // The limit is evaluated at this hour's running mean outdoor temperature.
                        // The alpha curves are used only when classType is Alpha; any other class
                        // type gets the beta curves.
                        var temperatureClass = GetInsideTemperature((double)centralSystemresult.Value.RunningMeanOutsideAirTemperature.Value,
                            temperatureClassType,
                            classType == AtgClassType.Alpha);

                        // High limits count strictly higher temperatures and low limits strictly
                        // lower ones, so a value equal to the limit stays inside.
                        if (temperatureClassType == AtgTemperatureClassType.ClassAbHigh || 
                            temperatureClassType == AtgTemperatureClassType.ClassBcHigh || 
                            temperatureClassType == AtgTemperatureClassType.ClassCdHigh)
                        {
                            if (temperature > temperatureClass)
                            {
                                noOfHoursOutside++;
                            }
                        }
                        else if (temperature < temperatureClass)
                        {
                            noOfHoursOutside++;
                        }

                    }
                }

            }

            return (noOfHoursOutside, noOfCountedHours);
        }
    }
}
