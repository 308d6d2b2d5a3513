/*
 * Declares a license server contract that can also look up versions, plus the result states and
 * start modes used when it requests license data.
 */
namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public interface IIdpLicenseServer : IVersionServer
    {
        TryResult TryGetLicenseData(LoginStartMode loginStartMode, out LicenseData licenseData);
        void Logout();
    }

    public enum TryResult
    {
        Uninitialized,
        LoggedOut,
        Connected,
        Disconnected,
        MaxOfflineTimeExceeded
    }

    public enum LoginStartMode
    {
        Normal,
        CheckOnly,
        Forced
    }
}
