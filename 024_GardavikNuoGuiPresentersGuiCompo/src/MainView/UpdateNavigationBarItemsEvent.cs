/*
 * Aggregator event whose published payload is a single string.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    using Gardavik.Elements.Common;

    public  class UpdateNavigationBarItemsEvent : CompositeEvent<string>
    {
    }
}
