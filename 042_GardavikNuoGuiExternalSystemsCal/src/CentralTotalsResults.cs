/*
 * Holds a CSV string and serializes it with a version number, so streams written by the older
 * layout, where the value sat under the Csv property name, still load into the field.
 */
using System;
using System.Runtime.Serialization;

using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class CentralTotalsResults : ISerializable
    {
        #region Serialization

        /// <summary>
        /// GetObjectData writes this into every stream, and a new value needs its own load branch
        /// in the constructor.
        /// </summary>
        private const int LatestVersion = 2;
        private readonly int _version;

        public CentralTotalsResults()
        {
        }

        protected CentralTotalsResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Streams from before versioning have no _version entry, so the catch treats them
                // as version 1.
                _version = info.GetInt32(nameof(_version));
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            if (_version < LatestVersion)
            {
                // If old data has no Csv entry, the exception is swallowed and _csv stays null.
                ConvertFromVersionOneToLatestVersion(info);
            }

            // Latest version
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // After either branch the object counts as the latest version, so a later save writes
            // version 2.
            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                _csv = info.GetAutoPropertyFieldValue<string>(nameof(Csv));
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _csv = info.GetBackingFieldValue<string>(nameof(_csv));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);
            // This key must match the one LoadLatestVersion reads.
            info.AddBackingFieldValue(nameof(_csv), _csv);
        }

        #endregion

        #region Properties

        private string _csv;
        [Gardavik.ComponentModel.DataAnnotations.Visible(false)]
        public virtual string Csv
        {
            get => _csv;
            set => _csv = value;
        }

        #endregion

    }
}
