// Stand-in for the license server's client: no license server can be had here, so every request is refused.
using System;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Modules;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Answers every license and version query without any network call: each query member sets
    /// LastError through Refuse and returns null, false or a fixed out value.
    /// </summary>
    public class LicenseServerJsonBased : ILicenseServer, IVersionServer
    {
        /// <summary>
        /// This is the only text LastError can ever hold, because Refuse is the sole writer and
        /// always writes this message.
        /// </summary>
        private const string NoLicenseServer = "No license server is available.";

        private HttpFetch _httpFetch;

        public LicenseServerJsonBased(HttpFetch httpFetch)
        {
            _httpFetch = httpFetch;
        }

        public void SetHttpFetch(HttpFetch httpFetch)
        {
            _httpFetch = httpFetch;
        }

        /// <summary>
        /// LastError is null until the first query runs, and from then on it stays NoLicenseServer
        /// for the life of the object.
        /// </summary>
        public string LastError { get; private set; }

        /// <summary>
        /// The module queries all return null, so callers receive no status and no license
        /// information.
        /// </summary>
        public ModuleLicenseType? GetModuleActivationStatus(string moduleCode) => Refuse<ModuleLicenseType?>(null);

        public ModuleLicenseType? TryActivate(string moduleCode) => Refuse<ModuleLicenseType?>(null);

        public ModuleLicenseType? TryDeactivate(string moduleCode) => Refuse<ModuleLicenseType?>(null);

        public ModuleLicenseInfo GetLicensedModule(string moduleCode) => Refuse<ModuleLicenseInfo>(null);

        public LicenseType? GetLicenseTypeFromServer() => Refuse<LicenseType?>(null);

        public bool TryLogin(int clientId, string email, string passWord, out bool connectionAvailable)
        {
            // The out flag reports no connection at all, alongside the failed login result.
            connectionAvailable = false;
            return Refuse(false);
        }

        public bool CheckModule(int clientId, string email, string moduleCode, out DateTime endDate)
        {
            // DateTime.MinValue is the end date returned with every refused module check.
            endDate = DateTime.MinValue;
            return Refuse(false);
        }

        /// <summary>
        /// Does nothing, and unlike every query member it leaves LastError unchanged.
        /// </summary>
        public void StartDemoLog(string email)
        {
        }

        public bool TryGetMigrationData(int clientId, out LicenseMigrationData migrationData)
        {
            migrationData = null;
            return Refuse(false);
        }

        public bool TryGetLatestVersion(out string latestVersion)
        {
            latestVersion = null;
            return Refuse(false);
        }

        /// <summary>
        /// Records the error and returns whatever failure value the caller passes, so each member
        /// can refuse in a single expression whatever its return type.
        /// </summary>
        private T Refuse<T>(T result)
        {
            LastError = NoLicenseServer;
            return result;
        }

        /// <summary>
        /// The migration state as the license file keeps it; an unknown text is the initial state.
        /// </summary>
        public static LicenseMigrationState GetMigrationState(string migrationState)
        {
            // Matching is exact and case-sensitive, so "Opt_In_Web", "initial_state" or null all
            // fall through to InitialState.
            switch (migrationState)
            {
                case "pre_inform_web":
                    return LicenseMigrationState.PreInformWeb;
                case "pre_inform_himt":
                    return LicenseMigrationState.PreInformHimt;
                case "opt_in_web":
                    return LicenseMigrationState.OptInWeb;
                case "opt_in_himt":
                    return LicenseMigrationState.OptInHimt;
                default:
                    return LicenseMigrationState.InitialState;
            }
        }

        /// <summary>
        /// Gives the inverse of GetMigrationState; for example, OptInWeb becomes "opt_in_web" and
        /// maps back to OptInWeb, while "initial_state" returns to InitialState only through the
        /// other method's default branch.
        /// </summary>
        public static string GetMigrationStateAsText(LicenseMigrationState migrationState)
        {
            switch (migrationState)
            {
                case LicenseMigrationState.InitialState:
                    return "initial_state";
                case LicenseMigrationState.PreInformWeb:
                    return "pre_inform_web";
                case LicenseMigrationState.PreInformHimt:
                    return "pre_inform_himt";
                case LicenseMigrationState.OptInWeb:
                    return "opt_in_web";
                case LicenseMigrationState.OptInHimt:
                    return "opt_in_himt";
                default:
                    // Reached only for a value outside the five named members, such as an integer
                    // cast to the enum.
                    throw new ArgumentOutOfRangeException(nameof(migrationState));
            }
        }
    }
}
