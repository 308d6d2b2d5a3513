/*
 * Resolves the set-point air temperature for a room. With the default-temperatures flag set, it
 * takes the room's design temperature for the season chosen by the heating or cooling direction.
 * Otherwise it takes the stored day or night temperature, which the getters clamp to the range
 * from TemperatureNeverHeating to TemperatureNeverCooling. The day and night temperature rises are
 * stored and exposed but play no part in that lookup. IsRelevant hides the custom day and night
 * temperatures while the defaults are in use.
 */
using System;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {
    [Serializable]
    public class SetPointTemperatures : DomainObject {
        #region Public fields

        /// <summary>
        /// Evaluated once at type initialization by asking RoomDesignConditions for habitable room
        /// and office function values. The night defaults below use exactly the same calls as the
        /// day defaults, so each pair matches.
        /// </summary>
        public static readonly AirTemperature DefaultTemperatureDayWinter = RoomDesignConditions.GetDefaultDesignTemperatureWinter(RoomType.HabitableRoom, UsageFunction.OfficeFunction);
        public static readonly AirTemperature DefaultTemperatureDaySummer = RoomDesignConditions.GetDefaultDesignTemperatureSummer(false, RoomType.HabitableRoom, UsageFunction.OfficeFunction);
        /// <summary>
        /// These two values are the clamping bounds passed by the temperature getters. They are
        /// also the values LimitAirTemperature substitutes when a temperature falls outside those
        /// bounds.
        /// </summary>
        private static readonly AirTemperature TemperatureNeverHeating = (AirTemperature)0;
        private static readonly AirTemperature TemperatureNeverCooling = (AirTemperature)99.9;
        public static readonly AirTemperature DefaultTemperatureNightWinter = RoomDesignConditions.GetDefaultDesignTemperatureWinter(RoomType.HabitableRoom, UsageFunction.OfficeFunction);
        public static readonly AirTemperature DefaultTemperatureNightSummer = RoomDesignConditions.GetDefaultDesignTemperatureSummer(false, RoomType.HabitableRoom, UsageFunction.OfficeFunction);
        public static readonly AirTemperatureRise DefaultTemperatureRiseDayWinter = (AirTemperatureRise)0;
        public static readonly AirTemperatureRise DefaultTemperatureRiseDaySummer = (AirTemperatureRise)0;
        public static readonly AirTemperatureRise DefaultTemperatureRiseNightWinter = (AirTemperatureRise)(-4);
        public static readonly AirTemperatureRise DefaultTemperatureRiseNightSummer = (AirTemperatureRise)4;

        #endregion Public fields

        #region Properties

        public virtual bool HasDefaultTemperatures {
            get { return _hasDefaultTemperatures.Value; }
            set { _hasDefaultTemperatures.Value = value; }
        }

        public virtual AirTemperature TemperatureDay {
            // Clamps on every read, while the setter stores the raw value. For example, a stored
            // -5 reads as 0, a stored 120 reads as 99.9, and a stored 21 reads as 21.
            // TemperatureNight below behaves the same way.
            get { return LimitAirTemperature(_temperatureDay.Value, TemperatureNeverHeating, TemperatureNeverCooling); }
            set { _temperatureDay.Value = value; }
        }

        public virtual AirTemperature TemperatureNight {
            get { return LimitAirTemperature(_temperatureNight.Value, TemperatureNeverHeating, TemperatureNeverCooling); }
            set { _temperatureNight.Value = value; }
        }

        public virtual AirTemperatureRise TemperatureRiseDay {
            get { return _temperatureRiseDay.Value; }
            set { _temperatureRiseDay.Value = value; }
        }

        public virtual AirTemperatureRise TemperatureRiseNight {
            get { return _temperatureRiseNight.Value; }
            set { _temperatureRiseNight.Value = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Starts with defaults on and zero temperatures and rises. The zeros are not consulted by
        /// GetSetPointTemperature while the flag stays true.
        /// </summary>
        public SetPointTemperatures()
            : this(true, (AirTemperature)0, (AirTemperature)0, (AirTemperatureRise)0, (AirTemperatureRise)0) {
        }

        /// <summary>
        /// Each DomainProperty is created here, not in a field initializer, because its initial
        /// value comes from the arguments.
        /// </summary>
        public SetPointTemperatures(bool hasDefaultTemperatures, AirTemperature temperatureDay, AirTemperature temperatureNight, AirTemperatureRise temperatureRiseDay, AirTemperatureRise temperatureRiseNight) {
            _hasDefaultTemperatures = new DomainProperty<bool>("HasDefaultTemperatures", false, hasDefaultTemperatures);
            _temperatureDay = new DomainProperty<AirTemperature>("TemperatureDay", false, temperatureDay);
            _temperatureNight = new DomainProperty<AirTemperature>("TemperatureNight", false, temperatureNight);
            _temperatureRiseDay = new DomainProperty<AirTemperatureRise>("TemperatureRiseDay", false, temperatureRiseDay);
            _temperatureRiseNight = new DomainProperty<AirTemperatureRise>("TemperatureRiseNight", false, temperatureRiseNight);
        }

        #endregion Constructors

        #region Private fields

        private readonly DomainProperty<bool> _hasDefaultTemperatures;
        private readonly DomainProperty<AirTemperature> _temperatureDay;
        private readonly DomainProperty<AirTemperature> _temperatureNight;
        private readonly DomainProperty<AirTemperatureRise> _temperatureRiseDay;
        private readonly DomainProperty<AirTemperatureRise> _temperatureRiseNight;

        #endregion Private fields

        #region Private methods

        /// <summary>
        /// Compares the values as doubles. An out-of-range value is replaced by the class's
        /// constants rather than by the parameters. Because the getters pass those same constants
        /// as the limits, the effect is a clamp to [0, 99.9].
        /// </summary>
        private static AirTemperature LimitAirTemperature(AirTemperature temperature, AirTemperature lowerLimit, AirTemperature upperLimit) {
            if ((double)temperature < (double)lowerLimit) {
                temperature = TemperatureNeverHeating;
            } else if ((double)temperature > (double)upperLimit) {
                temperature = TemperatureNeverCooling;
            }

            return temperature;
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Checks room for null first, even though only the default-temperatures branch reads it.
        /// </summary>
        public virtual AirTemperature GetSetPointTemperature(CalculationModuleType moduleType, Room room, bool forHeating, TimeOfDayType timeOfDayType, Variant variant) {
            if (room == null) {
                throw new ArgumentNullException("room");
            }

            AirTemperature result;
            // With custom temperatures, forHeating and moduleType are not used, so heating and
            // cooling get the same day or night value.
            if (!HasDefaultTemperatures) {
                switch (timeOfDayType) {
                    case TimeOfDayType.Day:
                        result = TemperatureDay;
                        break;

                    case TimeOfDayType.Night:
                        result = TemperatureNight;
                        break;

                    case TimeOfDayType.NightVentilation:
                        // The custom branch stops here for night ventilation and raises a
                        // diagnostic tied to this object or its proxy. The default branch does not
                        // make this check.
                        throw new DiagnosticException(ErrorKey.NightVentilationIsNotSupported, ThisOrProxy);

                    default:
                        // Any TimeOfDayType value not handled above, such as an undefined cast
                        // value, is rejected here.
                        throw new ArgumentOutOfRangeException("timeOfDayType");
                }
            } else {
                // For example, forHeating = true asks the room for its winter design temperature,
                // and false asks for summer. The time of day, calculation module and variant are
                // passed through unchanged.
                SeasonType season = forHeating ? SeasonType.Winter : SeasonType.Summer;
                result = room.GetDesignTemperature(moduleType, season, timeOfDayType, variant);
            }

            return result;
        }

        /// <summary>
        /// TemperatureDay and TemperatureNight are relevant only while the defaults are off. The
        /// rises and every other name use the base rules.
        /// </summary>
        protected override bool IsRelevant(string propertyName) {
            if ((propertyName == "TemperatureDay") || (propertyName == "TemperatureNight")) {
                return !HasDefaultTemperatures;
            }

            return base.IsRelevant(propertyName);
        }

        #endregion Public methods
    }
}
