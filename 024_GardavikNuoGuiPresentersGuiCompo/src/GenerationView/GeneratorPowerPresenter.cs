/*
 * Presents a view whose setup needs no data from the presenter; InitView only tells the view to
 * end its initialization, and only once.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class GeneratorPowerPresenter : Presenter<IGeneratorPowerView>
    {
        /// <summary>
        /// Set after EndInitView succeeds, so a second InitView call throws instead of ending
        /// initialization twice.
        /// </summary>
        private bool _isViewInitialized;

        public GeneratorPowerPresenter(IGeneratorPowerView view) : base(view)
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
            _isViewInitialized = true;
        }
    }
}
