/*
 * Static table mapping each import error type to a severity. SettingsByType scans the list for the
 * entry whose type equals the argument, so entries are matched by value and their order here need
 * not follow the enum order.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class AcImportErrorTypeSettings
  {
    /// <summary>
    /// Linear search over the table; a type with no entry, such as AcImportErrorType.None, throws a
    /// plain Exception naming that type.
    /// </summary>
    public static AcImportErrorTypeSettings SettingsByType(AcImportErrorType errorType)
    {
      foreach (var s in Settings)
      {
        if (s.Type == errorType)
          return s;
      }

      throw new Exception("AcImportErrorTypeSettings.SettingsByType : " + errorType.ToString() +
                          " was not found in settings list!");
    }

    /// <summary>
    /// Eleven entries, one for each enum member except None; a new error type needs an entry here,
    /// or SettingsByType throws for it.
    /// </summary>
    static readonly List<AcImportErrorTypeSettings> Settings = new List<AcImportErrorTypeSettings>()
    {
      new AcImportErrorTypeSettings(AcImportErrorType.DxfEntityNotSupported, AcImportErrorSeverity.Ignore),
      new AcImportErrorTypeSettings(AcImportErrorType.InsertionPointNotFound, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.LineLengthTooSmall, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.LineNotConnected, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.RoomAlreadyContainsText, AcImportErrorSeverity.Warning),
      new AcImportErrorTypeSettings(AcImportErrorType.OverlappingLines, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.ChildFaceToSmall, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.ChildFaceToHigh, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.ChildFaceToWide, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.ChildFaceDoesNotFit, AcImportErrorSeverity.Error),
      new AcImportErrorTypeSettings(AcImportErrorType.ChildFaceOverlap, AcImportErrorSeverity.Error)
    };

    /// <summary>
    /// The constructor is private, so the static list is the only source of instances.
    /// </summary>
    AcImportErrorTypeSettings(AcImportErrorType type, AcImportErrorSeverity severity)
    {
      Type = type;
      Severity = severity;
    }

    AcImportErrorType Type { get; }

    public AcImportErrorSeverity Severity { get; }
  }
}
