using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.Library.BaseClasses
{
    /// <summary>
    /// User control base of the views: holds the view's presenter and title, and starts and stops the presenter with the view.
    /// </summary>
    public class ViewBase : UserControl, IViewBase
    {
        public PresenterBase ViewPresenter { get; set; }

        public string Title { get; set; }

        public virtual void Init()
        {
            InitializeControls();
            ViewPresenter?.Init();
            SetBindings();
        }

        public virtual void DeInit()
        {
            ViewPresenter?.DeInit();
        }

        protected virtual void InitializeControls()
        {
        }

        protected virtual void SetBindings()
        {
        }

        protected virtual void UpdateControls()
        {
        }
    }
}
