using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Acts as an event that is only allowed to be launched by PluginHost.
    /// </summary>
    public class LaunchCentralLibraryItemEvent : CompositeEvent<DomainObject>
    {
    }
}
