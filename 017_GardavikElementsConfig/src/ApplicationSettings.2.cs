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
        public const string MaximumRoomsForDetailedOutput = "MaxNumRoomsForDetailedOutput";
        public const string LocalApplicationFolder = "LocalApplicationFolder";
        public const string CommonDataFolder = "CommonDataFolder";
        public const string HeatLossCalculationEngineFolder = "HeatLossCalculationEngineFolder";
        public const string CoolingNeedCalculationEngineFolder = "CoolingNeedCalculationEngineFolder";
        public const string GeometryExportCalculationEngineFolder = "GeometryExportCalculationEngineFolder";
        public const string BuildingSimulationEngineFolder = "BuildingSimulationEngineFolder";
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

    public enum AspectsOperationsViewState
    {
        None,
        Input,
        Apply
    }

    public enum LicenseMigrationState
    {
        NotStarted,
        Notified,
        Invited,
        AdminAccountCreated,
        FullyMigrated,
    }

    public enum ReportGenerationType
    {
        Custom,
        Sequential,
        Parallel,
    }
}
