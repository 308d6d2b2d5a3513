/*
 * Declares a view that holds a settable report control.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IModuleControlReportView : IView
    {
        IReportView ReportControl { get; set; }

    }
}
