/*
 * Holds period type, temperature type and an integer temperature limit in degrees Celsius for a
 * frequency-distribution display, plus a Room reference that is carried along but not persisted. A
 * new instance starts at DuringUse and ComfortTemperature with a limit of 0. The serialization
 * constructor restores the three settings only for stored version 1, and GetObjectData writes the
 * version followed by the same three fields. Each setter raises PropertyChanged only on an actual
 * change. Equals, GetHashCode and the operators use the three settings and ignore Room, while
 * Clone copies all four and shares the Room reference.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution
{
    [Serializable]
    [TypeName(Name = "FrequencyDistributionDisplaySettingsCaption", ResourceType = typeof(FrequencyDistributionResources))]
    public class FrequencyDistributionDisplaySettings : ISerializable, IEquatable<FrequencyDistributionDisplaySettings>, ICloneable, INotifyPropertyChanged
    {
        #region Constants

        private const int LatestVersion = 1;

        /// <summary>
        /// Equals the zero that a new instance's limit field starts at.
        /// </summary>
        public const int DefaultTemperatureLimit = 0;

        #endregion

        #region Constructor / destructor

        public FrequencyDistributionDisplaySettings()
        {
            _periodType = FrequencyDistributionPeriodType.DuringUse;
            _temperatureType = FrequencyDistributionTemperatureType.ComfortTemperature;
            _version = LatestVersion;
        }

        #region Serialization

        /// <summary>
        /// Deserialization bypasses the parameterless constructor. If the stored version is not 1,
        /// the fields keep their type defaults rather than DuringUse and ComfortTemperature.
        /// </summary>
        protected FrequencyDistributionDisplaySettings(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            if (_version == 1)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _periodType = info.GetBackingFieldValue<FrequencyDistributionPeriodType>(nameof(_periodType));
            _temperatureType = info.GetBackingFieldValue<FrequencyDistributionTemperatureType>(nameof(_temperatureType));
            _temperatureLimit = info.GetBackingFieldValue<int>(nameof(_temperatureLimit));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            info.AddBackingFieldValue(nameof(_periodType), _periodType);
            info.AddBackingFieldValue(nameof(_temperatureType), _temperatureType);
            // Room is not written, so a deserialized instance has no Room until one is assigned.
            info.AddBackingFieldValue(nameof(_temperatureLimit), _temperatureLimit);
        }

        #endregion

        #endregion

        #region Properties

        [Display(Name = "PeriodTypeCaption", ResourceType = typeof(FrequencyDistributionResources))]
        public virtual FrequencyDistributionPeriodType PeriodType
        {
            get => _periodType;

            set
            {
                if (_periodType == value)
                {
                    return;
                }

                _periodType = value;
                OnPropertyChanged(nameof(PeriodType));
            }
        }

        [Display(Name = "TemperatureTypeCaption", ResourceType = typeof(FrequencyDistributionResources))]
        public virtual FrequencyDistributionTemperatureType TemperatureType
        {
            get => _temperatureType;

            set
            {
                if (_temperatureType == value)
                {
                    return;
                }

                _temperatureType = value;
                OnPropertyChanged(nameof(TemperatureType));
            }
        }

        [Display(Name = "TemperatureLimitCaption", ResourceType = typeof(FrequencyDistributionResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        public virtual int TemperatureLimit
        {
            get => _temperatureLimit;

            set
            {
                // Compares through the getter, which returns the field, so assigning an equal
                // value returns without an event.
                if (TemperatureLimit == value)
                {
                    return;
                }

                _temperatureLimit = value;
                OnPropertyChanged(nameof(TemperatureLimit));
            }
        }

        [Visible(false)]
        public virtual Room Room
        {
            get => _room;

            // Plain assignment with no change notification. Room plays no part in equality,
            // hashing or serialization.
            set => _room = value;
        }

        #endregion

        #region Methods

        #region Equality members

        public bool Equals(FrequencyDistributionDisplaySettings other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Room is left out, so settings for two different rooms compare equal when their three
            // values match.
            return PeriodType.Equals(other.PeriodType) &&
                   TemperatureType.Equals(other.TemperatureType) &&
                   TemperatureLimit.Equals(other.TemperatureLimit);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((FrequencyDistributionDisplaySettings)obj);
        }

        [Visible(false)]
        public override int GetHashCode()
        {
            // Folds the three values with multiply-by-397 and XOR, and unchecked lets the
            // multiplication wrap instead of throwing. For example, if the enums convert to 1 and
            // 2 and the limit is 5: 1*397 XOR 2 = 399, then 399*397 = 158403, and 158403 XOR 5 =
            // 158406.
            unchecked
            {
                var hashCode = (int)PeriodType;
                hashCode = (hashCode * 397) ^ (int)TemperatureType;
                hashCode = (hashCode * 397) ^ TemperatureLimit;
                return hashCode;
            }
        }

        #endregion

        #region ICloneable

        [Visible(false)]
        public object Clone()
        {
            // The copy refers to the same Room object rather than a copy of it, and starts with no
            // PropertyChanged subscribers.
            return new FrequencyDistributionDisplaySettings
            {
                _periodType = _periodType,
                _temperatureType = _temperatureType,
                _temperatureLimit = TemperatureLimit,
                _room = _room
            };
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public static bool operator ==(FrequencyDistributionDisplaySettings left, FrequencyDistributionDisplaySettings right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FrequencyDistributionDisplaySettings left, FrequencyDistributionDisplaySettings right)
        {
            return !Equals(left, right);
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Data members

        private readonly int _version;
        private FrequencyDistributionPeriodType _periodType;
        private FrequencyDistributionTemperatureType _temperatureType;
        private int _temperatureLimit;

        /// <summary>
        /// Excluded from serialization, and GetObjectData never writes it either.
        /// </summary>
        [NonSerialized]
        private Room _room;

        #endregion
    }
}
