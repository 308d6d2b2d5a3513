/*
 * Contract for building target objects from data containers and reading member values from them.
 * TryGetSourceData follows the try pattern, and GetNumericPropertyValue returns null when there is
 * no number.
 */
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public interface IDataFactory
    {
        object CreateTarget(IDataContainer container, DataContainerContext dataContainerContext);

        void Clear();

        bool TryGetSourceData(IDataContainer container, MemberDefinition memberDefinition, DataContainerContext dataContainerContext, out object data);

        double? GetNumericPropertyValue(IDataContainer container, MemberDefinition memberDefinition, DataContainerContext dataContainerContext);
    }
}
