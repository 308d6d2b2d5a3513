/*
 * Exposes the view's ReportGeneratorPresenter alongside the shared IView contract.
 */
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IReportGeneratorView : IView
    {
        ReportGeneratorPresenter Presenter { get; }
    }
}
