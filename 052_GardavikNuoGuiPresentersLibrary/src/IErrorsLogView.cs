/*
 * A view that lists error log items and shows counts of errors, warnings and messages. It exposes
 * toolbar filter toggles, raises events when the filter changes or the user asks to clear
 * everything, and can alert on a single item.
 */
using System;
using System.ComponentModel;

using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library
{
    public interface IErrorsLogView : IView
    {
        event EventHandler FilterChanged;

        event EventHandler RequestClearAll;

        //Toolbar filter states
        bool ShowErrors { get; set; }
        bool ShowWarnings { get; set; }
        bool ShowMessages { get; set; }

        void SetErrorCount(Int32 errorCount);
        void SetWarningCount(Int32 warningCount);
        void SetInfoCount(Int32 infoCount);
        void SetItems(BindingList<ErrorLogItemBase> items);
        void Alert(ErrorLogItemBase alertItem);
    }
}
