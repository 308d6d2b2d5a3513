/*
 * A view contract that adds no members of its own to IBaseView.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView
{
    using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

    public interface ITemplateContainerBaseView : IBaseView
    {
    }
}
