/*
 * Adds no members to IModuleDataSerializer; it only distinguishes implementing types.
 */
namespace Gardavik.NuoGui.DomainModel.Library.PluginFramework
{
    public interface IModuleResultDataSerializer : IModuleDataSerializer
    {
    }
}
