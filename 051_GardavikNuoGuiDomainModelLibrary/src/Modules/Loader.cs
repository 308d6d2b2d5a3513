using System;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    /// <summary>
    /// Event data carrying an error message as a string; the constructor stores it unchanged, null
    /// included.
    /// </summary>
    public class ErrorOccuredEventArgs : EventArgs
    {
        public string Error { get; set; }

        public ErrorOccuredEventArgs(string error)
        {
            Error = error;
        }
    }

    /// <summary>
    /// Pairs a company's licence category with whether it is a controlling body.
    /// </summary>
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
}
