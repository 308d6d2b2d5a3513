using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Helper methods for analysing time series of simulation results.
    /// </summary>
    public class ResultHelper
    {

        /// <summary>
        /// Gets the number hours above value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="maximumValue">The maximum value.</param>
        /// <returns>The amount of hours with values above the  <see cref="maximumValue"/> for the time series and method specified.</returns>
        public virtual int GetNumberOfHoursAboveValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, TValue maximumValue) where TValue : IComparable
        {
            // Counts only values strictly greater than maximumValue, so a value equal to the limit
            // is not counted. An empty series gives 0. methodGetValue runs on several threads at
            // once, so it must not change shared state.
            return timeSeries.AsParallel().Count(res => methodGetValue(res.Value).CompareTo(maximumValue) > 0);
        }

        /// <summary>
        /// Gets the number hours above value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>       
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="maximumValue">The maximum value.</param>
        /// <returns>The amount of hours with values above the  <see cref="maximumValue"/> for the time series and method specified.</returns>
        public virtual int GetNumberOfHoursAboveValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, bool> methodFilter, Func<TResult, TValue> methodGetValue, TValue maximumValue) where TValue : IComparable
        {
            // The filter runs before the comparison, so hours rejected by methodFilter are never
            // counted, whatever their value. Both delegates run in parallel and must be
            // thread-safe.
            return timeSeries.AsParallel()
                             .Where(res => methodFilter(res.Value))
                             .Count(res => methodGetValue(res.Value).CompareTo(maximumValue) > 0);
        }


        /// <summary>
        /// Gets the number hours below value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="minimumValue">The minimum value.</param>
        /// <returns>The amount of hours with values below the  <see cref="minimumValue"/> for the time series and method specified.</returns>
        public virtual int GetNumberOfHoursBelowValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, TValue minimumValue) where TValue : IComparable
        {
            // Counts only values strictly less than minimumValue, so a value equal to the limit is
            // not counted. An empty series gives 0.
            return timeSeries.AsParallel().Count(res => methodGetValue(res.Value).CompareTo(minimumValue) < 0);
        }


        /// <summary>
        /// Gets the number hours below value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="minimumValue">The minimum value.</param>
        /// <returns>The amount of hours with values below the  <see cref="minimumValue"/> for the time series and method specified.</returns>
        public virtual int GetNumberOfHoursBelowValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, bool> methodFilter, Func<TResult, TValue> methodGetValue, TValue minimumValue) where TValue : IComparable
        {
            // Only hours accepted by methodFilter are compared. For example, 8760 hours with 2000
            // passing the filter gives a count of at most 2000.
            return timeSeries.AsParallel()
                             .Where(res => methodFilter(res.Value))
                             .Count(res => methodGetValue(res.Value).CompareTo(minimumValue) < 0);
        }


        /// <summary>
        /// Gets the result with maximum value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="resultWithMaximumValue">The result with maximum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMaximumValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMaximumValue) where TValue : IComparable
        {
            // Aggregate without a seed throws InvalidOperationException on an empty sequence, so
            // the empty case is handled first and reported as false.
            if (timeSeries.Any())
            {
                // Only a strictly greater value replaces the current one. When several hours share
                // the maximum, which of them is returned depends on how PLINQ partitions the data,
                // so it can differ between runs. methodGetValue is called twice per comparison.
                var result = timeSeries.AsParallel()
                                       .Aggregate(
                                                  (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) > 0
                                                                      ? next
                                                                      : agg));
                // The timestamp is kept with the value so callers know when the extreme occurred.
                resultWithMaximumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMaximumValue = null;
            // A null out value and a false return always go together.
            return resultWithMaximumValue != null;
        }

        /// <summary>
        /// Gets the result with maximum value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="resultWithMaximumValue">The result with maximum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMaximumValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, bool> methodFilter, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMaximumValue) where TValue : IComparable
        {
            // The query is lazy, so Any and Aggregate each run it. methodFilter can therefore be
            // called more than once per entry.
            var query = timeSeries.AsParallel().Where(res => methodFilter(res.Value));
            // An empty filtered set would make the unseeded Aggregate throw, so it is reported as
            // false instead.
            if (query.Any())
            {
                var result = query.Aggregate(
                                             (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) > 0
                                                                 ? next
                                                                 : agg));
                resultWithMaximumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMaximumValue = null;
            return resultWithMaximumValue != null;
        }

        /// <summary>
        /// Gets the result with maximum value.
        /// </summary>
        /// <typeparam name="TFilterResults">The type of the t filter results.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeriesFilter">The time series filter.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="resultWithMaximumValue">The result with maximum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMaximumValue<TFilterResults, TResult, TValue>(Dictionary<DateTime, TFilterResults> timeSeriesFilter, Func<TFilterResults, bool> methodFilter, Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMaximumValue) where TValue : IComparable
        {
            // Only timestamps that pass the filter series and also exist in timeSeries take part.
            // Keys match on DateTime equality, which compares ticks and ignores Kind. Timestamps
            // missing from either dictionary are dropped silently.
            var query = timeSeriesFilter.AsParallel().Where(fres => methodFilter(fres.Value))
                                        .Join(timeSeries.AsParallel(), fres => fres.Key, res => res.Key,
                                              (fres, res) => res);
            // No overlap between the two series, or no hour passing the filter, gives false rather
            // than an exception.
            if (query.Any())
            {
                // Ties keep whichever candidate PLINQ meets first, so the chosen hour is not
                // guaranteed among equal maxima.
                var result = query.Aggregate(
                                             (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) > 0
                                                                 ? next
                                                                 : agg));
                resultWithMaximumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMaximumValue = null;
            return resultWithMaximumValue != null;
        }


        /// <summary>
        /// Gets the result with minimum value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <param name="resultWithMinimumValue">The result with minimum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMinimumValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMinimumValue) where TValue : IComparable
        {
            // Checked before aggregating, because an unseeded Aggregate throws on an empty
            // sequence.
            if (timeSeries.Any())
            {
                // Only a strictly smaller value replaces the current one. Among equal minima, the
                // hour returned depends on parallel partitioning.
                var result = timeSeries.AsParallel()
                                       .Aggregate(
                                                  (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) < 0
                                                                      ? next
                                                                      : agg));
                resultWithMinimumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMinimumValue = null;
            return resultWithMinimumValue != null;
        }

        /// <summary>
        /// Gets the result with minimum value.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="methodGetValue">The method get value.</param>
        /// <param name="resultWithMinimumValue">The result with minimum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMinimumValue<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, bool> methodFilter, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMinimumValue) where TValue : IComparable
        {
            // The filter runs again when Aggregate re-executes the lazy query, so it should have
            // no side effects.
            var query = timeSeries.AsParallel().Where(res => methodFilter(res.Value));
            // An empty filtered set is reported as false with a null result.
            if (query.Any())
            {
                var result = query.Aggregate(
                                             (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) < 0
                                                                 ? next
                                                                 : agg));
                resultWithMinimumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMinimumValue = null;
            return resultWithMinimumValue != null;
        }
        /// <summary>
        /// Gets the result with minimum value.
        /// </summary>
        /// <typeparam name="TFilterResults">The type of the t filter results.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeriesFilter">The time series filter.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">The method get value.</param>
        /// <param name="resultWithMinimumValue">The result with minimum value.</param>
        /// <returns>True of a record was found</returns>
        public virtual bool TryGetResultWithMinimumValue<TFilterResults, TResult, TValue>(Dictionary<DateTime, TFilterResults> timeSeriesFilter, Func<TFilterResults, bool> methodFilter, Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue, out TimedData<TResult> resultWithMinimumValue) where TValue : IComparable
        {
            // Filter and values come from two dictionaries joined on timestamp. An hour counts
            // only if it is in both and passes methodFilter.
            var query = timeSeriesFilter.AsParallel().Where(fres => methodFilter(fres.Value))
                                        .Join(timeSeries.AsParallel(), fres => fres.Key, res => res.Key,
                                              (fres, res) => res);
            // No matching hours gives false, which avoids the exception from an unseeded
            // Aggregate.
            if (query.Any())
            {
                // Equal minima are resolved by PLINQ processing order, not by time.
                var result = query.Aggregate(
                                             (agg, next) => (methodGetValue(next.Value).CompareTo(methodGetValue(agg.Value)) < 0
                                                                 ? next
                                                                 : agg));

                resultWithMinimumValue = TimedData<TResult>.Create(result.Key, result.Value);
            }
            else
                resultWithMinimumValue = null;
            return resultWithMinimumValue != null;
        }


        /// <summary>
        /// Gets the sum.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.</param>
        /// <returns>The sum of the values for the time series and method specified.</returns>
        public virtual TValue GetSum<TResult, TValue>(ParallelQuery<TResult> timeSeries, Func<TResult, TValue> methodGetValue) where TValue : struct, IDomainValueType<double>
        {
            // Values are summed as raw doubles and then wrapped back into TValue. An empty query
            // gives 0. Parallel summation adds in varying order, so the last bits of the total can
            // differ between runs. For example, 24 hours of 500 Wh gives 12000 Wh.
            return timeSeries.Sum(res => methodGetValue(res).Value).ToDomainValue<TValue>();
        }


        /// <summary>
        /// Gets the value distribution, meaning the amount of each unique value in the time series.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <returns>A dictionary with the amount of occurances for the filtered time series</returns>
        public virtual Dictionary<TValue, int> GetValueDistribution<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, TValue> methodGetValue)
        {
            // Each distinct value becomes a key with its number of hours. For example, values 20,
            // 21, 20 give {21: 1, 20: 2}. ToDictionary throws if methodGetValue returns null, and
            // OrderByDescending needs TValue to be comparable by the default comparer.
            return timeSeries.AsParallel().GroupBy(res => methodGetValue(res.Value)).OrderByDescending(group => group.Key).ToDictionary(group => group.Key, group => group.Count());
        }

        /// <summary>
        /// Gets the value distribution, meaning the amount of each unique value in the time series.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TValue">Return value of the method specified via methodGetValue.</typeparam>
        /// <param name="timeSeries">The time series.</param>
        /// <param name="methodFilter">Method to apply as filter on the time series given via <param name="timeSeries"/></param>
        /// <param name="methodGetValue">Method to be invoked on each value of the time series to  <param name="timeSeries"/> to retrieve the value we are interested in and which is of type  <typeparam name="TValue">TValue</typeparam>.></param>
        /// <returns>A dictionary with the amount of occurances for the filtered time series</returns>
        public virtual Dictionary<TValue, int> GetValueDistribution<TResult, TValue>(Dictionary<DateTime, TResult> timeSeries, Func<TResult, bool> methodFilter, Func<TResult, TValue> methodGetValue)
        {
            // Counts only the hours accepted by methodFilter, so the counts add up to the filtered
            // total, not the full series length.
            return timeSeries.AsParallel().Where(res => methodFilter(res.Value)).GroupBy(res => methodGetValue(res.Value)).OrderByDescending(group => group.Key).ToDictionary(group => group.Key, group => group.Count());
        }
    }
}
