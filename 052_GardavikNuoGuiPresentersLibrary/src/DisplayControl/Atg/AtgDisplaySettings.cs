namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.Presenters.Library.Annotations;

    /// <summary>
    /// This class defines some settings to be made in Graphs of ATG related information.
    /// </summary>
    [Serializable]
    [TypeName(Name = "AtgDisplaySettingsCaption", ResourceType = typeof(AtgResources))]
    public class AtgDisplaySettings : IEquatable<AtgDisplaySettings>, ICloneable, INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Only these four enum fields are written by GetObjectData and read back on
        /// deserialization; the room and the version are not stored as settings.
        /// </summary>
        private AtgPeriodType _periodType;
        private AtgTemperatureType _temperatureType;
        private AtgCalculationMethodologyType _calculationMethodologyType;
        private AtgClassType _classType;
        /// <summary>
        /// The room is excluded from serialization, so a deserialized instance always has a null
        /// Room until a caller sets it again.
        /// </summary>
        [NonSerialized]
        private Room _room;
        /// <summary>
        /// Raising this requires a matching load branch in the serialization constructor, because
        /// only a stored version equal to this value loads any fields.
        /// </summary>
        private const int LatestVersion = 1;
        private readonly int _version;

        /// <summary>
        /// Gets or sets the type of periods by which to display.
        /// </summary>
        [Display(Name = "PeriodTypeCaption", ResourceType = typeof(AtgResources))]
        public virtual AtgPeriodType PeriodType
        {
            get => _periodType;
            set
            {
                if (_periodType != value)
                {
                    _periodType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of temperature.
        /// </summary>
        [Display(Name = "TemperatureTypeCaption", ResourceType = typeof(AtgResources))]
        public virtual AtgTemperatureType TemperatureType
        {
            get => _temperatureType;
            set
            {
                if (_temperatureType != value)
                {
                    _temperatureType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the calculation methodology.
        /// </summary>
        [Display(Name = "CalculationMethodologyTypeCaption", ResourceType = typeof(AtgResources))]
        public virtual AtgCalculationMethodologyType CalculationMethodologyType
        {
            get => _calculationMethodologyType;
            set
            {
                if (_calculationMethodologyType != value)
                {
                    _calculationMethodologyType = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the class type.
        /// </summary>
        [Visible(nameof(ClassTypeIsVisible), true)]
        [Display(Name = "ClassTypeCaption", ResourceType = typeof(AtgResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        public virtual AtgClassType? ClassType
        {
            // While the methodology is Netherlands2018 the getter reports null, but the last class
            // value is kept in _classType and reappears when another methodology is chosen.
            get => ClassTypeIsVisible() ? _classType : (AtgClassType?)null;
            set
            {
                // The comparison uses the visible value, so assigning a class while it is hidden
                // always raises PropertyChanged even though the getter keeps returning null.
                if (ClassType != value)
                {
                    // A null assignment never clears the stored class; it only raises the
                    // notification.
                    if (value != null)
                    {
                        _classType = value.Value;
                    }

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the room to display ATG data for.
        /// </summary>
        [Visible(visible: false)]
        public virtual Room Room
        {
            // Room has no change notification and takes no part in equality or hashing, so two
            // settings for different rooms compare equal.
            get => _room;
            set => _room = value;
        }

        /// <summary>
        /// Standard equality.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>True, if the two are equal.</returns>
        public bool Equals(AtgDisplaySettings other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (PeriodType != other.PeriodType)
            {
                return false;
            }

            if (TemperatureType != other.TemperatureType)
            {
                return false;
            }

            if (CalculationMethodologyType != other.CalculationMethodologyType)
            {
                return false;
            }

            // A hidden class type is ignored, so settings that differ only in a stored but hidden
            // class still compare equal.
            if (ClassTypeIsVisible() && ClassType != other.ClassType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Standard equality.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>True, if the two are equal.</returns>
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

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((AtgDisplaySettings)obj);
        }

        /// <summary>
        /// Standard implementation for returning a unique one per value indicator.
        /// </summary>
        /// <returns>A unique number per value.</returns>
        [Visible(visible: false)]
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses the same fields and the same visibility rule as Equals, so equal
                // instances always hash alike. For example, period 1, temperature 2 and
                // methodology 0 give ((1*397)^2)*397^0 = 158403.
                var hashCode = (int)PeriodType;
                hashCode = (hashCode * 397) ^ (int)TemperatureType;
                hashCode = (hashCode * 397) ^ (int)CalculationMethodologyType;
                // The class is mixed in only when visible, which matches its exclusion from
                // Equals.
                if (ClassTypeIsVisible() && ClassType.HasValue)
                {
                    hashCode = (hashCode * 397) ^ (int)ClassType;
                }

                return hashCode;
            }
        }

        /// <summary>
        /// Standard clone implementation.
        /// </summary>
        /// <returns>A clone.</returns>
        [Visible(visible: false)]
        public object Clone()
        {
            // The room reference is shared with the original, not copied, and the clone starts
            // with no PropertyChanged subscribers.
            return new AtgDisplaySettings
            {
                _periodType = _periodType,
                _temperatureType = _temperatureType,
                _calculationMethodologyType = _calculationMethodologyType,
                _classType = _classType,
                _room = _room
            };
        }

        /// <summary>
        /// As required by WPF.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Standard equality.
        /// </summary>
        /// <param name="left">From.</param>
        /// <param name="right">To.</param>
        /// <returns>True if equal.</returns>
        public static bool operator ==(AtgDisplaySettings left, AtgDisplaySettings right)
        {
            // This calls object.Equals(object, object), which handles null on either side and then
            // reaches the override.
            return Equals(left, right);
        }

        /// <summary>
        /// Standard un-equality.
        /// </summary>
        /// <param name="left">From.</param>
        /// <param name="right">To.</param>
        /// <returns>True if un-equal.</returns>
        public static bool operator !=(AtgDisplaySettings left, AtgDisplaySettings right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Standard notification.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public AtgDisplaySettings()
        {
            // ComfortTemperature is the only non-default starting value; every other enum starts
            // at its zero member.
            _temperatureType = AtgTemperatureType.ComfortTemperature;
            _version = LatestVersion;
        }

        /// <summary>
        /// Standard Constructor required for Serialization in order to persist objects of this class.
        /// </summary>
        /// <param name="info">Serialized info.</param>
        /// <param name="context">Serialize context.</param>
        protected AtgDisplaySettings(
            SerializationInfo info,
            StreamingContext context)
        {
            // Versioning the deserialized object based on the version stored when this instance was serialized.
            _version = info.GetInt32(nameof(_version));

            // Any other stored version loads nothing, so the fields stay at their enum zero values
            // rather than the defaults set by the public constructor.
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Ensure that at this point the deserialized object is the latest version
            _version = LatestVersion;
        }

        private void LoadLatestVersion(
            SerializationInfo info)
        {
            _periodType = info.GetBackingFieldValue<AtgPeriodType>(nameof(_periodType));
            _temperatureType = info.GetBackingFieldValue<AtgTemperatureType>(nameof(_temperatureType));
            _calculationMethodologyType = info.GetBackingFieldValue<AtgCalculationMethodologyType>(nameof(_calculationMethodologyType));
            _classType = info.GetBackingFieldValue<AtgClassType>(nameof(_classType));
        }

        /// <summary>
        /// Standard Get Object Data required for Serialization in order to persist objects of this class.
        /// </summary>
        /// <param name="info">Serialize info.</param>
        /// <param name="context">Serialize context.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Save current class version.
            info.AddValue(nameof(_version), LatestVersion);

            info.AddBackingFieldValue(nameof(_periodType), _periodType);
            info.AddBackingFieldValue(nameof(_temperatureType), _temperatureType);
            info.AddBackingFieldValue(nameof(_calculationMethodologyType), _calculationMethodologyType);
            info.AddBackingFieldValue(nameof(_classType), _classType);
        }

        /// <summary>
        /// Determines whether the ClassType applies to the selected calculation methodology.
        /// </summary>
        /// <returns>True, if the ClassType is within visibility.</returns>
        [Visible(visible: false)]
        public bool ClassTypeIsVisible()
        {
            // Netherlands2018 is the one methodology that has no class type; equality, hashing and
            // the ClassType getter all depend on this check.
            return CalculationMethodologyType != AtgCalculationMethodologyType.Netherlands2018;
        }
    }
}
