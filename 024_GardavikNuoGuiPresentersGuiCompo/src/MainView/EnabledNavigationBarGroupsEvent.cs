namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    using Gardavik.Elements.Common;

    /// <summary>
    /// Represent the enabled navigation bar groups event.
    /// </summary>
    public class EnabledNavigationBarGroupsEvent : CompositeEvent<bool>
    {
    }
}
