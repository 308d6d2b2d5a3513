/*
 * Three layered view contracts: every view links back to its presenter and has a title, bindable
 * views add a binding source and a refresh, and component views add an input mode.
 */
using System.Windows.Forms;

namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    public interface IViewBase
    {
        PresenterBase ViewPresenter { get; set; }

        string Title { get; set; }
    }

    public interface IViewBindableBase : IViewBase
    {
        BindingSource ViewBindingSource { get; set; }

        void SetSource(object dataSource);

        bool UpdateView();
    }

    public interface IViewComponentBase : IViewBindableBase, IViewBase
    {
        ComponentInputModeType ViewInputMode { get; set; }
    }
}
