/*
 * Exception for a failed project upgrade, carrying either free text or a current-culture message
 * naming the failed script or the source and target versions. The last two constructors wrap the
 * database error as the inner exception. It holds no state of its own, so serialization is left
 * entirely to the base.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    [Serializable]
    public class ProjectUpgradeException : ElementsException
    {
        public ProjectUpgradeException()
        {
        }

        public ProjectUpgradeException(string message)
            : base(message)
        {
        }

        public ProjectUpgradeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Takes DbException rather than Exception, so both formatted constructors wrap only
        /// provider database errors.
        /// </summary>
        public ProjectUpgradeException(Version original, Version target, DbException innerDbException)
            : base(FormatMessage(original, target), innerDbException)
        {
        }

        public ProjectUpgradeException(string scriptName, DbException innerDbException)
            : base(FormatMessage(scriptName), innerDbException)
        {
        }

        protected ProjectUpgradeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static string FormatMessage(string scriptName)
        {
            return string.Format(CultureInfo.CurrentCulture, Resources.ProjectUpgradeException_ScriptMessageFormat, scriptName);
        }

        private static string FormatMessage(Version original, Version target)
        {
            return string.Format(CultureInfo.CurrentCulture, Resources.ProjectUpgradeException_VersionsMessageFormat, original, target);
        }
    }
}
