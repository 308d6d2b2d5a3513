/*
 * Reports the latest available version through an out string, with a bool result.
 */
namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public interface IVersionServer
    {
        bool TryGetLatestVersion(out string latestVersion);
    }
}
