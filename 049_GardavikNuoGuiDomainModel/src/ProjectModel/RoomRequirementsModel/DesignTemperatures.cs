/*
 * Holds a room's design temperature settings: either a default driven by an activity type, or
 * explicit day and night air temperatures. HasDefaultTemperature picks which of the two applies,
 * and the IsRelevant override reports the other side as not relevant. IsRelevant only reports
 * relevance and does not alter any stored value, so switching the flag leaves the inactive values
 * in place.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

#endregion

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Using Directives

    using QuantityTypeModel;

    #endregion

    #region Classes

    [Serializable]
    public class DesignTemperatures : DomainObject
    {
        #region Fields

        private readonly DomainProperty<bool> _hasDefaultTemperature;
        private readonly DomainProperty<AirTemperature> _temperatureDay;
        private readonly DomainProperty<AirTemperature> _temperatureNight;
        /// <summary>
        /// Unlike the other three fields, the activity type starts at LowActivity whichever
        /// constructor runs.
        /// </summary>
        private readonly DomainProperty<DesignTemperatureActivityType> _activityType =
            new DomainProperty<DesignTemperatureActivityType>("ActivityType", false, DesignTemperatureActivityType.LowActivity);

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with explicit temperatures selected and both day and night set to 0.0, which
        /// relies on AirTemperature accepting a double.
        /// </summary>
        public DesignTemperatures()
            : this(false, 0.0, 0.0)
        {
        }

        /// <summary>
        /// The flag and both temperatures take their initial values from the arguments; the
        /// activity type keeps its field default.
        /// </summary>
        public DesignTemperatures(bool hasDefaultTemperature, AirTemperature temperatureDay, AirTemperature temperatureNight)
        {
            _hasDefaultTemperature = new DomainProperty<bool>("HasDefaultTemperature", false, hasDefaultTemperature);
            _temperatureDay = new DomainProperty<AirTemperature>("TemperatureDay", false, temperatureDay);
            _temperatureNight = new DomainProperty<AirTemperature>("TemperatureNight", false, temperatureNight);
        }

        #endregion

        #region Properties

        public virtual bool HasDefaultTemperature
        {
            get { return _hasDefaultTemperature.Value; }
            set { _hasDefaultTemperature.Value = value; }
        }

        /// <summary>
        /// [GUI: Default] [Module: Calculation ventilation]
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual DesignTemperatureActivityType ActivityType
        {
            get { return _activityType.Value; }
            set { _activityType.Value = value; }
        }

        public virtual AirTemperature TemperatureDay
        {
            get { return _temperatureDay.Value; }
            set { _temperatureDay.Value = value; }
        }

        /// <summary>
        /// [GUI: Default] [Module: Ventilation Cooling]
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual AirTemperature TemperatureNight
        {
            get { return _temperatureNight.Value; }
            set { _temperatureNight.Value = value; }
        }

        #endregion

        #region Method overrides

        /// <summary>
        /// Ties relevance to HasDefaultTemperature: with the flag true only ActivityType of these
        /// three counts, with it false only the two temperatures do; any other name goes to the
        /// base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "ActivityType":
                    return HasDefaultTemperature;
                case "TemperatureDay":
                case "TemperatureNight":
                    return !HasDefaultTemperature;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        #endregion
    }

    #endregion Classes

}
