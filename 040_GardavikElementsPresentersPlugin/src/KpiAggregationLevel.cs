/*
 * Levels at which KPIs aggregate, with None as the zero value.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public enum KpiAggregationLevel
    {
        None,
        Root,
        Theme,
        Detail
    }
}
