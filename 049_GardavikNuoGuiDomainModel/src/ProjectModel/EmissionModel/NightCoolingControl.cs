/*
 * Holds an air handling unit's night cooling settings for the emission calculation: a cooling
 * type, a flag for using default control settings, and four temperature thresholds. While the flag
 * is set, which is the default, each threshold getter returns its static default rather than the
 * stored value, and IsReadOnly locks those four thresholds. IsRelevant makes the type, the flag
 * and the thresholds depend on the owning Ahu's HasNightCoolingControl. The owning Ahu is passed
 * to the constructor and held like the other values in a DomainProperty. It must be set before
 * relevance is asked for those properties, because IsRelevant reads a member of it.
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
    public class NightCoolingControl : DomainObject {
        #region Public fields

        /// <summary>
        /// Each default has two jobs: it is the fixed answer a threshold getter gives while
        /// defaults are on, and it is the initial stored value of that threshold's field.
        /// </summary>
        public static readonly AirTemperature DefaultIndoorTemperatureForNightCoolingOn = (AirTemperature)23;
        public static readonly AirTemperature DefaultIndoorTemperatureForNightCoolingOff = (AirTemperature)18;
        public static readonly AirTemperature DefaultMinimumOutsideTemperatureForNightCooling = (AirTemperature)5;
        public static readonly AirTemperature DefaultDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling = (AirTemperature)5;

        #endregion Public fields

        #region Private fields

        /// <summary>
        /// Being true, a new control reports the default thresholds until this flag is cleared.
        /// </summary>
        private const bool DefaultHasDefaultControlSettings = true;

        #endregion Private fields

        #region Properties

        [Persistence(false)]
        public virtual AhuData Ahu {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        public virtual NightCoolingType Type {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        public virtual bool HasDefaultControlSettings {
            get { return _hasDefaultControlSettings.Value; }
            set { _hasDefaultControlSettings.Value = value; }
        }

        public virtual AirTemperature IndoorTemperatureForNightCoolingOn {
            // The getter reads the flag before looking at storage, so a value set while defaults
            // are on is kept but not seen. For example, set this to 25 while the flag is true: the
            // getter still returns 23, and it returns 25 once the flag is cleared. The other three
            // thresholds follow the same pattern.
            get { return HasDefaultControlSettings ? DefaultIndoorTemperatureForNightCoolingOn : _indoorTemperatureForNightCoolingOn.Value; }
            set { _indoorTemperatureForNightCoolingOn.Value = value; }
        }

        public virtual AirTemperature IndoorTemperatureForNightCoolingOff {
            get { return HasDefaultControlSettings ? DefaultIndoorTemperatureForNightCoolingOff : _indoorTemperatureForNightCoolingOff.Value; }
            set { _indoorTemperatureForNightCoolingOff.Value = value; }
        }

        public virtual AirTemperature MinimumOutsideTemperatureForNightCooling {
            get { return HasDefaultControlSettings ? DefaultMinimumOutsideTemperatureForNightCooling : _minimumOutsideTemperatureForNightCooling.Value; }
            set { _minimumOutsideTemperatureForNightCooling.Value = value; }
        }

        public virtual AirTemperature DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling {
            get { return HasDefaultControlSettings ? DefaultDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling : _differenceBetweenOutsideAndIndoorTemperatureForNightCooling.Value; }
            set { _differenceBetweenOutsideAndIndoorTemperatureForNightCooling.Value = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Passes a null Ahu. The caller must then assign Ahu before IsRelevant is asked about the
        /// control properties, since that method reads Ahu.HasNightCoolingControl.
        /// </summary>
        public NightCoolingControl()
            : this(null) {
        }

        /// <summary>
        /// _ahu is built here rather than in a field initializer because its initial value comes
        /// from the argument. The other fields' initializers run before this body.
        /// </summary>
        public NightCoolingControl(AhuData ahu) {
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
        }

        #endregion Constructors

        #region Private fields

        private readonly DomainProperty<AhuData> _ahu;
        /// <summary>
        /// These initializers use the static defaults declared above. Static fields are set before
        /// any instance exists, so the order in which the fields are declared does not matter.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _differenceBetweenOutsideAndIndoorTemperatureForNightCooling = new DomainProperty<AirTemperature>("DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling", false, DefaultDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling);
        private readonly DomainProperty<bool> _hasDefaultControlSettings = new DomainProperty<bool>("HasDefaultControlSettings", false, DefaultHasDefaultControlSettings);
        private readonly DomainProperty<AirTemperature> _indoorTemperatureForNightCoolingOff = new DomainProperty<AirTemperature>("IndoorTemperatureForNightCoolingOff", false, DefaultIndoorTemperatureForNightCoolingOff);
        private readonly DomainProperty<AirTemperature> _indoorTemperatureForNightCoolingOn = new DomainProperty<AirTemperature>("IndoorTemperatureForNightCoolingOn", false, DefaultIndoorTemperatureForNightCoolingOn);
        private readonly DomainProperty<AirTemperature> _minimumOutsideTemperatureForNightCooling = new DomainProperty<AirTemperature>("MinimumOutsideTemperatureForNightCooling", false, DefaultMinimumOutsideTemperatureForNightCooling);
        private readonly DomainProperty<NightCoolingType> _type = new DomainProperty<NightCoolingType>("Type", false);

        #endregion Private fields

        #region Protected methods

        /// <summary>
        /// The six control properties count as relevant only when the owning Ahu has night cooling
        /// control, and every other name defers to the base rules. This reads Ahu, so a control
        /// built without an Ahu needs one assigned first.
        /// </summary>
        protected override bool IsRelevant(string propertyName) {
            if ((propertyName == "Type") || (propertyName == "HasDefaultControlSettings") || (propertyName == "IndoorTemperatureForNightCoolingOn") || (propertyName == "MinimumOutsideTemperatureForNightCooling") || (propertyName == "DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling") || (propertyName == "IndoorTemperatureForNightCoolingOff")) {
                return Ahu.HasNightCoolingControl;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Only the four thresholds become read-only while defaults are on, which matches the
        /// getters ignoring stored values in that state. Type and the flag itself stay editable.
        /// </summary>
        protected override bool IsReadOnly(string propertyName) {
            if ((propertyName == "IndoorTemperatureForNightCoolingOn") || (propertyName == "MinimumOutsideTemperatureForNightCooling") || (propertyName == "DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling") || (propertyName == "IndoorTemperatureForNightCoolingOff")) {
                return HasDefaultControlSettings;
            }

            return base.IsReadOnly(propertyName);
        }

        #endregion Protected methods
    }
}
