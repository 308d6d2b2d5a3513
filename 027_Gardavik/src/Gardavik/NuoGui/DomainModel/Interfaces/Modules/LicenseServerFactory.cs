/*
 * Builds license and version servers; each license server gets a new HTTP fetcher set up from the
 * resolved user settings, and version lookups use either that server or the container's
 * IIdpLicenseServer.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public static class LicenseServerFactory
    {
        public static ILicenseServer CreateLicenseServer()
        {
            var userSettings = ServiceLocator.Container.Resolve<UserSettings>();

            // With UseProxy set, the proxy is passed as address, colon and port, along with its
            // user and password.
            var httpFetch = userSettings.UseProxy
                ? new HttpFetch(userSettings.ProxyAddress + ":" + userSettings.ProxyPort, userSettings.ProxyUser, userSettings.ProxyPassword)
                : new HttpFetch();
            
            return new LicenseServerJsonBased(httpFetch);
        }

        public static IVersionServer CreateVersionServer(bool versionThroughIdp)
        {
            // The explicit cast throws InvalidCastException unless the created license server also
            // implements IVersionServer.
            if (!versionThroughIdp) return (IVersionServer)CreateLicenseServer();

            return CreateIdpVersionServer();
        }

        private static IVersionServer CreateIdpVersionServer()
        {
            return ServiceLocator.Container.Resolve<IIdpLicenseServer>();
        }
    }
}
