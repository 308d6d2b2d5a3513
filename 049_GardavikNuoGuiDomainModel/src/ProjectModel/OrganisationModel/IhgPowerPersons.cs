/*
 * Describes a room's internal heat gain given either as raw power or in terms of people, together
 * with the clothing and activity settings used for person-based gains. Clothing and activity
 * values come from fixed lookup tables keyed by the chosen type, and only the UserDefined types
 * read the stored values. Getters fall back to the static defaults whenever IsRelevant rejects the
 * property. TryGetPowerInWatt turns Power into watts according to Unit, using the room's internal
 * heat gain area and a per-person wattage derived from the activity's met value, and TryGetPersons
 * derives a person density the same way. IsRelevantForModule and IsReadOnly keep editability in
 * step with the unit and the UserDefined choices.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    using System;
    using System.ComponentModel;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

    /// <summary>
    /// Defines a power object value, which can be used in any real life situation.
    /// </summary>
    [Serializable]
    public class IhgPowerPersons : DomainObject
    {
        /// <summary>
        /// These initializers read static defaults declared further down. All static fields are
        /// initialized before any instance exists, so the declaration order does no harm.
        /// </summary>
        private readonly DomainProperty<ActivityType> _activityType = new DomainProperty<ActivityType>("ActivityType", false, DefaultActivityType);
        private readonly DomainProperty<MetValue> _activityValue = new DomainProperty<MetValue>("ActivityValue", false, DefaultActivityValue);
        private readonly DomainProperty<ClothingType> _cloTypeSummer = new DomainProperty<ClothingType>("CloTypeSummer", false, DefaultCloTypeSummer);
        private readonly DomainProperty<ClothingType> _cloTypeWinter = new DomainProperty<ClothingType>("CloTypeWinter", false, DefaultCloTypeWinter);
        private readonly DomainProperty<CloValue> _cloValueSummer = new DomainProperty<CloValue>("CloValueSummer", false, DefaultCloValueSummer);
        private readonly DomainProperty<CloValue> _cloValueWinter = new DomainProperty<CloValue>("CloValueWinter", false, DefaultCloValueWinter);
        private readonly DomainProperty<double> _power = new DomainProperty<double>("Power", false);
        private readonly DomainProperty<IhgPowerPersonsUnit> _unit = new DomainProperty<IhgPowerPersonsUnit>("Unit", false);

        /// <summary>
        /// The default clothing type in summer.
        /// </summary>
        public static readonly ClothingType DefaultCloTypeSummer = ClothingType.RgdStandard;

        /// <summary>
        /// The default clothing value in summer.
        /// </summary>
        public static readonly CloValue DefaultCloValueSummer = 0.7;

        /// <summary>
        /// The default clothing type in Winter.
        /// </summary>
        public static readonly ClothingType DefaultCloTypeWinter = ClothingType.RgdStandard;

        /// <summary>
        /// The default clothing value in winter.
        /// </summary>
        public static readonly CloValue DefaultCloValueWinter = 0.9;

        /// <summary>
        /// The default activity type.
        /// </summary>
        public static readonly ActivityType DefaultActivityType = ActivityType.RgdStandard;

        /// <summary>
        /// The default activity value.
        /// </summary>
        public static readonly MetValue DefaultActivityValue = GetMetabolismPerPersonBasedOnActivity(ActivityType.RgdStandard);

        /// <summary>
        /// Activity value of office work as maximum.
        /// </summary>
        public static readonly MetValue MaxActivityValueOfficeWork = GetMetabolismPerPersonBasedOnActivity(ActivityType.SittingDeskWork);

        /// <summary>
        /// Activity value of light assembly work as maximum.
        /// </summary>
        public static readonly MetValue MaxActivityValueLightAssemblyWork = GetMetabolismPerPersonBasedOnActivity(ActivityType.LightActiveStandingWork);

        /// <summary>
        /// Activity value of light-active sitting work as maximum.
        /// </summary>
        public static readonly MetValue MaxActivityValueSittingWork = GetMetabolismPerPersonBasedOnActivity(ActivityType.LightActiveSittingWork);

        /// <summary>
        /// Gets or sets the power.
        /// It can be interpreted according to the Unit.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation)]
        public virtual double Power
        {
            get
            {
                return _power.Value;
            }
            set
            {
                _power.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the unit of the power.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation)]
        public virtual IhgPowerPersonsUnit Unit
        {
            get
            {
                return _unit.Value;
            }

            set
            {
                // Assigning the unit that is already held skips the write and leaves the property
                // untouched.
                if (!Equals(_unit.Value, value))
                {
                    _unit.Value = value;
                }
            }
        }

        public virtual ClothingType CloTypeSummer
        {
            get
            {
                // When the property is not relevant, the stored type is ignored and the default
                // type is reported, so values derived from it follow the defaults too.
                return IsRelevant(nameof(CloTypeSummer)) ? _cloTypeSummer.Value : DefaultCloTypeSummer;
            }
            set
            {
                _cloTypeSummer.Value = value;
            }
        }

        public virtual CloValue CloValueSummer
        {
            get
            {
                // The value is derived from the effective clothing type, so the stored value shows
                // up only when that type is UserDefined. For example, LightSummerSuit yields 0.5
                // whatever was set.
                return IsRelevant(nameof(CloValueSummer)) ? GetCloValueBasedOnType(CloTypeSummer, true) : DefaultCloValueSummer;
            }
            set
            {
                // The value is stored even while the current type ignores it, and it takes effect
                // once CloTypeSummer becomes UserDefined.
                _cloValueSummer.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual ClothingType CloTypeWinter
        {
            get
            {
                return IsRelevant(nameof(CloTypeWinter)) ? _cloTypeWinter.Value : DefaultCloTypeWinter;
            }
            set
            {
                _cloTypeWinter.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual CloValue CloValueWinter
        {
            get
            {
                // The same derivation as summer, but using the winter entries: RgdStandard gives
                // 0.9 here.
                return IsRelevant(nameof(CloValueWinter)) ? GetCloValueBasedOnType(CloTypeWinter, false) : DefaultCloValueWinter;
            }
            set
            {
                _cloValueWinter.Value = value;
            }
        }

        public virtual ActivityType ActivityType
        {
            get
            {
                return IsRelevant(nameof(ActivityType)) ? _activityType.Value : DefaultActivityType;
            }
            set
            {
                _activityType.Value = value;
            }
        }

        public virtual MetValue ActivityValue
        {
            get
            {
                // Derived from the activity type. Only UserDefined reads the stored met value.
                return IsRelevant(nameof(ActivityValue)) ? MetabolismBasedOnActivity : DefaultActivityValue;
            }
            set
            {
                _activityValue.Value = value;
            }
        }

        public virtual PowerInWatt PowerPerPersonBasedOnActivity
        {
            // Uses the effective ActivityType, which is the default when not relevant. RgdStandard
            // gives 1.2 × 104.67 = 125.604 W per person.
            get { return GetPowerPerPersonBasedOnActivity(ActivityType); }
        }

        private MetValue MetabolismBasedOnActivity
        {
            get
            {
                // Table types are looked up directly. UserDefined returns the stored value
                // instead, because the table throws for it.
                switch (ActivityType)
                {
                    case ActivityType.Resting:
                    case ActivityType.SittingDeskWork:
                    case ActivityType.Typing:
                    case ActivityType.LightActiveSittingWork:
                    case ActivityType.LightActiveStandingWork:
                    case ActivityType.ActiveSports:
                    case ActivityType.HeavySports:
                    case ActivityType.RgdStandard:
                        {
                            return GetMetabolismPerPersonBasedOnActivity(ActivityType);
                        }

                    case ActivityType.UserDefined:
                        {
                            return _activityValue.Value;
                        }
                }

                // Reached only for enum values outside the listed cases.
                throw CreateValueNotHandledException(ActivityType);
            }
        }

        /// <summary>
        /// Gets the flag, that drawn power is based on persons.
        /// </summary>
        public virtual bool UnitIsBasedOnPersons
        {
            get
            {
                // These three units count people and need the activity to compute power. Watt and
                // WattPerMeter2 do not.
                return Unit == IhgPowerPersonsUnit.Persons || Unit == IhgPowerPersonsUnit.Meter2PerPerson || Unit == IhgPowerPersonsUnit.PersonsPerMeter2;
            }
        }

        public override string ToString()
        {
            // Power is formatted with the invariant culture, so 1.5 prints with a dot in any
            // locale.
            string power = Power.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string unit = TypeDescriptor.GetConverter(Unit).IsValid(Unit) ? TypeDescriptor.GetConverter(Unit).ConvertToString(Unit) : string.Empty;
            if (Unit == IhgPowerPersonsUnit.Persons)
            {
                // The singular label is chosen only for values strictly between 0 and 2. So 1 and
                // 1.5 read singular, while 0 and 2 read plural.
                unit = Power > 0 && Power < 2 ? Resources.Person : Resources.Persons;
            }

            return power + " " + unit;
        }

        private CloValue GetCloValueBasedOnType(ClothingType cloType, bool isSummer)
        {
            switch (cloType)
            {
                case ClothingType.Naked: return 0;
                case ClothingType.Shorts: return 0.1;
                case ClothingType.StandardTropicalSuit: return 0.3;
                case ClothingType.LightSummerSuit: return 0.5;
                case ClothingType.LightOverall: return 0.7;
                case ClothingType.IndoorWinterSuit: return 1.0;
                case ClothingType.OutdoorWinterSuit: return 1.5;
                // RgdStandard maps to the season's default, 0.7 in summer and 0.9 in winter. The
                // isSummer flag matters only here and for UserDefined.
                case ClothingType.RgdStandard: return isSummer ? DefaultCloValueSummer : DefaultCloValueWinter;
                // UserDefined returns whatever was stored through the matching season's setter.
                case ClothingType.UserDefined: return isSummer ? _cloValueSummer.Value : _cloValueWinter.Value;
                default:
                    throw new ArgumentOutOfRangeException(nameof(cloType));
            }
        }

        private PowerInWatt GetPowerPerPersonBasedOnActivity(ActivityType activityType)
        {
            switch (activityType)
            {
                case ActivityType.Resting:
                case ActivityType.SittingDeskWork:
                case ActivityType.Typing:
                case ActivityType.LightActiveSittingWork:
                case ActivityType.LightActiveStandingWork:
                case ActivityType.ActiveSports:
                case ActivityType.HeavySports:
                case ActivityType.RgdStandard:
                    {
                        // Both paths convert met to watts through GetPowerPerPerson. UserDefined
                        // must bypass the table, which throws for it.
                        return GetPowerPerPerson(GetMetabolismPerPersonBasedOnActivity(activityType));
                    }

                case ActivityType.UserDefined:
                    {
                        return GetPowerPerPerson(_activityValue.Value);
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(activityType));
            }
        }

        /// <summary>
        /// Gets the power per person based on a given MetValue.
        /// </summary>
        /// <returns>Wattage resulting from the specified MetValue.</returns>
        public static PowerInWatt GetPowerPerPerson(MetValue metValue)
        {
            // The met value is scaled by a fixed factor: 0.81 gives 84.7827 W and 2.0 gives 209.34
            // W.
            return metValue * 104.67;
        }

        /// <summary>
        /// Gets the metabolism per person based on activity type.
        /// </summary>
        /// <returns>Metabolism per person in met.</returns>
        public static MetValue GetMetabolismPerPersonBasedOnActivity(ActivityType activityType)
        {
            switch (activityType)
            {
                case ActivityType.Resting:
                    {
                        return 0.81;
                    }

                case ActivityType.RgdStandard:
                    {
                        return 1.2;
                    }

                case ActivityType.SittingDeskWork:
                    {
                        return 1.24;
                    }

                case ActivityType.Typing:
                    {
                        return 1.52;
                    }

                case ActivityType.LightActiveSittingWork:
                    {
                        return 2.0;
                    }

                case ActivityType.LightActiveStandingWork:
                    {
                        return 2.86;
                    }

                case ActivityType.ActiveSports:
                    {
                        return 3.81;
                    }

                case ActivityType.HeavySports:
                    {
                        return 4.76;
                    }

                case ActivityType.UserDefined:
                    {
                        // UserDefined has no fixed metabolism. The callers in this class read the
                        // stored activity value for it before ever reaching this method.
                        throw new DiagnosticException(ErrorKey.MetabolismPerPersonIsNotDefinedForUserDefinedMetabolism);
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException(nameof(activityType));
                    }
            }
        }

        /// <summary>
        /// Tries to calculate the power based on the internal heat gain area.
        /// </summary>
        /// <param name="room">The room, where the power is set.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="power">Resulting power</param>
        /// <returns><c>true</c> if succeeded, else <c>false</c></returns>
        public virtual bool TryGetPowerInWatt(Room room, Variant variant, out double power)
        {
            // Only the Meter2PerPerson branch can clear this flag. Every other unit either
            // succeeds or throws.
            bool parametersOK = true;
            switch (Unit)
            {
                case IhgPowerPersonsUnit.WattPerMeter2:
                    // With 5 W/m² and an area of 20 m² this gives 100 W.
                    power = Power * room.GetInternalHeatGainArea(variant);
                    break;

                case IhgPowerPersonsUnit.Watt:
                    power = Power;
                    break;

                case IhgPowerPersonsUnit.Persons:
                    // Power counts people: 3 persons at the RgdStandard activity give 3 × 125.604
                    // = 376.812 W.
                    power = Power * PowerPerPersonBasedOnActivity;
                    break;

                case IhgPowerPersonsUnit.Meter2PerPerson:
                    // Values below 0.01 m² per person are rejected so the division below never
                    // divides by zero or a near-zero value. The result is then 0 and false is
                    // returned.
                    parametersOK = Power >= 0.01;
                    // Area divided by area per person gives the head count: 20 m² at 10 m² each is
                    // 2 persons, or 251.208 W at RgdStandard.
                    power = parametersOK ? (room.GetInternalHeatGainArea(variant) / Power) * PowerPerPersonBasedOnActivity : 0;
                    break;

                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    // Density times area gives the head count: 0.1 persons/m² over 20 m² is 2
                    // persons, again 251.208 W at RgdStandard.
                    power = room.GetInternalHeatGainArea(variant) * Power * PowerPerPersonBasedOnActivity;
                    break;

                default:
                    // Unknown units throw rather than returning false, so callers see false only
                    // for Meter2PerPerson values that are too small.
                    throw new ArgumentOutOfRangeException(nameof(Unit));
            }

            return parametersOK;
        }

        /// <summary>
        /// Tries to calculate the amount of persons based on the internal heat gain area.
        /// </summary>
        /// <param name="room">The room, where the power is set.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="persons">Resulting amount of persons</param>
        /// <returns><c>true</c> if succeeded, else <c>false</c></returns>
        public virtual bool TryGetPersons(Room room, Variant variant, out double persons)
        {
            bool parametersOK = true;
            switch (Unit)
            {
                case IhgPowerPersonsUnit.Watt:
                case IhgPowerPersonsUnit.WattPerMeter2:
                    // Watt-based units carry no person count, so the result is 0 and false.
                    persons = 0;
                    parametersOK = false;
                    break;

                case IhgPowerPersonsUnit.Persons:
                    // Dividing by the area makes the result a density rather than a head count: 4
                    // persons over 20 m² gives 0.2.
                    persons = Power / room.GetInternalHeatGainArea(variant);
                    break;

                case IhgPowerPersonsUnit.Meter2PerPerson:
                    parametersOK = Power >= 0.01;
                    // Inverts area per person into persons per unit area: 5 m² per person gives
                    // 0.2. Below 0.01 it reports 0 and false.
                    persons = parametersOK ? 1 / Power : 0;
                    break;

                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    // The value is already a density and is returned unchanged.
                    persons = Power;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(Unit));
            }

            return parametersOK;
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            switch (propertyName)
            {
                // Only the summer clothing and activity properties are decided here. Winter
                // clothing falls through to the base rule.
                case nameof(CloTypeSummer):
                case nameof(CloValueSummer):
                case nameof(ActivityType):
                case nameof(ActivityValue):
                {
                    // For person units, the clothing and activity settings count for both modules.
                    // For watt units they count for heat loss only.
                    switch (Unit)
                    {
                        case IhgPowerPersonsUnit.Persons:
                        case IhgPowerPersonsUnit.Meter2PerPerson:
                        case IhgPowerPersonsUnit.PersonsPerMeter2:
                        {
                            return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation);
                        }

                        case IhgPowerPersonsUnit.Watt:
                        case IhgPowerPersonsUnit.WattPerMeter2:
                        {
                            return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.HeatLossCalculation);
                        }
                    }

                    // Reached for unit values not listed above, which makes these properties
                    // irrelevant.
                    return false;
                }

                default:
                {
                    return base.IsRelevantForModule(modules, exposedTypes, propertyName);
                }
            }
        }

        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(CloValueSummer):
                {
                    // Each value becomes editable only when its type is UserDefined, matching the
                    // getters, which ignore the stored value otherwise.
                    return !(CloTypeSummer == ClothingType.UserDefined);
                }

                case nameof(CloValueWinter):
                {
                    return !(CloTypeWinter == ClothingType.UserDefined);
                }

                case nameof(ActivityValue):
                {
                    return !(ActivityType == ActivityType.UserDefined);
                }

                default:
                {
                    return base.IsReadOnly(propertyName);
                }
            }
        }
    }
}
