/*
 * Describes licence state and the calls that read it: an event-args type carries an error text, a
 * record pairs a licence type with a controlling-body flag, and the loader answers every licence
 * query with no licence and no active calculation modules. LoadLicenses only raises
 * LicensesChanged, and SaveLicenses does nothing. Static helpers turn the licence enums into
 * integers, rejecting values outside the accepted set, and build a localized licence label.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    public class ErrorOccuredEventArgs : EventArgs
    {
        public string Error { get; set; }

        public ErrorOccuredEventArgs(string error)
        {
            Error = error;
        }
    }

    public class CompanyInfo
    {
        public LicenseType LicenseType { get; set; }
        public bool IsControllingBody { get; set; }

        public CompanyInfo(LicenseType licenseType, bool isControllingBody)
        {
            LicenseType = licenseType;
            IsControllingBody = isControllingBody;
        }
    }

    /// <summary>
    /// Stand-in for the licence loader, whose licence source no part holds: it always refuses (no licence, no modules).
    /// </summary>
    public class Loader
    {
        /// <summary>
        /// Raised on each LoadLicenses call, yet the LicenseType read afterwards is still No.
        /// </summary>
        public event EventHandler LicensesChanged;

        public LicenseType LicenseType
        {
            get { return LicenseType.No; }
        }

        public void LoadLicenses()
        {
            LicensesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SaveLicenses()
        {
        }

        public CalculationModuleType GetActiveCalculationModules(ModuleLicenseType moduleLicenseType)
        {
            return CalculationModuleType.None;
        }

        public static int GetLicenseTypeAsInt(LicenseType licenseType)
        {
            // Checks against the declared order: No (0) through Check (6) pass, while Developer
            // (7) lies above Check and throws.
            if (licenseType < LicenseType.No || licenseType > LicenseType.Check)
            {
                throw new ArgumentOutOfRangeException(nameof(licenseType));
            }
            return (int)licenseType;
        }

        public static int GetModuleLicenseTypeAsInt(ModuleLicenseType moduleLicenseType)
        {
            // Only single values map, so AllLicenses (Full | Trial, value 3) matches no case and
            // throws.
            switch (moduleLicenseType)
            {
                case ModuleLicenseType.No:
                    return 0;
                case ModuleLicenseType.Full:
                    return 1;
                case ModuleLicenseType.Trial:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(moduleLicenseType));
            }
        }

        public static string GetLicenseAsString(LicenseType licenseType, bool isPositiveLicenseForModule)
        {
            var text = ResourceEnumConverter.ConvertToString(licenseType);
            // A non-positive module licence appends a trial marker; for example, Demo with false
            // yields Demo's localized name followed by " (trial)".
            return isPositiveLicenseForModule ? text : text + " (trial)";
        }
    }
}
