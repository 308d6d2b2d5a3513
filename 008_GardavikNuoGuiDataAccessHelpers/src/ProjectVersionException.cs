/*
 * Exception describing how a database's version relates to a reference version. ComparisonResult
 * classifies the pair, and Message is rebuilt from that classification on every read, so it
 * reflects the stored versions instead of any text handed to the base. Both versions are
 * serialized under their own keys and restored by the serialization constructor.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    [Serializable]
    public class ProjectVersionException : ElementsException
    {
        public ProjectVersionException()
        {
        }

        public ProjectVersionException(string message)
            : base(message)
        {
        }

        public ProjectVersionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes no message to the base; Message is computed from the two versions instead.
        /// </summary>
        public ProjectVersionException(Version databaseVersion, Version referenceVersion)
        {
            DatabaseVersion = databaseVersion;
            ReferenceVersion = referenceVersion;
        }

        protected ProjectVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            DatabaseVersion = (Version)info.GetValue("DatabaseVersion", typeof(Version));
            ReferenceVersion = (Version)info.GetValue("ReferenceVersion", typeof(Version));
        }

        public Version DatabaseVersion { get; private set; }

        public Version ReferenceVersion { get; private set; }

        /// <summary>
        /// Uses Version's comparison operators, e.g. database 1.2 against reference 1.3 gives
        /// NoLongerSupported and 2.0 against 1.3 gives NewerThanCurrent; when both are null, as
        /// after the message constructors, neither operator holds and the result is NoMisMatch.
        /// </summary>
        public VersionValidationResult ComparisonResult
        {
            get
            {
                VersionValidationResult result;

                if (DatabaseVersion < ReferenceVersion)
                {
                    result = VersionValidationResult.NoLongerSupported;
                }
                else if (DatabaseVersion > ReferenceVersion)
                {
                    result = VersionValidationResult.NewerThanCurrent;
                }
                else
                {
                    result = VersionValidationResult.NoMisMatch;
                }

                return result;
            }
        }

        public override string Message
        {
            get
            {
                var comparisonResult = ComparisonResult;
                return BuildMessage(comparisonResult);
            }
        }

        /// <summary>
        /// The versions are stored with their type so the serialization constructor can cast them
        /// back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("DatabaseVersion", DatabaseVersion, typeof(Version));
            info.AddValue("ReferenceVersion", ReferenceVersion, typeof(Version));
        }

        /// <summary>
        /// The three texts are Dutch; only the NoMisMatch text leaves out the reference version,
        /// and any other enum value throws ArgumentOutOfRangeException.
        /// </summary>
        private string BuildMessage(VersionValidationResult comparisonResult)
        {
            switch (comparisonResult)
            {
                case VersionValidationResult.NoMisMatch:
                    return string.Format(CultureInfo.CurrentCulture,
                        "De versie [{0}] van de database komt overeen met de verwezen versie.", DatabaseVersion);
                case VersionValidationResult.NoLongerSupported:
                    return string.Format(CultureInfo.CurrentCulture, "De versie [{0}] van de database wordt niet langer ondersteund door versie [{1}].",
                        DatabaseVersion, ReferenceVersion);
                case VersionValidationResult.NewerThanCurrent:
                    return string.Format(CultureInfo.CurrentCulture, "De versie [{0}] van de database is nieuwer dan de verwezen versie [{1}].",
                        DatabaseVersion, ReferenceVersion);
                default:
                    throw new ArgumentOutOfRangeException("comparisonResult", comparisonResult,
                        string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_UnhandledValueFormat, comparisonResult));
            }
        }
    }
}
