/*
 * Gathers the names of user settings as string constants, so callers refer to each setting through
 * one shared identifier rather than a repeated literal.
 */
namespace Gardavik.Elements.Config
{
  /// <summary>
  /// Container for the names of user settings.
  /// </summary>
  public static class UserSettingName
  {
    /// <summary>
    /// Because these are const fields, C# copies each value into every assembly that uses it at
    /// compile time, so a changed value reaches other assemblies only after they are rebuilt.
    /// </summary>
    public const string CallUpgrade = "CallUpgrade";
    public const string CentralLibraryFilePath = "CentralLibraryFilePath";
    public const string CurrentProject = "CurrentProject";
    public const string AutoFlushTime = "AutoFlushTime";
    public const string AutoSave = "AutoSave";
    public const string BackupWithSave = "BackupWithSave";
    public const string AutoSaveLocation = "AutoSaveLocation";
    public const string MaxNumberBackups = "MaxNumberBackups";
    public const string ProjectConfig = "ProjectConfig";
    /// <summary>
    /// The string value, not the field name, is the setting name. Here the value writes the prefix
    /// as "EP" while the field writes "Ep", and C# string equality is case-sensitive by default.
    /// </summary>
    public const string EpCheckApplication = "EPCheckApplication";
    public const string GuiCulture = "GuiCulture";
    public const string MruFiles = "MruFiles";
    public const string ShowSplash = "ShowSplash";
    public const string ShowAllMenuItems = "ShowAllMenuItems";
    public const string OpenFirstMenuItem = "OpenFirstMenuItem";
    public const string FormAfterOpenProject = "FormAfterOpenProject";
    public const string DashboardCheckedItems = "DashboardCheckedItems";
    public const string ProjectConfigFile = "ProjectConfigFile";
    public const string DashboardCollapsedItems = "DashboardCollapsedItems";
    public const string CheckVersion = "CheckVersion";
    public const string LicenseType = "LicenseType";
    public const string FullyLicensedModules = "FullyLicensedModules";
    public const string TrialModules = "TrialModules";
    public const string BimProject = "BimProject";
    public const string CameraPositions = "CameraPositions";
    public const string ShowStitch = "ShowStitch";
    public const string RenderDevice = "RenderDevice";
    public const string ModulesHighlightColor = "ModulesHighlightColor";
    public const string UseProxy = "UseProxy";
    public const string ProxyAddress = "ProxyAddress";
    public const string ProxyPort = "ProxyPort";
    public const string ProxyUser = "ProxyUser";
    public const string ProxyPassword = "ProxyPassword";
    public const string ClientNumber = "ClientNumber";
    public const string ClientEmail = "ClientEmail";
    public const string ClientPassword = "ClientPassword";
    /// <summary>
    /// Every value except EpCheckApplication matches its field name exactly, so renaming a field
    /// keeps its setting name as long as the string stays the same.
    /// </summary>
    public const string HideUseTemplateWarningMessage = "HideUseTemplateWarningMessage";
  }
}
