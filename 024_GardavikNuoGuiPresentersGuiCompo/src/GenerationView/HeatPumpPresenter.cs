/*
 * Holds no logic beyond a guarded, single InitView that checks the object is not disposed and then
 * lets the view finish initializing.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class HeatPumpPresenter : Presenter<IHeatPumpView>
    {
        private bool _isViewInitialized;

        public HeatPumpPresenter(IHeatPumpView view) : base(view)
        {
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The flag is set only after EndInitView returns, so if that call throws, a later
            // InitView is still allowed.
            View.EndInitView();
            _isViewInitialized = true;
        }
    }
}
