/*
 * Exposes the data container that an implementing type wraps.
 */
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.PluginHost
{
    internal interface IModuleDataContainer
    {
        IDataContainer WrappedDataContainer { get; }
    }
}
