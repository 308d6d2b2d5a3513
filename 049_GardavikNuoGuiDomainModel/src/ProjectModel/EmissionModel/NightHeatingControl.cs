/*
 * Holds an air handling unit's night heating settings: a flag for using default control settings
 * plus an on threshold and an off threshold. While the flag is set, which is the default, the
 * threshold getters return the static defaults, and IsReadOnly locks both thresholds. IsRelevant
 * makes the flag and both thresholds depend on the owning Ahu's HasNightHeatingControl, so the Ahu
 * from the constructor must be set before that check.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Emission)]
    public class NightHeatingControl : DomainObject {
        #region Public fields

        /// <summary>
        /// Being true, a new control starts out reporting the default thresholds. This value also
        /// seeds the flag's field below.
        /// </summary>
        public static readonly bool DefaultHasDefaultControlSettings = true;
        /// <summary>
        /// These defaults serve both as the getters' fixed answers while defaults are on and as the
        /// initial stored threshold values.
        /// </summary>
        public static readonly AirTemperature DefaultIndoorTemperatureForNightHeatingOn = (AirTemperature)16;
        public static readonly AirTemperature DefaultIndoorTemperatureForNightHeatingOff = (AirTemperature)17;

        #endregion Public fields

        #region Properties

        [Persistence(false)]
        public virtual AhuData Ahu {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        public virtual bool HasDefaultControlSettings {
            get { return _hasDefaultControlSettings.Value; }
            set { _hasDefaultControlSettings.Value = value; }
        }

        public virtual AirTemperature IndoorTemperatureForNightHeatingOn {
            // The flag is checked first, so a stored value stays hidden while defaults are on. For
            // example, set this to 14 with the flag true: the getter returns 16, and it returns 14
            // after the flag is cleared.
            get { return HasDefaultControlSettings ? DefaultIndoorTemperatureForNightHeatingOn : _indoorTemperatureForNightHeatingOn.Value; }
            set { _indoorTemperatureForNightHeatingOn.Value = value; }
        }

        public virtual AirTemperature IndoorTemperatureForNightHeatingOff {
            get { return HasDefaultControlSettings ? DefaultIndoorTemperatureForNightHeatingOff : _indoorTemperatureForNightHeatingOff.Value; }
            set { _indoorTemperatureForNightHeatingOff.Value = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Passes a null Ahu. Ahu must then be assigned before IsRelevant is asked about the
        /// heating properties, since that method dereferences it.
        /// </summary>
        public NightHeatingControl()
            : this(null) {
        }

        /// <summary>
        /// _ahu is built in the constructor because its initial value comes from the argument. The
        /// remaining fields are set by their initializers before this body runs.
        /// </summary>
        public NightHeatingControl(AhuData ahu) {
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
        }

        #endregion Constructors

        #region Private fields

        private readonly DomainProperty<AhuData> _ahu;
        private readonly DomainProperty<bool> _hasDefaultControlSettings = new DomainProperty<bool>("HasDefaultControlSettings", false, DefaultHasDefaultControlSettings);
        private readonly DomainProperty<AirTemperature> _indoorTemperatureForNightHeatingOff = new DomainProperty<AirTemperature>("IndoorTemperatureForNightHeatingOff", false, DefaultIndoorTemperatureForNightHeatingOff);
        private readonly DomainProperty<AirTemperature> _indoorTemperatureForNightHeatingOn = new DomainProperty<AirTemperature>("IndoorTemperatureForNightHeatingOn", false, DefaultIndoorTemperatureForNightHeatingOn);

        #endregion Private fields

        #region Protected methods

        /// <summary>
        /// The flag and both thresholds are relevant only when the owning Ahu has night heating
        /// control, and other names use the base rules.
        /// </summary>
        protected override bool IsRelevant(string propertyName) {
            if ((propertyName == "HasDefaultControlSettings") || (propertyName == "IndoorTemperatureForNightHeatingOn") || (propertyName == "IndoorTemperatureForNightHeatingOff")) {
                return Ahu.HasNightHeatingControl;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Both thresholds become read-only while defaults are on, consistent with their getters
        /// ignoring stored values. The flag itself stays editable.
        /// </summary>
        protected override bool IsReadOnly(string propertyName) {
            if ((propertyName == "IndoorTemperatureForNightHeatingOn") || (propertyName == "IndoorTemperatureForNightHeatingOff")) {
                return HasDefaultControlSettings;
            }

            return base.IsReadOnly(propertyName);
        }

        #endregion Protected methods
    }
}
