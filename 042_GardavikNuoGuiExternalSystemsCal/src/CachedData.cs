/*
 * Holds one optional value of type TData with a flag that says whether it has been set, and
 * serializes both with a version number. Setting Data raises the flag, Clear drops both, and
 * reading Data while the flag is down throws. The deserializing constructor uses the stored
 * version to choose between the older and the current key names.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class CachedData<TData> : ISerializable
    {
        private const int LatestVersion = 2;
        private readonly int _version;

        private bool _hasData;
        private TData _data;

        /// <summary>
        /// A missing "_version" entry marks a version 1 stream, which is read under its old names,
        /// while version 2 is read under the current ones. A higher version matches neither branch,
        /// so both fields keep their defaults and HasData reads false.
        /// </summary>
        protected CachedData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException) //Version added in version 2
            {
                _version = 1;
            }
            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }
            if (_version == 2)
            {
                LoadLatestVersion(info);
            }
            _version = LatestVersion;
        }

        /// <summary>
        /// A SerializationException from either read is swallowed, so the object keeps whatever was
        /// read before the failure and otherwise reports no data.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                _hasData = info.GetAutoPropertyFieldValue<bool>("HasData");
                _data = info.GetBackingFieldValue<TData>("_data");
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _hasData = info.GetBackingFieldValue<bool>("_hasData");
            _data = info.GetBackingFieldValue<TData>("_data");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_hasData", _hasData);
            info.AddBackingFieldValue("_data", _data);
        }

        public CachedData()
        {
        }

        public bool HasData
        {
            get { return _hasData; }
            private set { _hasData = value; }
        }

        public TData Data
        {
            get
            {
                // The flag, not a null check, decides whether the value is valid, so a stored null
                // or default value still counts as data.
                if (!HasData)
                {
                    throw new InvalidOperationException("Data is undefined");
                }
                return _data;
            }
            set
            {
                _data = value;
                HasData = true;
            }
        }

        public void Clear()
        {
            _hasData = false;
            // Resetting the value as well as the flag means GetObjectData no longer writes the old
            // value after Clear.
            _data = default(TData);
        }
    }
}
