/*
 * Empty contract joining the base view with the results user control interface.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.Results;

    public interface IResultsChartsView : IViewBase, IResultsUserControl
    {
    }
}
