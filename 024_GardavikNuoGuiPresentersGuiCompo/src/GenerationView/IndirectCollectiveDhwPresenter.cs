/*
 * Initializes its view once: after checking that the presenter is not disposed and has not already
 * run InitView, it calls EndInitView on the view and records that it did.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class IndirectCollectiveDhwPresenter : Presenter<IIndirectCollectiveDhwView>
    {
        private bool _isViewInitialized;

        public IndirectCollectiveDhwPresenter(IIndirectCollectiveDhwView view) : base(view)
        {
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // A repeated call throws InvalidOperationException rather than being ignored.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.EndInitView();
            _isViewInitialized = true;
        }
    }
}
