/*
 * A view contract that takes every member from IBaseView alone.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    using Gardavik.NuoGui.Presenters.Library;

    public interface IPerimeterCorrectionView : IBaseView
    {
    }
}
