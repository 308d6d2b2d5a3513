/*
 * Lists the built-in host modules in a fixed order, each created with HostModuleInfo.Create and
 * true as its second argument. ContainerInitializerBase passes an instance of it to
 * PluginModuleInfoContainer.Init.
 */
namespace Gardavik.Elements.Main.Shared
{
    using System.Collections.Generic;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;

    public class HostModuleInfoProvider : IHostModuleInfoProvider
    {
        /// <summary>
        /// This is an iterator, so every enumeration runs Create again and yields new objects.
        /// Being virtual, it lets a subclass yield a different list.
        /// </summary>
        public virtual IEnumerable<HostModuleInfo> GetModules()
        {
            yield return HostModuleInfo.Create(typeof(NativeProjectModule), true);
            yield return HostModuleInfo.Create(typeof(BuildingModule), true);
            yield return HostModuleInfo.Create(typeof(NativeControlModule), true);
            yield return HostModuleInfo.Create(typeof(NativeRoomModule), true);
            yield return HostModuleInfo.Create(typeof(NativeVentilationModule), true);
            yield return HostModuleInfo.Create(typeof(NativeOrganizationModule), true);
            yield return HostModuleInfo.Create(typeof(NativeRequirementsModule), true);
            yield return HostModuleInfo.Create(typeof(NativeEmissionModule), true);
            yield return HostModuleInfo.Create(typeof(NativeEmissionDhwModule), true);
            yield return HostModuleInfo.Create(typeof(NativeBuildingPartModule), true);
            yield return HostModuleInfo.Create(typeof(NativeConstructionModule), true);
            yield return HostModuleInfo.Create(typeof(NativeModelModule), true);
            yield return HostModuleInfo.Create(typeof(EpaNta8800Module), true);
            yield return HostModuleInfo.Create(typeof(EpaNta8800PlusModule), true);
        }
    }
}
