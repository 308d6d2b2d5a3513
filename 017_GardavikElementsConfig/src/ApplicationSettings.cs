/*
 * Turns the string entries of a NameValueCollection into typed configuration values: plain
 * strings, expanded file and folder paths, validated integers and doubles, booleans and an enum.
 * Every typed property reads through GetValue, which throws InvalidOperationException when a key
 * is missing or empty, so a bad setting surfaces when it is first read rather than at
 * construction. Path-like values then pass through ExpandFileOrFolderName, which substitutes the
 * application version and the current UI language. TempLocation alone tolerates a missing key,
 * falling back to a per-process folder cached in a static field shared by all instances. Key
 * constants and the enums the settings use sit alongside.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using Gardavik.Elements.Config.Properties;

namespace Gardavik.Elements.Config
{
    /// <summary>
    /// Values are looked up on every property access and never cached, so changes to the wrapped
    /// collection show up on the next read.
    /// </summary>
    public class ApplicationSettings
    {
        /// <summary>
        /// Tokens replaced inside path values by ExpandFileOrFolderName; string.Replace with string
        /// arguments compares ordinally, so the tokens must appear in exactly this case.
        /// </summary>
        private const string UiCultureKey = "%UICULTURE%";
        private const string AppVersionKey = "%APPVERSION%";
        /// <summary>
        /// Null when built through the protected constructor; TryGetValue then reports every key as
        /// missing.
        /// </summary>
        private readonly NameValueCollection _appSettings;
        /// <summary>
        /// Static, so the fallback temp folder is shared by every instance in the AppDomain and
        /// reused once created.
        /// </summary>
        private static string _processTempFolder;

        /// <summary>
        /// Leaves _appSettings null, so a subclass must override each property it reads through
        /// GetValue, otherwise that read throws InvalidOperationException.
        /// </summary>
        protected ApplicationSettings() {}

        /// <summary>
        /// The collection is kept by reference, so later edits to it are seen by every property
        /// read.
        /// </summary>
        public ApplicationSettings(NameValueCollection appSettings)
        {
            _appSettings = appSettings;
        }

        /// <summary>
        /// Reads the indexer directly instead of going through GetValue, so a missing key yields
        /// null rather than an exception; ExpandFileOrFolderName uses this value, and
        /// string.Replace with a null replacement removes the version token.
        /// </summary>
        public virtual string AppVersion
        {
            get { return _appSettings["AppVersion"]; }
        }
        
        public virtual string IdpLoginMethod
        {
            get { return GetValue("IdpLoginMethod"); }
        }
        
        /// <summary>
        /// Path-valued properties like this one return the stored text after placeholder expansion;
        /// plain ones such as IdpLoginMethod return it unchanged.
        /// </summary>
        public virtual string IdpLoginLog
        {
          get
          {
            string fileName = GetValue("IdpLoginLog");
            return ExpandFileOrFolderName(fileName);
          }
        }

        public virtual string IdpBaseUrl
        {
            get { return GetValue("IdpBaseUrl"); }
        }

        public virtual string IdpVersionResource
        {
            get { return GetValue("IdpVersionResource"); }
        }

        public virtual string ModuleCodeMappings
        {
            get { return GetValue("ModuleCodeMappings"); }
        }

        public virtual string ClimateFiles
        {
            get
            {
                string fileName = GetValue("ClimateFiles");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string PhaseChangeMaterialDataPath
        {
            get
            {
                string fileName = GetValue("PhaseChangeMaterialDataPath");
                return ExpandFileOrFolderName(fileName);
            }
        }

        /// <summary>
        /// The only setting whose absence is not an error: a non-empty TempLocation entry is
        /// expanded and returned, otherwise the shared per-process folder is used.
        /// </summary>
        public virtual string TempLocation
        {
            get
            {
                string location;
                if (TryGetValue("TempLocation", out var parentTempFolder))
                {
                    location = ExpandFileOrFolderName(parentTempFolder);
                }
                else
                {
                    // create process default temp folder
                    if (_processTempFolder == null)
                    {
                        // Created on the first fallback read and reused afterwards; the configured
                        // value is still checked first on every read, so adding a TempLocation
                        // entry later takes precedence again.
                        _processTempFolder = CreateProcessTempFolder();
                    }
                    location = _processTempFolder;
                }
                return location;
            }
        }

        /// <summary>
        /// Demands unrestricted security permission from callers before reading process information
        /// and creating folders.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
        private static string CreateProcessTempFolder()
        {
            // Builds the path as <system temp>\Gardavik\<process name>\proc<pid>_<appdomain id>.
            // For example, pid 4120 in AppDomain 1 gives a folder named "proc4120_1". Including
            // both ids keeps concurrent instances and AppDomains apart.
            string processParentName =
              Path.Combine(Path.Combine(Path.GetTempPath(), "Gardavik"), Process.GetCurrentProcess().ProcessName);
            string processInstanceFolderName = string.Format(CultureInfo.InvariantCulture, 
                "proc{0}_{1}", 
                Process.GetCurrentProcess().Id,
                AppDomain.CurrentDomain.Id);
            string processTempFolder = Path.Combine(processParentName, processInstanceFolderName);
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // already exists, so a folder left over from an earlier process with the same pid and
            // AppDomain id is reused as is.
            Directory.CreateDirectory(processTempFolder);
        return processTempFolder;
        }

        public virtual string ReportFiles
        {
            get
            {
                string fileName = GetValue("ReportFiles");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string SampleFilesFolder
        {
            get
            {
                string fileName = GetValue("SampleFilesFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string HeatLossCalculationXsltForRtfReportComplete
        {
            get
            {
                string fileName = GetValue("HeatLossCalculationXsltForRtfReportComplete");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string HeatLossCalculationXsltForRtfReportBrief
        {
            get
            {
                string fileName = GetValue("HeatLossCalculationXsltForRtfReportBrief");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string CoolingNeedCalculationXsltForRtfReportComplete
        {
            get
            {
                string fileName = GetValue("CoolingNeedCalculationXsltForRtfReportComplete");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string CoolingNeedCalculationXsltForRtfReportBrief
        {
            get
            {
                string fileName = GetValue("CoolingNeedCalculationXsltForRtfReportBrief");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string BuildingSimulationXsltForRtfReportComplete
        {
            get
            {
                string fileName = GetValue("BuildingSimulationXsltForRtfReportComplete");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string BuildingSimulationXsltForRtfReportBrief
        {
            get
            {
                string fileName = GetValue("BuildingSimulationXsltForRtfReportBrief");
                return ExpandFileOrFolderName(fileName);
            }
        }

        /// <summary>
        /// Reads the key MaxNumRoomsForDetailedOutput, whose name differs from the property name.
        /// </summary>
        public virtual int MaximumRoomsForDetailedOutput
        {
            get
            {
                // Zero is accepted and negatives are rejected. NumberStyles.Integer allows
                // surrounding whitespace and a sign, so " 25 " gives 25, while "-3" parses and
                // then fails the range check; "2.5" or a value beyond int range fails parsing. The
                // message joins a formatted resource text naming the key with a fixed action text.
                if (!int.TryParse(GetValue("MaxNumRoomsForDetailedOutput"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) || result < 0)
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationSettings_NoPositiveIntExceptionFormat, "MaxNumRoomsForDetailedOutput") + Resources.InvalidConfigSetting_Action);
                return result;
            }
        }

        public virtual string LocalApplicationFolder
        {
          get
          {
            string fileName = GetValue("LocalApplicationFolder");
            return ExpandFileOrFolderName(fileName);
          }
        }

        public virtual string CommonDataFolder
        {
            get
            {
                string fileName = GetValue("CommonDataFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string HeatLossCalculationEngineFolder
        {
            get
            {
                string fileName = GetValue("HeatLossCalculationEngineFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string CoolingNeedCalculationEngineFolder
        {
            get
            {
                string fileName = GetValue("CoolingNeedCalculationEngineFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string GeometryExportCalculationEngineFolder
        {
            get
            {
                string fileName = GetValue("GeometryExportCalculationEngineFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string BuildingSimulationEngineFolder
        {
            get
            {
                string fileName = GetValue("BuildingSimulationEngineFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string EpgCalculationEngineFolder
        {
            get
            {
                string fileName = GetValue("EpgCalculationEngineFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        public virtual string PluginFolder
        {
            get
            {
                string fileName = GetValue("PluginFolder");
                return ExpandFileOrFolderName(fileName);
            }
        }

        /// <summary>
        /// The link properties from here on are not virtual, so subclasses cannot override them.
        /// </summary>
        public string LinkToBagWeb
        {
            get { return GetValue("LinkToBagWeb"); }
        }

        public string GardavikWebsiteProductElements
        {
            get { return GetValue("GardavikWebsiteProductElements"); }
        }

        public string GardavikWebShopProductElements
        {
            get { return GetValue("GardavikWebShopProductElements"); }
        }

        public string GardavikWebsiteGeneralConditions
        {
            get { return GetValue("GardavikWebsiteGeneralConditions"); }
        }

        public string GardavikWebsiteForgotPassword
        {
            get { return GetValue("GardavikWebsiteForgotPassword"); }
        }

        public string GardavikWebsiteSubscribeToNewsletter
        {
            get { return GetValue("GardavikWebsiteSubscribeToNewsletter"); }
        }

        public string GardavikTeamviewerDownload
        {
          get { return GetValue("GardavikTeamviewerDownload"); }
        }
      
      /// <summary>
      /// Convert.ToBoolean accepts "true" or "false" in any letter case with surrounding whitespace
      /// ignored; any other non-empty text throws FormatException, not InvalidOperationException.
      /// </summary>
      public virtual bool UseProjectLicensesForSaving
        {
            get { return Convert.ToBoolean(GetValue("UseProjectLicensesForSaving"), CultureInfo.InvariantCulture); }
        }

        public virtual bool UseProjectParallelLoading
        {
            get { return Convert.ToBoolean(GetValue("UseProjectParallelLoading"), CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Static and independent of the settings collection: the result depends only on the
        /// current thread's UI culture name.
        /// </summary>
        public static Uri HelpUrl
        {
            get
            {
                // Matches exact names only, so "nl-NL" and "nl" give the Dutch page, while "nl-BE"
                // or "en-US" fall to the default branch and throw.
                switch (CultureInfo.CurrentUICulture.Name)
                {
                    case "nl-NL":
                    case "nl":
                        return new Uri("https://help.gardavik.example/elements/nl/index.html");
                    case "en-GB":
                    case "en":
                        return new Uri("https://help.gardavik.example/elements/en/index.html");
                    default:
                        throw new InvalidOperationException(
                            string.Format(CultureInfo.CurrentCulture, Resources.Exception_NoHelpFileForCultureFormat, CultureInfo.CurrentUICulture.Name));
                }
            }
        }

        public string ApplicationStyleFileName
        {
            get { return GetValue("ApplicationStyleFileName"); }
        }

        public virtual ReportGenerationType ReportGenerationType
        {
            get
            {
                // Enum.TryParse here is case-sensitive, so "parallel" fails while "Parallel"
                // succeeds; a numeric string also parses, for example "1" gives Sequential.
                if (!Enum.TryParse(GetValue("ReportGenerationType"), out ReportGenerationType result))
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationsSettings_NoValueExceptionFormat, "ReportGenerationType") + Resources.InvalidConfigSetting_Action);
              return result;
            }
        }

        /// <summary>
        /// This and the next two integer properties follow the same pattern as
        /// MaximumRoomsForDetailedOutput: invariant-culture parse, zero allowed, negatives and
        /// non-integers rejected with InvalidOperationException.
        /// </summary>
        public virtual int MaximumRetryUponErrorCount
        {
          get
          {
            if (!int.TryParse(GetValue("MaximumRetryUponErrorCount"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) || result < 0)
              throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationSettings_NoPositiveIntExceptionFormat, "MaximumRetryUponErrorCount") + Resources.InvalidConfigSetting_Action);
            return result;
          }
        }

        public virtual int RetryUponErrorDelay
        {
          get
          {
            if (!int.TryParse(GetValue("RetryUponErrorDelay"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) || result < 0)
              throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationSettings_NoPositiveIntExceptionFormat, "RetryUponErrorDelay") + Resources.InvalidConfigSetting_Action);
            return result;
          }
        }

        public virtual double HeatTransferCoefficientConvectionIncreasedForPcm
        {
            get
            {
                // The allowed styles exclude a sign, whitespace and an exponent, so "-0.5" and
                // "1e3" fail parsing, while "1,250.5" is read as 1250.5 under the invariant
                // culture; zero passes.
                if (!double.TryParse(GetValue("HeatTransferCoefficientConvectionIncreasedForPcm"), NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var result) || result < 0.0)
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationSettings_NoPositiveDoubleExceptionFormat, "HeatTransferCoefficientConvectionIncreasedForPcm") + Resources.InvalidConfigSetting_Action);
                return result;
            }
        }

        public virtual int MaximumReportSizeForDisplay
        {
            get
            {
                if (!int.TryParse(GetValue("MaximumReportSizeForDisplay"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) || result < 0)
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ApplicationSettings_NoPositiveIntExceptionFormat, "MaximumReportSizeForDisplay") + Resources.InvalidConfigSetting_Action);
                return result;
            }
        }

        /// <summary>
        /// Central lookup for required keys: an absent key, a null collection and an empty string
        /// all throw InvalidOperationException with a message naming the key.
        /// </summary>
        private string GetValue(string key)
        {
            if (!TryGetValue(key, out var value))
                throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.ApplicationsSettings_NoValueExceptionFormat, key) + Resources.InvalidConfigSetting_Action);
            return value;
        }

        /// <summary>
        /// Treats an empty string the same as a missing key, so a setting written with an empty
        /// value counts as not configured.
        /// </summary>
        private bool TryGetValue(string key, out string value)
        {
            // The null-conditional access covers the null collection left by the protected
            // constructor.
            value = _appSettings?[key];
            return !String.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Expansion runs in a fixed order: UserSettings.ExpandFileName first, then the version
        /// token, then the UI culture token. For example, if ExpandFileName returns
        /// "Reports\%APPVERSION%\%UICULTURE%", AppVersion is "4.2" and the UI culture is nl-NL, the
        /// result is "Reports\4.2\nl".
        /// </summary>
        private string ExpandFileOrFolderName(string fileOrFolderName)
        {
            fileOrFolderName = UserSettings.ExpandFileName(fileOrFolderName);
            fileOrFolderName = fileOrFolderName.Replace(AppVersionKey, AppVersion);
            // TwoLetterISOLanguageName drops the region, so en-GB and en-US both give "en".
            return fileOrFolderName.Replace(UiCultureKey, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
        }
    }
}

namespace Gardavik.Elements.Config
{
    /// <summary>
    /// Possible application setting keys.
    /// </summary>
    public static class ApplicationSettingKey
    {
        public const string AppVersion = "AppVersion";
        public const string IdpLoginMethod = "IdpLoginMethod";
        public const string IdpLoginLog = "IdpLoginLog";
        public const string IdpBaseUrl = "IdpBaseUrl";
        public const string IdpVersionResource = "IdpVersionResource";
        public const string ModuleCodeMappings = "ModuleCodeMappings";
        public const string ClimateFiles = "ClimateFiles";
        public const string PhaseChangeMaterialDataPath = "PhaseChangeMaterialDataPath";
        public const string TempLocation = "TempLocation";
        public const string ReportFiles = "ReportFiles";
        public const string SampleFilesFolder = "SampleFilesFolder";
        public const string HeatLossCalculationXsltForRtfReportComplete = "HeatLossCalculationXsltForRtfReportComplete";
        public const string HeatLossCalculationXsltForRtfReportBrief = "HeatLossCalculationXsltForRtfReportBrief";
        public const string CoolingNeedCalculationXsltForRtfReportComplete = "CoolingNeedCalculationXsltForRtfReportComplete";
        public const string CoolingNeedCalculationXsltForRtfReportBrief = "CoolingNeedCalculationXsltForRtfReportBrief";
        public const string BuildingSimulationXsltForRtfReportComplete = "BuildingSimulationXsltForRtfReportComplete";
        public const string BuildingSimulationXsltForRtfReportBrief = "BuildingSimulationXsltForRtfReportBrief";
        /// <summary>
        /// Every constant's value equals its name except this one, whose value matches the key read
        /// by MaximumRoomsForDetailedOutput.
        /// </summary>
        public const string MaximumRoomsForDetailedOutput = "MaxNumRoomsForDetailedOutput";
        public const string LocalApplicationFolder = "LocalApplicationFolder";
        public const string CommonDataFolder = "CommonDataFolder";
        public const string HeatLossCalculationEngineFolder = "HeatLossCalculationEngineFolder";
        public const string CoolingNeedCalculationEngineFolder = "CoolingNeedCalculationEngineFolder";
        public const string GeometryExportCalculationEngineFolder = "GeometryExportCalculationEngineFolder";
        public const string BuildingSimulationEngineFolder = "BuildingSimulationEngineFolder";
        public const string EpgCalculationEngineFolder = "EpgCalculationEngineFolder";
        public const string PluginFolder = "PluginFolder";
        public const string LinkToBagWeb = "LinkToBagWeb";
        public const string GardavikWebsiteProductElements = "GardavikWebsiteProductElements";
        public const string GardavikWebShopProductElements = "GardavikWebShopProductElements";
        public const string GardavikWebsiteGeneralConditions = "GardavikWebsiteGeneralConditions";
        public const string GardavikWebsiteForgotPassword = "GardavikWebsiteForgotPassword";
        public const string GardavikWebsiteSubscribeToNewsletter = "GardavikWebsiteSubscribeToNewsletter";
        public const string GardavikTeamviewerDownload = "GardavikTeamviewerDownload";
        public const string UseProjectLicensesForSaving = "UseProjectLicensesForSaving";
        public const string UseProjectParallelLoading = "UseProjectParallelLoading";
        public const string ApplicationStyleFileName = "ApplicationStyleFileName";
        public const string ReportGenerationType = "ReportGenerationType";
        public const string MaximumRetryUponErrorCount = "MaximumRetryUponErrorCount";
        public const string RetryUponErrorDelay = "RetryUponErrorDelay";
        public const string HeatTransferCoefficientConvectionIncreasedForPcm = "HeatTransferCoefficientConvectionIncreasedForPcm";
        public const string MaximumReportSizeForDisplay = "MaximumReportSizeForDisplay";
    }

    /// <summary>
    /// None is the zero value, so a newly created AspectsOperationsSettingsMain starts in this view
    /// state.
    /// </summary>
    public enum AspectsOperationsViewState
    {
        None,
        Input,
        Apply
    }

    /// <summary>
    /// The first five members take the values 0 to 4 in order; each later member is an alias with
    /// the same value as the member it names, so the two compare equal and turning the value back
    /// into a name can yield either.
    /// </summary>
    public enum LicenseMigrationState
    {
        NotStarted,
        Notified,
        Invited,
        AdminAccountCreated,
        FullyMigrated,
        InitialState = NotStarted,
        PreInformWeb = Notified,
        PreInformHimt = Invited,
        OptInWeb = AdminAccountCreated,
        OptInHimt = FullyMigrated,
    }

    /// <summary>
    /// Parsed by name from the ReportGenerationType setting; Custom, as the zero value, is also
    /// what default(ReportGenerationType) gives.
    /// </summary>
    public enum ReportGenerationType
    {
        Custom,
        Sequential,
        Parallel,
    }
}
