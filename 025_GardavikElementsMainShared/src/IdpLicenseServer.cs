/*
 * Obtains license data through a native login library and the latest released version through a
 * REST endpoint. The constructor initializes the login library and Dispose cleans it up, so the
 * library is in use only while an instance is alive. TryGetLicenseData derives the language and
 * login method from settings and calls Login. It then parses the returned JSON and maps its
 * numeric state to a TryResult. Any exception on that path yields LoggedOut with null license
 * data. TryGetLatestVersion does not depend on the login library and reports failure as false.
 */
using System;
using System.Globalization;
using log4net;
using Newtonsoft.Json;
using RestSharp;
using Utils.Login.Defines;
using Gardavik.Elements.Config;
using Gardavik.Elements.Main.Shared.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using GardavikLoginWrapper;

namespace Gardavik.Elements.Main.Shared
{
    internal class IdpLicenseServer : IIdpLicenseServer, IVersionServer, IDisposable
    {
        private readonly ApplicationSettings _applicationSettings;
        private readonly UserSettings _userSettings;
        private static readonly ILog DiagnosticLogger = LogManager.GetLogger("LicenseLog");

        public IdpLicenseServer(ApplicationSettings applicationSettings, UserSettings userSettings)
        {
            _applicationSettings = applicationSettings;
            _userSettings = userSettings;

            // This runs once per instance and is paired with Cleanup in Dispose, so Login and
            // Logout are only made between those two calls.
            GardavikLogin.Initialize();
            DiagnosticLogger.Debug("Initialization login through IDP");
        }

        public TryResult TryGetLicenseData(LoginStartMode loginStartMode, out LicenseData licenseData)
        {
            try
            {
                var language = GetLanguage();
                var loginMethod = GetLoginMethod();
                var logConfigFileName = _applicationSettings.IdpLoginLog;
                // Only Forced asks for an interactive login; every other start mode passes
                // isSilent as true.
                var isSilent = loginStartMode != LoginStartMode.Forced;

                var result = GardavikLogin.Login(language, loginMethod, callback: null, callBackParam: IntPtr.Zero, applicationId: "EL", logConfigFileName: logConfigFileName, isSilent: isSilent);
                return TryGetLoginData(result, out licenseData);
            }
            catch (Exception exception)
            {
                DiagnosticLogger.Error("Error getting login data from IDP", exception);
                licenseData = null;
                return TryResult.LoggedOut;
            }
        }

        public void Logout()
        {
            GardavikLogin.Logout();
        }

        private Language GetLanguage()
        {
            // Only an exact "nl" selects Dutch; "nl-NL", "NL" or null all fall back to English.
            return _userSettings.GuiCulture == "nl"
                ? Language.Dutch
                : Language.English;
        }

        private LoginMethod GetLoginMethod()
        {
            // An unrecognised login method throws here, and TryGetLicenseData then reports that as
            // LoggedOut.
            return _applicationSettings.IdpLoginMethod switch
            {
                "Default" => LoginMethod.Default,
                "WebView" => LoginMethod.Webview,
                _ => throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, _applicationSettings.IdpLoginMethod))
            };
        }

        private static TryResult TryGetLoginData(string loginResult, out LicenseData licenseData)
        {
            DiagnosticLogger.Debug("Raw login data from IDP: " + (loginResult ?? "null"));
            // A null login result means no data came back at all; it is treated as LoggedOut without
            // parsing.
            if (loginResult != null)
            {
                var loginData = JsonConvert.DeserializeObject<LoginData>(loginResult);
                // The license data is assigned before the state is mapped. If mapping throws, or
                // the JSON deserializes to null, the catch in TryGetLicenseData resets it to null.
                licenseData = loginData.LicenseData;
                var tryResult = GetTryResult(loginData.LoginState);
                // A null or empty error is logged as "No error", so the log line always carries
                // some text.
                var error = (string.IsNullOrEmpty(loginData.Error)) ? "No error" : loginData.Error;
                DiagnosticLogger.Debug($"Login state from IDP: {tryResult}; error: {error}");
                return tryResult;
            }
            licenseData = null;
            return TryResult.LoggedOut;
        }

        /// <summary>
        /// Maps the numeric login state from the login library's JSON to TryResult; an unknown
        /// number throws, which the caller turns into LoggedOut.
        /// </summary>
        private static TryResult GetTryResult(int loginState)
        {
            // Only state 1 counts as Connected. States 0, 2, 3 and 4 all collapse to LoggedOut, so
            // callers cannot tell them apart.
            return loginState switch
            {
                0 => TryResult.LoggedOut,
                1 => TryResult.Connected,
                2 => TryResult.LoggedOut,
                3 => TryResult.LoggedOut,
                4 => TryResult.LoggedOut,
                _ => throw new ArgumentOutOfRangeException(nameof(loginState), loginState, null)
            };
        }

        public bool TryGetLatestVersion(out string latestVersion)
        {
            // A new client is built on every call, so no connection state is kept between version
            // checks.
            var client = new RestClient(new RestClientOptions(_applicationSettings.IdpBaseUrl));
            var request = new RestRequest(_applicationSettings.IdpVersionResource);
            try
            {
                var versionData = client.Execute<VersionData>(request).Data;
                // A response without deserialized data leaves Data null, which becomes a null
                // version here rather than an exception.
                latestVersion = versionData?.Version;
            }
            catch (Exception exception)
            {
                DiagnosticLogger.Error("Error getting version from IDP", exception);
                latestVersion = null;
            }
            // Success means only that the version is non-null; an empty version string still
            // returns true.
            return latestVersion != null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released, so the library is cleaned up only through
            // the public Dispose.
            if (disposing)
            {
                GardavikLogin.Cleanup();
                DiagnosticLogger.Debug("Cleanup login through IDP");
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
