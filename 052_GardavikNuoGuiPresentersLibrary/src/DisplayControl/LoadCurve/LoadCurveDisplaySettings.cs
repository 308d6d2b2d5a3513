/*
 * Holds the options for a load-curve display: a level, a system type, an installation type, and
 * optional minimum and maximum power limits in watts, each switched by its own flag. It also
 * carries Room and Ahu references that are never persisted, compared or hashed. The nullable
 * properties hide their stored value behind a visibility method: InstallationType reads null
 * unless Level is Building, and each power limit reads null unless its flag is set, while the
 * backing field keeps the value. Serialization writes a version followed by all seven backing
 * fields, hidden values included, and reads them back only for version 1. Equals and GetHashCode
 * skip hidden values, so settings that differ only in a hidden value count as equal.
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
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve
{
    [Serializable]
    [TypeName(Name = "LoadCurveDisplaySettingsCaption", ResourceType = typeof(ResultsLoadCurveResources))]
    public class LoadCurveDisplaySettings : ISerializable, IEquatable<LoadCurveDisplaySettings>, ICloneable, INotifyPropertyChanged
    {
        #region Constants

        private const int LatestVersion = 1;

        public const ResultsLoadCurveInstallationType DefaultInstallationType = ResultsLoadCurveInstallationType.Local;
        /// <summary>
        /// Starting value for both power-limit fields, which also start enabled.
        /// </summary>
        public const int DefaultPowerLimit = 1000;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Only the version is set here. Level, system type and installation type start at their
        /// enums' zero value, and the power-limit fields get their initializers declared at the
        /// bottom of the class.
        /// </summary>
        public LoadCurveDisplaySettings()
        {
            _version = LatestVersion;
        }

        #region Serialization

        /// <summary>
        /// Field initializers still run before this body, so for a stored version other than 1 the
        /// limits stay enabled at 1000 W and the enum fields stay at zero.
        /// </summary>
        protected LoadCurveDisplaySettings(SerializationInfo info, StreamingContext context)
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
            _level = info.GetBackingFieldValue<ResultsLoadCurveLevelType>(nameof(_level));
            _systemType = info.GetBackingFieldValue<ResultsLoadCurveSystemType>(nameof(_systemType));
            _installationType = info.GetBackingFieldValue<ResultsLoadCurveInstallationType>(nameof(_installationType));
            _hasMinimumPowerLimit = info.GetBackingFieldValue<bool>(nameof(_hasMinimumPowerLimit));
            _minimumPowerLimit = info.GetBackingFieldValue<int>(nameof(_minimumPowerLimit));
            _hasMaximumPowerLimit = info.GetBackingFieldValue<bool>(nameof(_hasMaximumPowerLimit));
            _maximumPowerLimit = info.GetBackingFieldValue<int>(nameof(_maximumPowerLimit));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            // Hidden values are written too, so a limit that is switched off keeps its number
            // across a save and load.
            info.AddBackingFieldValue(nameof(_level), _level);
            info.AddBackingFieldValue(nameof(_systemType), _systemType);
            info.AddBackingFieldValue(nameof(_installationType), _installationType);
            info.AddBackingFieldValue(nameof(_hasMinimumPowerLimit), _hasMinimumPowerLimit);
            info.AddBackingFieldValue(nameof(_minimumPowerLimit), _minimumPowerLimit);
            info.AddBackingFieldValue(nameof(_hasMaximumPowerLimit), _hasMaximumPowerLimit);
            info.AddBackingFieldValue(nameof(_maximumPowerLimit), _maximumPowerLimit);
        }

        #endregion

        #endregion

        #region Properties

        [Visible(false)]
        public virtual ResultsLoadCurveLevelType Level
        {
            get => _level;

            set
            {
                if (_level == value)
                {
                    return;
                }

                _level = value;
                OnPropertyChanged(nameof(Level));
            }
        }

        [Display(Name = "SystemTypeCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        public virtual ResultsLoadCurveSystemType SystemType
        {
            get => _systemType;

            set
            {
                if (_systemType == value)
                {
                    return;
                }

                _systemType = value;
                OnPropertyChanged(nameof(SystemType));
            }
        }

        [Display(Name = "InstallationTypeCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        [Visible(nameof(InstallationTypeIsVisible), true)]
        public virtual ResultsLoadCurveInstallationType? InstallationType
        {
            // Reads null whenever Level is not Building, whatever installation type is stored.
            get => InstallationTypeIsVisible() ? _installationType : (ResultsLoadCurveInstallationType?)null;

            set
            {
                // Compares against the visible value. While the property is hidden, any non-null
                // assignment counts as a change and is stored, but the getter keeps returning null
                // until Level becomes Building.
                if (InstallationType == value)
                {
                    return;
                }

                // Null never clears the stored value; it leaves the existing one in place.
                if (value != null)
                {
                    _installationType = value.Value;
                }

                OnPropertyChanged(nameof(InstallationType));
            }
        }

        [Display(Name = "HasMinimumPowerLimitCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        public virtual bool HasMinimumPowerLimit
        {
            get => _hasMinimumPowerLimit;

            set
            {
                if (_hasMinimumPowerLimit == value)
                {
                    return;
                }

                _hasMinimumPowerLimit = value;
                OnPropertyChanged(nameof(HasMinimumPowerLimit));
            }
        }

        [Display(Name = "MinimumPowerLimitCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [Visible(nameof(MinimumPowerLimitIsVisible), true)]
        public virtual int? MinimumPowerLimit
        {
            // With HasMinimumPowerLimit false this reads null even though _minimumPowerLimit still
            // holds, say, 1000. Switching the flag back on shows 1000 again.
            get => MinimumPowerLimitIsVisible() ? _minimumPowerLimit : (int?)null;

            set
            {
                if (MinimumPowerLimit == value)
                {
                    return;
                }

                if (value != null)
                {
                    _minimumPowerLimit = value.Value;
                }

                OnPropertyChanged(nameof(MinimumPowerLimit));
            }
        }

        [Display(Name = "HasMaximumPowerLimitCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        public virtual bool HasMaximumPowerLimit
        {
            get => _hasMaximumPowerLimit;

            set
            {
                if (_hasMaximumPowerLimit == value)
                {
                    return;
                }

                _hasMaximumPowerLimit = value;
                OnPropertyChanged(nameof(HasMaximumPowerLimit));
            }
        }

        [Display(Name = "MaximumPowerLimitCaption", ResourceType = typeof(ResultsLoadCurveResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [Visible(nameof(MaximumPowerLimitIsVisible), true)]
        public virtual int? MaximumPowerLimit
        {
            // Same pattern as MinimumPowerLimit, gated by HasMaximumPowerLimit instead.
            get => MaximumPowerLimitIsVisible() ? _maximumPowerLimit : (int?)null;

            set
            {
                if (MaximumPowerLimit == value)
                {
                    return;
                }

                if (value != null)
                {
                    _maximumPowerLimit = value.Value;
                }

                OnPropertyChanged(nameof(MaximumPowerLimit));
            }
        }

        [Visible(false)]
        public virtual Room Room
        {
            get => _room;

            set => _room = value;
        }

        [Visible(false)]
        public virtual Group Ahu
        {
            get => _ahu;

            // Plain assignment with no change notification. Ahu is not serialized, compared or
            // hashed.
            set => _ahu = value;
        }

        #endregion

        #region Methods

        #region Visibility

        [Visible(false)]
        public bool InstallationTypeIsVisible()
        {
            // Building is the only level at which InstallationType is exposed and compared.
            return Level == ResultsLoadCurveLevelType.Building;
        }

        [Visible(false)]
        public bool MinimumPowerLimitIsVisible()
        {
            return HasMinimumPowerLimit;
        }

        [Visible(false)]
        public bool MaximumPowerLimitIsVisible()
        {
            return HasMaximumPowerLimit;
        }

        #endregion

        #region Equality members

        public bool Equals(LoadCurveDisplaySettings other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Level and each flag are compared before the visibility check that depends on them,
            // so by that point both sides agree on visibility and checking this instance covers
            // both. Example: two instances with HasMaximumPowerLimit false and stored maximums of
            // 1000 and 2000 are equal, because the maximum is skipped.
            return Level.Equals(other.Level) &&
                   SystemType.Equals(other.SystemType) &&
                   (!InstallationTypeIsVisible() || Equals(InstallationType, other.InstallationType)) &&
                   HasMinimumPowerLimit.Equals(other.HasMinimumPowerLimit) &&
                   (!MinimumPowerLimitIsVisible() || Equals(MinimumPowerLimit, other.MinimumPowerLimit)) &&
                   HasMaximumPowerLimit.Equals(other.HasMaximumPowerLimit) &&
                   (!MaximumPowerLimitIsVisible() || Equals(MaximumPowerLimit, other.MaximumPowerLimit));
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

            return obj.GetType() == GetType() && Equals((LoadCurveDisplaySettings)obj);
        }

        [Visible(false)]
        public override int GetHashCode()
        {
            // Mirrors Equals: a hidden value adds no term, so instances that Equals treats as
            // equal despite different hidden values still hash the same. Unchecked lets the 397
            // multiplications wrap.
            unchecked
            {
                var hashCode = (int)Level;
                hashCode = (hashCode * 397) ^ (int)SystemType;
                if (InstallationTypeIsVisible() && InstallationType != null)
                {
                    hashCode = (hashCode * 397) ^ (int)InstallationType.Value;
                }

                hashCode = (hashCode * 397) ^ HasMinimumPowerLimit.GetHashCode();
                if (MinimumPowerLimitIsVisible() && MinimumPowerLimit != null)
                {
                    hashCode = (hashCode * 397) ^ MinimumPowerLimit.Value;
                }

                hashCode = (hashCode * 397) ^ HasMaximumPowerLimit.GetHashCode();
                if (MaximumPowerLimitIsVisible() && MaximumPowerLimit != null)
                {
                    hashCode = (hashCode * 397) ^ MaximumPowerLimit.Value;
                }

                return hashCode;
            }
        }

        #endregion

        #region ICloneable

        [Visible(false)]
        public object Clone()
        {
            // Copies backing fields rather than properties, so hidden values survive in the copy.
            // Room and Ahu are shared references, and the copy has no subscribers.
            return new LoadCurveDisplaySettings
            {
                _level = _level,
                _systemType = _systemType,
                _installationType = _installationType,
                _hasMinimumPowerLimit = _hasMinimumPowerLimit,
                _minimumPowerLimit = _minimumPowerLimit,
                _hasMaximumPowerLimit = _hasMaximumPowerLimit,
                _maximumPowerLimit = _maximumPowerLimit,
                _room = _room,
                _ahu = _ahu
            };
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public static bool operator ==(LoadCurveDisplaySettings left, LoadCurveDisplaySettings right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LoadCurveDisplaySettings left, LoadCurveDisplaySettings right)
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
        private ResultsLoadCurveLevelType _level;
        private ResultsLoadCurveSystemType _systemType;
        private ResultsLoadCurveInstallationType _installationType;

        /// <summary>
        /// Neither Room nor Ahu is written by GetObjectData, so a deserialized instance has both
        /// set to null.
        /// </summary>
        [NonSerialized]
        private Room _room;

        [NonSerialized]
        private Group _ahu;

        /// <summary>
        /// These initializers also run before the deserialization constructor body, so both limits
        /// start enabled at DefaultPowerLimit.
        /// </summary>
        private bool _hasMinimumPowerLimit = true;
        private int _minimumPowerLimit = DefaultPowerLimit;
        private bool _hasMaximumPowerLimit = true;
        private int _maximumPowerLimit = DefaultPowerLimit;

        #endregion
    }
}
