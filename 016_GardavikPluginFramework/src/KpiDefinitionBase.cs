/*
 * Result definition for a key performance indicator: it extracts a Double from result data and
 * folds many such values into one according to AggregationType. GetAggregatedValue is the entry
 * point. It maps an empty input to null and otherwise dispatches to average, sum, minimum, maximum
 * or the overridable custom hook. Subclasses that choose Custom must override
 * GetCustomAggregatedValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Default KPI base class
	/// </summary>
	/// <typeparam name="TData">Derived IResultData type for this KpiDefinition</typeparam>
	public abstract class KpiDefinitionBase<TData> : ResultDefinition<TData>, IKpiDefinition, IResultDefinition
	{
		/// <summary>
		/// Gets the theme (category of a KPI).
		/// </summary>
		public abstract String Theme { get; }

		/// <summary>
		/// Gets the KPI value of the type-agnostic resultData.
		/// </summary>
		/// <param name="resultData">The result data as given by the host. Returned as an Object.</param>
		/// <exception cref="System.InvalidCastException">If resultData is not of the expected type.</exception>
		public abstract Double GetValue(Object resultData);

		/// <summary>
		/// Gets the unit in which the kpi is expressed.
		/// </summary>
		public abstract String ValueUnit { get; }

		/// <summary>
		/// Gets the type of the aggregation.
		/// </summary>
		public abstract KpiAggregationType AggregationType { get; }

		/// <summary>
		/// Gets the format string.
		/// </summary>
		/// <value>The format string.</value>
	    public virtual String FormatString
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// Gets the KPI value shown as Image.
		/// </summary>
        /// <value>The image.</value>
		public virtual Image Image
		{
			get { return null; }
		}

        /// <summary>
        /// Gets the default (KPI) target value for Excellent. Could depend on the ModelKind
        /// </summary>
        public abstract Double DefaultValueForKpiMarkExcellent { get; }

        /// <summary>
        /// Gets the default (KPI) target value for Acceptable. Could depend on the ModelKind
        /// </summary>
        public abstract Double DefaultValueForKpiMarkAcceptable { get; }

		/// <summary>
		/// Get the result of the aggregation
		/// </summary>
		/// <param name="kpiValues">The kpi values of which to get the result.</param>
		/// <returns>The kpi value.</returns>
		/// <exception cref="System.InvalidOperationException">If the kpiValues are empty, for KpiMethods for which this is not legal (e.g. Sum, but not Average)</exception>
		/// <exception cref="System.InvalidOperationException">If AggregationType is unknown</exception>
		/// <exception cref="System.NotImplementedException">If AggregationType is Custom, but GetCustomAggregatedValue is not implemented</exception>
		public Double? GetAggregatedValue(ICollection<Double> kpiValues)
		{
			// An empty collection returns null before AggregationType is read, so empty input
			// never throws, not even for an unsupported type. A null collection makes Any throw
			// ArgumentNullException.
			if (!kpiValues.Any())
			{
				return null;
			}

            Double aggregatedValue;
			// Example with values {2, 4, 9}: Average gives 5, Sum 15, Minimum 2 and Maximum 9.
			switch (AggregationType)
			{
				case KpiAggregationType.Average:
					aggregatedValue = GetAverage(kpiValues);
					break;
				case KpiAggregationType.Sum:
					aggregatedValue = GetSum(kpiValues);
					break;
				case KpiAggregationType.Minimum:
					aggregatedValue = GetMinimum(kpiValues);
					break;
				case KpiAggregationType.Maximum:
					aggregatedValue = GetMaximum(kpiValues);
					break;
				case KpiAggregationType.Custom:
					// Custom defers to the virtual hook, which throws NotImplementedException
					// unless a subclass overrides it.
					aggregatedValue = GetCustomAggregatedValue(kpiValues);
					break;
				default:
					// Any value outside the five handled ones, such as an integer cast to the
					// enum, throws with that value formatted invariantly into the resource
					// message.
					throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.ValueNotSupported, AggregationType));
			}

			// The Double converts implicitly to Double?, so a non-empty input never produces null.
			return aggregatedValue;
		}

		/// <summary>
		/// Gets the custom aggregated kpi value.
		/// </summary>
		/// <param name="kpiValues">The kpi values.</param>
		/// <returns></returns>
		/// <exception cref="System.NotImplementedException">if this method is not overridden</exception>
		protected internal virtual Double GetCustomAggregatedValue(ICollection<Double> kpiValues)
		{
			// Overrides receive the same non-empty collection that GetAggregatedValue was given.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Validates that the collection is not empty.
		/// </summary>
		/// <param name="kpiValues">The collection of kpi values.</param>
		/// <exception cref="System.InvalidOperationException">thrown if the collection is empty</exception>
		protected void ValidateNotEmpty(ICollection<Double> kpiValues)
		{
			if (!kpiValues.Any())
			{
				// The message names the KPI through Caption, so the failing indicator can be
				// identified.
				throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.KpiDefinitionBase_NoKpiValuesFormat, Caption));
			}
		}

		private Double GetAverage(ICollection<Double> kpiValues)
		{
			ValidateNotEmpty(kpiValues);
			return kpiValues.Average();
		}

		private static Double GetSum(IEnumerable<Double> kpiValues)
		{
			return kpiValues.Sum();
		}

		private Double GetMinimum(ICollection<Double> kpiValues)
		{
			ValidateNotEmpty(kpiValues);
			return kpiValues.Min();
		}

		private Double GetMaximum(ICollection<Double> kpiValues)
		{
			ValidateNotEmpty(kpiValues);
			return kpiValues.Max();
		}
	}
}
