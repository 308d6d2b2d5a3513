/*
 * Its only work is a single guarded InitView: it checks the object is not disposed, rejects a
 * second call and tells the view to end initialization.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class StorageTankBiomassPresenter : Presenter<IStorageTankBiomassView>
    {
        private bool _isViewInitialized;

        public StorageTankBiomassPresenter(IStorageTankBiomassView view) : base(view)
        {
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The flag is set only after the view's call returns without throwing.
            View.EndInitView();
            _isViewInitialized = true;
        }
    }
}
