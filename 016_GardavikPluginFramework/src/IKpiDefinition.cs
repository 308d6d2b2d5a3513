using System.Collections.Generic;
using System.Drawing;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A feature that identifies a <see cref="DefinitionBase"/> as result definition that belongs to the theme "KPI".
    /// </summary>
    public interface IKpiDefinition : IResultDefinition
    {
        /// <summary>
        ///  Gets the theme (or category) that identifies the KPIs that belong to each other.
        /// </summary>
        string Theme { get; }

        /// <summary>
        /// Gets the format string that is used to further format the value returned by <see cref="GetValue"/>.
        /// </summary>
        string FormatString { get; }

        /// <summary>
        /// Gets the image that is used to identify this <see cref="IKpiDefinition"/>. Must not be <c>null</c>.
        /// </summary>
        Image Image { get; }

        /// <summary>
        /// Returns the value of this kpi definition using the passed in <paramref name="resultData"/> object.
        /// </summary>
        /// <param name="resultData">The result data.</param>
        double GetValue(object resultData);

        /// <summary>
        /// Gets the result value unit that is associated and needed to localize the KPI value.
        /// </summary>
        string ValueUnit { get; }

        /// <summary>Gets the type of the aggregation.</summary> 
        KpiAggregationType AggregationType { get; }

        /// <summary>
        /// Gets the aggregated value of the kpi.
        /// The aggregated value is calculated using the aggregation type of the kpi.
        /// If the value is not available an empty object is returned.
        /// </summary>
        /// <param name="kpiValues">All kpi values which are passed e.g. for one projects.</param>
        double? GetAggregatedValue(ICollection<double> kpiValues);

        /// <summary>
        /// Gets the default value that is used to identify when the Kpi will be marked as acceptable.
        /// </summary>
        double DefaultValueForKpiMarkAcceptable { get; }

        /// <summary>
        /// Gets the default value that is used to identify when the Kpi will be marked as excellent.
        /// </summary>
        double DefaultValueForKpiMarkExcellent { get; }
    }
}
