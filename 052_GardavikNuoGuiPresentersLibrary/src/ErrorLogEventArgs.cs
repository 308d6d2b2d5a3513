/*
 * Event data that carries one error log item to handlers of ErrorsLogPresenter.ErrorLogAdded.
 */
using System;

namespace Gardavik.NuoGui.Presenters.Library
{
    public class ErrorLogEventArgs : EventArgs
    {
        private readonly ErrorLogItemBase _errorLogItem;

        public ErrorLogEventArgs(ErrorLogItemBase errorLogItem)
        {
            _errorLogItem = errorLogItem;
        }

        public ErrorLogItemBase ErrorLogItemBase
        {
            get { return _errorLogItem; }
        }
    }
}
