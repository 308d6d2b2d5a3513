/*
 * Initializes its view exactly once; the presenter keeps no state besides a flag recording that
 * EndInitView has been called.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class StorageTankPresenter : Presenter<IStorageTankView>
    {
        private bool _isViewInitialized;

        public StorageTankPresenter(IStorageTankView view) : base(view)
        {
        }

        /// <summary>
        /// A second call throws InvalidOperationException, and the flag is never reset, so this
        /// instance cannot initialize its view again.
        /// </summary>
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
