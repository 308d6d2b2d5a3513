/*
 * Stores a plain-text and an XML report string and serializes them with a version number so older
 * streams can still be read. The deserialization constructor reads the stored version, loads the
 * fields in the layout for that version, and then marks the instance as current. GetObjectData
 * always writes the latest layout.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    [Serializable]
    public abstract class ReportResultsBase : ISerializable
    {
        /// <summary>
        /// Written by GetObjectData; a stream with no version entry is treated as version 1.
        /// </summary>
        private const int LatestVersion = 2;

        private readonly int _baseVersion;
        private string _report;
        private string _xmlReport;

        protected ReportResultsBase()
        {

        }

        protected ReportResultsBase(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // A version-1 stream has no "_baseVersion" entry, so GetInt32 throws
                // SerializationException, which selects version 1.
                _baseVersion = info.GetInt32("_baseVersion");
            }
            catch (SerializationException)
            {
                _baseVersion = 1;
            }

            if (_baseVersion < 2)
            {
                // Version-1 values are read by class and property name. If the first read succeeds
                // and the second fails, Report keeps its value and XmlReport stays null.
                ConvertFromVersionOneToLatestVersion(info);
            }

            if (_baseVersion == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // After loading, the instance counts as latest, so re-serializing it writes the
            // version-2 layout.
            _baseVersion = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                _report = info.GetAutoPropertyFieldValue<string>(nameof(ReportResultsBase), nameof(Report));
                _xmlReport = info.GetAutoPropertyFieldValue<string>(nameof(ReportResultsBase), nameof(XmlReport));
            }
            catch (SerializationException)
            {
                // property New in this version, not possible to convert.
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The names must match the keys written by GetObjectData, or this read fails.
            _report = info.GetBackingFieldValue<string>(nameof(_report));
            _xmlReport = info.GetBackingFieldValue<string>(nameof(_xmlReport));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_baseVersion), LatestVersion);
            info.AddBackingFieldValue(nameof(_report), _report);
            info.AddBackingFieldValue(nameof(_xmlReport), _xmlReport);
        }

        [Visible(false)]
        public virtual string Report
        {
            get { return _report; }
            set { _report = value; }
        }

        [Visible(false)]
        public virtual string XmlReport
        {
            get { return _xmlReport; }
            set { _xmlReport = value; }
        }
    }
}
