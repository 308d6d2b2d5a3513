using System;
using System.Diagnostics;

namespace Gardavik.Elements.Presenters
{
    /// <summary>
    /// Event data that carries the view raising the event, fixed at construction and read-only
    /// afterwards.
    /// </summary>
    [DebuggerDisplay("view: {View}")]
    public abstract class ViewEventArgs<TView> : EventArgs
        where TView : IView
    {
        private readonly TView _view;

        protected ViewEventArgs(TView view)
        {
            _view = view;
        }

        public TView View
        {
            get { return _view; }
        }
    }
}
