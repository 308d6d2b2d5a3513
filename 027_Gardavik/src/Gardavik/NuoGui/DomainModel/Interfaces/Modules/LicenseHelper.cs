using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Gardavik.NuoGui.DomainModel.Library.Modules;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Helpers for the license file and the project license key.
    /// </summary>
    public static class LicenseHelper
    {
        private static string _userId;

        /// <summary>
        /// The user a license file belongs to; the Windows user name unless it was set.
        /// </summary>
        public static string UserId
        {
            get { return _userId ?? Environment.UserName; }
            set { _userId = value; }
        }

        /// <summary>
        /// The text of the given bytes as they stand.
        /// </summary>
        public static string Decode(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes);
        }

        public static string Md5(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                return string.Concat(hash.Select(b => b.ToString("x2", CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// Parses a "dd-MM-yyyy" end date; a missing or unreadable date has already expired.
        /// </summary>
        public static DateTime GetExpirationDate(string endDate)
        {
            return DateTime.TryParseExact(endDate, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
        }

        /// <summary>
        /// Reads the license type number of the license file ("1" to "6"); anything else is Demo.
        /// </summary>
        public static LicenseType GetLicenseTypeFromString(string licenseType)
        {
            return int.TryParse(licenseType, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) && value >= (int)LicenseType.Gardavik && value <= (int)LicenseType.Check
                ? (LicenseType)value
                : LicenseType.Demo;
        }
    }
}
