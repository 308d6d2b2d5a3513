/*
 * Stores one double result, Value, and serializes it through ISerializable with a version tag.
 * GetObjectData always writes version 2 and the _value field. The protected constructor reads the
 * tag, treats a missing one as version 1, and picks the conversion or the current loader before it
 * marks the object as version 2.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class KpiNumbersOfHoursOutsideNprCr1752Co2ClassA : ISerializable
    {
        private const int LatestVersion = 2;
        private readonly int _version;
        private double _value;

        public KpiNumbersOfHoursOutsideNprCr1752Co2ClassA()
        {
        }

        protected KpiNumbersOfHoursOutsideNprCr1752Co2ClassA(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                // When there is no _version entry, GetInt32 throws SerializationException. Such
                // data predates the tag and is handled as version 1.
                _version = 1;
            }

            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            // A stored version above 2 matches neither branch, so _value keeps its default of 0.
            if (_version == 2)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                // Version-one data is keyed by the Value auto-property name. If that entry is
                // missing, the exception is swallowed and _value stays 0.
                _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _value = info.GetBackingFieldValue<double>(nameof(_value));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            // The key is nameof(_value), which LoadLatestVersion also reads. Renaming the field
            // changes the key on both sides.
            info.AddBackingFieldValue(nameof(_value), _value);
        }

        /// <summary>
        /// The format string "0" rounds the value to whole hours for display.
        /// </summary>
        [Display(Name = nameof(PublicResources.NumbersOfHoursOutsideNprCr1752Co2ClassACaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [Visible(
            false)]
        public double Value
        {
            get => _value;
            set => _value = value;
        }
    }
}
