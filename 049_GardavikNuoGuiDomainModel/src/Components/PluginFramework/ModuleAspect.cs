/*
 * Module aspect data finds its serializer by resolving IModuleAspectDataSerializer from the
 * service locator, and reports false when none is registered.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    [Serializable]
    public class ModuleAspect : ModuleData
    {
        protected internal override bool TryGetSerializer(out IModuleDataSerializer serializer)
        {
            var result = ServiceLocator.Container.TryResolve<IModuleAspectDataSerializer>(out var moduleDataSerializer);
            serializer = moduleDataSerializer;
            return result;
        }
    }
}
