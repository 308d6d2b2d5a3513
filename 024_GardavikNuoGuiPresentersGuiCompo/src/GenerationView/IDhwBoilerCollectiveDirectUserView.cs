/*
 * Empty view contract inheriting IBaseView and adding nothing of its own.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

    public interface IDhwBoilerCollectiveDirectUserView : IBaseView
    {
    }
}
