/*
 * Presents its view with nothing to load; InitView is allowed once, ends the view's initialization
 * and sets a flag that makes later calls throw.
 */
using System;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    using System;
    using Elements.Presenters;

    public class IhgLightingPresenter : Presenter<IIhgLightingView>
    {
        bool _isViewInitialized;

        public IhgLightingPresenter(IIhgLightingView view)
            : base(view)
        {
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public override void InitView()
        {
            // Runs on every call, ahead of the once-only check.
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.EndInitView();
            _isViewInitialized = true;
        }
    }
}
