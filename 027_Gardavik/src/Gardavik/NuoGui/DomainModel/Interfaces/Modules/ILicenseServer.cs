#region using directives

using System;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Modules;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public interface ILicenseMigrationDialog
    {
        void ShowMessage(string message);

        bool ShowQuestion(string question);
    }
}

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public interface ILicenseServer
    {
        /// <summary>
        /// Lets the caller swap the fetcher, for example after proxy settings change.
        /// </summary>
        void SetHttpFetch(HttpFetch httpFetch);

        /// <summary>
        /// Gets the status for one module
        /// </summary>
        /// <param name="moduleCode">the module code</param>
        /// <returns>
        /// Returns true if the module is activated
        /// Returns false if the module is not activated
        /// Returns null if an error occurred
        /// </returns>
        /// 
        ModuleLicenseType? GetModuleActivationStatus(string moduleCode);

        /// <summary>
        /// Tries to activate the module
        /// </summary>
        /// <param name="moduleCode">the module code</param>
        /// <returns>
        /// Returns true if the activation of the module succeeded
        /// Return null if something unexpected happend or on error
        /// </returns>
        ModuleLicenseType? TryActivate(string moduleCode);

        /// <summary>
        /// Tries to detactivate the module
        /// </summary>
        /// <param name="moduleCode">the module code</param>
        /// <returns>
        /// Returns true if the deactivation of the module succeeded
        /// Return null if something unexpected happend or on error
        /// </returns>
        ModuleLicenseType? TryDeactivate(string moduleCode);

        /// <summary>
        /// Holds the text of the most recent failure; callers use it for logging rather than
        /// program logic.
        /// </summary>
        String LastError { get; } // Only for logging

        /// <summary>
        /// Returns the information for one module. Never throws an exception. Returns null if the module could not be found or some other problem occurred.
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <returns></returns>
        ModuleLicenseInfo GetLicensedModule(string moduleCode);
        /// <summary>
        /// A false result with connectionAvailable false means the server could not be reached, not
        /// that the credentials were rejected.
        /// </summary>
        bool TryLogin(int clientId, string email, string passWord, out bool connectionAvailable);
        LicenseType? GetLicenseTypeFromServer();
        /// <summary>
        /// endDate is an out value; its meaning when the check fails is up to the implementation.
        /// </summary>
        bool CheckModule(int clientId, string email, string moduleCode, out DateTime endDate);
        void StartDemoLog(string email);

        /// <summary>
        /// Gets migration data
        /// </summary>
        /// <param name="clientId">the client id</param>
        /// <param name="migrationData">the out parameter for migration data</param>
        /// <returns>
        /// returns true if succeeded
        /// else return false
        /// will return false in case of:
        /// 1. Error
        /// 2. No migration data possible
        /// </returns>
        bool TryGetMigrationData(int clientId, out LicenseMigrationData migrationData);
    }
}
