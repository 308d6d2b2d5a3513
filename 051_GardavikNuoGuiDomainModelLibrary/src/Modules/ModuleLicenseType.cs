/*
 * Declares the module licence flags and the product licence kinds, each with alias names, along
 * with the handler delegate for error events.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.EnumResources;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    [Flags]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ModuleLicenseType
    {
        No = 0,
        Full = 1,
        Trial = 2,
        None = No,
        FullLicense = Full,
        TrialLicense = Trial,
        /// <summary>
        /// Sets both bits (value 3); Loader.GetModuleLicenseTypeAsInt rejects this combination.
        /// </summary>
        AllLicenses = Full | Trial,
    }

    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LicenseType
    {
        No,
        Gardavik,
        Demo,
        Standard,
        Educational,
        Student,
        Check,
        Developer,
        /// <summary>
        /// These aliases share values with the names above, so each pair cannot be told apart at
        /// run time.
        /// </summary>
        NoLicense = No,
        PartnerLicense = Gardavik,
        TrialLicense = Demo,
        FullLicense = Standard,
        ConnectedBuildingWorkgroupAdministrator = Educational,
        FullBimLicenseWorkgroupAdministrator = Student,
        WorkgroupSupervisor = Check
    }

    public delegate void ErrorOccuredEventHandler(object sender, ErrorOccuredEventArgs e);
}
