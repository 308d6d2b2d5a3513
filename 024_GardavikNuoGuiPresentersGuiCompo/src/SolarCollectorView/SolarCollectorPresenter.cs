/*
 * Drives a solar collector view through a single initialization: InitView refuses a disposed or
 * already initialized presenter, then ends the view's initialization.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView
{
    public class SolarCollectorPresenter : Presenter<ISolarCollectorView>
    {
        private bool _isViewInitialized;

        public SolarCollectorPresenter(ISolarCollectorView view)
            : base(view)
        {
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.EndInitView();
            // The flag is set only after EndInitView returns, so if the view throws, InitView can
            // be called again.
            _isViewInitialized = true;
        }
    }
}
