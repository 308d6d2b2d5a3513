/*
 * Declares a disposable export control whose own member is a Click event.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiDashboardImageExportView : IView, IDisposable
    {
        event EventHandler<EventArgs> Click;
    }
}
