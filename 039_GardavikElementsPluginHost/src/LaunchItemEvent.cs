using Gardavik.Elements.Common;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// LaunchItemEvent is a specific event that is only launched in Gardavik.Elements.PluginHost.
    /// </summary>
    public class LaunchItemEvent : CompositeEvent<LaunchItemInformation>
    {
    }
}
