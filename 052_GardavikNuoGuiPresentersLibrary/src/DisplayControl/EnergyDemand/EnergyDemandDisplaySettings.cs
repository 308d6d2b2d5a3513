/*
 * Holds the single period-type choice for an energy-demand display and persists it through custom
 * serialization that writes a version number ahead of the field. A new instance starts at
 * DuringUse. The serialization constructor reads the stored version and loads the field only for
 * version 1, and GetObjectData always writes the current version. Setting PeriodType to a
 * different value raises PropertyChanged, and equality, hashing and cloning all depend on that one
 * value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand
{
    [Serializable]
    [TypeName(Name = "EnergyDemandDisplaySettingsCaption", ResourceType = typeof(EnergyDemandResources))]
    public class EnergyDemandDisplaySettings : ISerializable, IEquatable<EnergyDemandDisplaySettings>, ICloneable, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Version number written with every serialized instance; the deserialization constructor
        /// checks the stored number against the versions it can read.
        /// </summary>
        private const int LatestVersion = 1;

        #endregion

        #region Constructor / destructor

        public EnergyDemandDisplaySettings()
        {
            _periodType = EnergyDemandPeriodType.DuringUse;
            _version = LatestVersion;
        }

        #region Serialization

        /// <summary>
        /// Runs instead of the parameterless constructor during deserialization, so the DuringUse
        /// default is not applied here. A stored version other than 1 reads no field and leaves the
        /// period type at its enum default.
        /// </summary>
        protected EnergyDemandDisplaySettings(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            if (_version == 1)
            {
                LoadLatestVersion(info);
            }

            // Whatever version was read, the instance reports the latest version from here on, so
            // it is written back in the current layout.
            _version = LatestVersion;
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _periodType = info.GetBackingFieldValue<EnergyDemandPeriodType>(nameof(_periodType));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            // The key is the field name, the same one LoadLatestVersion reads back. Renaming
            // _periodType changes the key, and data written under the old name would no longer
            // match.
            info.AddBackingFieldValue(nameof(_periodType), _periodType);
        }

        #endregion

        #endregion

        #region Properties

        [Display(Name = "PeriodTypeCaption", ResourceType = typeof(EnergyDemandResources))]
        public virtual EnergyDemandPeriodType PeriodType
        {
            get => _periodType;

            set
            {
                // Assigning the current value returns early, so a no-op raises no PropertyChanged.
                if (_periodType == value)
                {
                    return;
                }

                _periodType = value;
                OnPropertyChanged(nameof(PeriodType));
            }
        }

        #endregion

        #region Methods

        #region Equality members

        public bool Equals(EnergyDemandDisplaySettings other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return PeriodType.Equals(other.PeriodType);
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

            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance even when PeriodType matches.
            return obj.GetType() == GetType() && Equals((EnergyDemandDisplaySettings)obj);
        }

        [Visible(false)]
        public override int GetHashCode()
        {
            // The enum's underlying integer serves as the hash, which stays consistent with Equals
            // comparing only PeriodType.
            return (int)PeriodType;
        }

        #endregion

        #region ICloneable

        [Visible(false)]
        public object Clone()
        {
            // The object initializer runs after the parameterless constructor, so the copy gets
            // the latest version and starts with no PropertyChanged subscribers.
            return new EnergyDemandDisplaySettings
            {
                _periodType = _periodType
            };
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public static bool operator ==(EnergyDemandDisplaySettings left, EnergyDemandDisplaySettings right)
        {
            // The static object.Equals returns true for two nulls, false when only one side is
            // null, and otherwise calls the overridden Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(EnergyDemandDisplaySettings left, EnergyDemandDisplaySettings right)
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

        private EnergyDemandPeriodType _periodType;

        #endregion
    }
}
