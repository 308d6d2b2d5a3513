/*
 * Generic presenter base that exposes its view as the specific view type.
 */
namespace Gardavik.Elements.Presenters
{
    public abstract class Presenter<TView> : PresenterBase
        where TView : IView
    {
        protected Presenter (TView view)
            : base(view)
        {
        }

        public TView View { get { return (TView) base.View; } }
    }
}
