/*
 * Empty view contract that only inherits IView, adding no members.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.Link
{
    using Gardavik.Elements.Presenters;

    public interface ILink2View : IView
    {
    }
}
