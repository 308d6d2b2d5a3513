/*
 * Minimal presenter for an ILink2View: InitView only checks that the presenter has not been
 * disposed and allows just one initialization, throwing on a second call.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.Link
{
    using System;
    using Gardavik.Elements.Presenters;

    public class Link2ViewPresenter : Presenter<ILink2View>
    {
        private bool _isViewInitialized;


        public Link2ViewPresenter(ILink2View view)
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

            _isViewInitialized = true;
        }


    }
}
