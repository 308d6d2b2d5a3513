/*
 * Declares three named chart categories for the results view.
 */
namespace Gardavik.IxleTor.Views.GuiComponents.ResultsView
{
    internal enum ChartCategory
    {
        MinMaxAvg,
        Financial,
        Custom
    }
}
