/*
 * Describes an emission device's heating or cooling power together with the supply, return and
 * ambient temperatures it works with; an abstract base holds the logic and two subclasses supply
 * default temperature sets. When PowerIsUnlimited is set, the day and night power and unit getters
 * return a fixed 200 W/m², and HasDefaultSpecification is forced true, so the temperature getters
 * return the subclass defaults picked by the device's IsLowTemperature. Stored values are kept and
 * reappear once the flags are cleared. Two Validate methods check the temperature order for
 * heating and cooling. Static helpers convert between total power and power per floor area using
 * the room's centre-to-centre floor area.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Validation;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public abstract class EmissionPower : DomainObject
    {
        /// <summary>
        /// Fixed power reported while PowerIsUnlimited is set; read together with
        /// UnlimitedPowerUnit as 200 W/m².
        /// </summary>
        public const double UnlimitedPowerDay = 200;
        private const double UnlimitedPowerNight = 200;

        private const EmissionPowerUnit UnlimitedPowerUnit = EmissionPowerUnit.WattPerMeter2;

        private readonly DomainProperty<AirTemperature> _ambientTemperature;
        private readonly DomainProperty<EmissionDevice> _emissionDevice;
        private readonly DomainProperty<bool> _hasDefaultSpecification;
        private readonly DomainProperty<double> _powerDay;
        private readonly DomainProperty<bool> _powerIsUnlimited;
        private readonly DomainProperty<double> _powerNight;
        private readonly DomainProperty<EmissionPowerUnit> _powerUnit;
        private readonly DomainProperty<WaterTemperature> _returnTemperature;
        private readonly DomainProperty<WaterTemperature> _supplyTemperature;

        /// <summary>
        /// Seeds a null device and 0.0 temperatures; because HasDefaultSpecification starts true,
        /// the getters mask these zeros with the subclass defaults.
        /// </summary>
        protected EmissionPower()
            : this(null, 0.0, 0.0, 0.0)
        {}

        /// <summary>
        /// Seeds the stored temperatures from a given property set, which the subclasses pick from
        /// their own default sets.
        /// </summary>
        protected EmissionPower(EmissionDevice emissionDevice, EmissionPowerProperties properties)
            : this(emissionDevice, properties.SupplyTemperature, properties.ReturnTemperature, properties.AmbientTemperature)
        {}

        /// <summary>
        /// Every new instance starts with PowerIsUnlimited and HasDefaultSpecification both true,
        /// so all power and temperature getters show fixed or default values until a user clears
        /// those flags.
        /// </summary>
        private EmissionPower(EmissionDevice emissionDevice, WaterTemperature supplyTemperature, WaterTemperature returnTemperature, AirTemperature ambientTemperature)
        {
            _emissionDevice         = new DomainProperty<EmissionDevice>("EmissionDevice", false, emissionDevice);
            _supplyTemperature      = new DomainProperty<WaterTemperature>("SupplyTemperature", false, supplyTemperature);
            _returnTemperature      = new DomainProperty<WaterTemperature>("ReturnTemperature", false, returnTemperature);
            _ambientTemperature     = new DomainProperty<AirTemperature>("AmbientTemperature", false, ambientTemperature);
            
            _hasDefaultSpecification= new DomainProperty<bool>("HasDefaultSpecification", false, true);

            _powerIsUnlimited       = new DomainProperty<bool>("PowerIsUnlimited", false, true);
            _powerDay               = new DomainProperty<double>("PowerDay", false, UnlimitedPowerDay);
            _powerNight             = new DomainProperty<double>("PowerNight", false, UnlimitedPowerNight);
            _powerUnit              = new DomainProperty<EmissionPowerUnit>("PowerUnit", false, UnlimitedPowerUnit);
        }
        
        public virtual bool PowerIsUnlimited
        {
            get { return _powerIsUnlimited.Value; }
            set { _powerIsUnlimited.Value = value; }
        }

        public virtual double PowerDay
        {
            // Example: with PowerIsUnlimited true and a stored 150, this returns 200; after
            // clearing the flag, 150 is returned again.
            get { return PowerIsUnlimited ? UnlimitedPowerDay : _powerDay.Value; }
            set { _powerDay.Value = value; }
        }

        public virtual double PowerNight
        {
            get { return PowerIsUnlimited ? UnlimitedPowerNight : _powerNight.Value; }
            set { _powerNight.Value = value; }
        }

        public virtual EmissionPowerUnit PowerUnit
        {
            get { return PowerIsUnlimited ? UnlimitedPowerUnit : _powerUnit.Value; }
            set { _powerUnit.Value = value; }
        }

        public virtual bool HasDefaultSpecification
        {
            // Unlimited power implies default temperatures, even if the stored flag is false.
            get { return _hasDefaultSpecification.Value || PowerIsUnlimited; }
            set { _hasDefaultSpecification.Value = value; }
        }

        public virtual WaterTemperature SupplyTemperature
        {
            get
            {
                // The stored value is read first and replaced when defaults apply; both subclass
                // default lookups read EmissionDevice.IsLowTemperature, so a device must be set
                // whenever HasDefaultSpecification is true.
                var temperature = _supplyTemperature.Value;
                if (HasDefaultSpecification)
                {
                    temperature = GetDefaultPowerSpecificationProperties().SupplyTemperature;
                }
                return temperature;
            }
            set { _supplyTemperature.Value = value; }
        }

        public virtual WaterTemperature ReturnTemperature
        {
            get
            {
                var temperature = _returnTemperature.Value;
                if (HasDefaultSpecification)
                {
                    temperature = GetDefaultPowerSpecificationProperties().ReturnTemperature;
                }
                return temperature;
            }
            set { _returnTemperature.Value = value; }
        }

        public virtual AirTemperature AmbientTemperature
        {
            get
            {
                var temperature = _ambientTemperature.Value;
                if (HasDefaultSpecification)
                {
                    temperature = GetDefaultPowerSpecificationProperties().AmbientTemperature;
                }
                return temperature;
            }
            set { _ambientTemperature.Value = value; }
        }

        [Persistence(false)]
        public virtual EmissionDevice EmissionDevice
        {
            get { return _emissionDevice.Value; }
            set { _emissionDevice.Value = value; }
        }

        /// <summary>
        /// Returns the default temperature set for the current device; both subclasses choose
        /// between a low- and a high-temperature set on each call.
        /// </summary>
        protected abstract EmissionPowerProperties GetDefaultPowerSpecificationProperties();

        /// <summary>
        /// Power fields are hidden while power is unlimited. Night power additionally requires an
        /// induction device, or no device at all. The temperatures are hidden while defaults apply,
        /// which includes the unlimited case.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "HasDefaultSpecification":
                case "PowerDay":
                case "PowerUnit":
                    return !PowerIsUnlimited;
                case "PowerNight":
                    return !PowerIsUnlimited && (EmissionDevice == null || EmissionDevice.IsInductionDevice);
                case "SupplyTemperature":
                case "ReturnTemperature":
                case "AmbientTemperature":
                    return !HasDefaultSpecification;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Heating requires supply &gt; return &gt; ambient and cooling requires supply &lt; return
        /// &lt; ambient, all strict. Each failed comparison adds the same message to both
        /// properties involved. Example: heating at 30/30/20 fails the first check and flags supply
        /// and return. A device that is neither heating nor cooling adds no temperature errors.
        /// </summary>
        public override ValidationError[] Validate(bool validateCompositions)
        {
            var validationErrors = new List<ValidationError>(base.Validate(validateCompositions));

            // Uses the effective values, so with defaults active it checks the subclass defaults
            // rather than stored input.
            var supplyTemperature = (double)SupplyTemperature;
            var returnTemperature = (double)ReturnTemperature;
            var ambientTemperature = (double)AmbientTemperature;

            string message;
            if (EmissionDevice.IsHeatingDevice)
            {
                if (supplyTemperature <= returnTemperature)
                {
                    message = @"Aanvoertemperatuur moet groter zijn dan de retourtemperatuur!";
                    validationErrors.Add(new ValidationError("SupplyTemperature", message));
                    validationErrors.Add(new ValidationError("ReturnTemperature", message));
                }
                if (returnTemperature <= ambientTemperature)
                {
                    message = @"Retourtemperatuur moet groter zijn dan de omgevingstemperatuur!";
                    validationErrors.Add(new ValidationError("ReturnTemperature", message));
                    validationErrors.Add(new ValidationError("AmbientTemperature", message));
                }
            }
            else if (EmissionDevice.IsCoolingDevice)
            {
                if (supplyTemperature >= returnTemperature)
                {
                    message = @"Aanvoertemperatuur moet kleiner zijn dan de retourtemperatuur!";
                    validationErrors.Add(new ValidationError("SupplyTemperature", message));
                    validationErrors.Add(new ValidationError("ReturnTemperature", message));
                }
                if (returnTemperature >= ambientTemperature)
                {
                    message = @"Retourtemperatuur moet kleiner zijn dan de omgevingstemperatuur!";
                    validationErrors.Add(new ValidationError("ReturnTemperature", message));
                    validationErrors.Add(new ValidationError("AmbientTemperature", message));
                }
            }

            return validationErrors.ToArray();
        }

        /// <summary>
        /// Chooses the stored day or night power, both with the single shared unit.
        /// NightVentilation raises a DiagnosticException with InvalidData, and any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual PowerInWatt GetPowerInWatt(Room room, TimeOfDayType timeOfDayType, Variant variant)
        {
            switch (timeOfDayType)
            {
                case TimeOfDayType.Day:
                    return GetPowerInWatt(room, PowerDay, PowerUnit, variant);
                case TimeOfDayType.Night:
                    return GetPowerInWatt(room, PowerNight, PowerUnit, variant);
                case TimeOfDayType.NightVentilation:
                    throw new DiagnosticException(ErrorKey.InvalidData, ThisOrProxy);
                default:
                    throw new ArgumentOutOfRangeException("timeOfDayType", timeOfDayType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Same day and night dispatch as GetPowerInWatt, but returns power per floor area.
        /// </summary>
        public virtual PowerInWattPerMeter2 GetPowerInWattPerMeter2(Room room, TimeOfDayType timeOfDayType, Variant variant)
        {
            switch (timeOfDayType)
            {
                case TimeOfDayType.Day:
                    return GetPowerInWattPerMeter2(room, PowerDay, PowerUnit, variant);
                case TimeOfDayType.Night:
                    return GetPowerInWattPerMeter2(room, PowerNight, PowerUnit, variant);
                case TimeOfDayType.NightVentilation:
                    throw new DiagnosticException(ErrorKey.InvalidData, ThisOrProxy);
                default:
                    throw new ArgumentOutOfRangeException("timeOfDayType", timeOfDayType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// W/m² is multiplied by the room's centre-to-centre floor area for the given variant; for
        /// example, 50 W/m² over 20 m² gives 1000 W. Watt values pass through unchanged, and a null
        /// room throws.
        /// </summary>
        public static PowerInWatt GetPowerInWatt(Room room, double power, EmissionPowerUnit unit, Variant variant)
        {
            if (room == null)
            {
                throw new ArgumentNullException("room");
            }

            switch (unit)
            {
                case EmissionPowerUnit.WattPerMeter2:
                    return power * room.GetFloorArea(AreaType.CentreToCentreDimensions, variant);
                case EmissionPowerUnit.Watt:
                    return power;
                default:
                    throw new ArgumentOutOfRangeException("unit", unit, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Inverse of GetPowerInWatt: 1000 W in a 20 m² room gives 50 W/m², while W/m² passes
        /// through. The room is null-checked even when its area is not needed.
        /// </summary>
        public static PowerInWattPerMeter2 GetPowerInWattPerMeter2(Room room, double power, EmissionPowerUnit unit, Variant variant)
        {
            if (room == null)
            {
                throw new ArgumentNullException("room");
            }

            switch (unit)
            {
                case EmissionPowerUnit.WattPerMeter2:
                    return power;
                case EmissionPowerUnit.Watt:
                    return power / room.GetFloorArea(AreaType.CentreToCentreDimensions, variant);
                default:
                    throw new ArgumentOutOfRangeException("unit", unit, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Snapshots the effective temperatures, so defaults are copied instead of the stored input
        /// when HasDefaultSpecification is true.
        /// </summary>
        public virtual EmissionPowerProperties GetPowerSpecificationProperties()
        {
            return new EmissionPowerProperties
                {
                    SupplyTemperature = SupplyTemperature,
                    ReturnTemperature = ReturnTemperature,
                    AmbientTemperature = AmbientTemperature
                };
        }

        /// <summary>
        /// Returns true when there is no device or the device is neither heating nor cooling.
        /// Otherwise it returns true only if this instance is the device's PowerHeating with return
        /// ≤ supply and ambient ≤ return, or its PowerCooling with the reverse order. Unlike
        /// Validate(bool), equal temperatures pass here: heating at 30/30/20 passes, and an
        /// instance attached as neither power returns false.
        /// </summary>
        public virtual bool Validate()
        {
            if (EmissionDevice != null)
            {
                if (EmissionDevice.IsHeatingDevice || EmissionDevice.IsCoolingDevice)
                {
                    if (EmissionDevice.IsHeatingDevice && this == EmissionDevice.PowerHeating)
                    {
                        if ((double)ReturnTemperature <= (double)SupplyTemperature && (double)AmbientTemperature <= (double)ReturnTemperature)
                        {
                            return true;
                        }
                    }
                    if (EmissionDevice.IsCoolingDevice && this == EmissionDevice.PowerCooling)
                    {
                        if ((double)ReturnTemperature >= (double)SupplyTemperature && (double)AmbientTemperature >= (double)ReturnTemperature)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Cooling variant whose defaults run upward from supply to return to ambient.
    /// </summary>
    [Serializable]
    public class EmissionPowerCooling : EmissionPower
    {
        public EmissionPowerCooling()
        {}

        /// <summary>
        /// Seeds the stored temperatures with the low-temperature cooling set (6/12/25) regardless
        /// of the device's IsLowTemperature; the getters still show the device-dependent defaults
        /// while HasDefaultSpecification is true.
        /// </summary>
        internal EmissionPowerCooling(EmissionDevice emissionDevice)
            : base(emissionDevice, LookupDefaultEmissionPowerProperties(true))
        {}

        /// <summary>
        /// Supply 6 &lt; return 12 &lt; ambient 25, which satisfies the cooling order that
        /// Validate(bool) enforces.
        /// </summary>
        private static readonly EmissionPowerProperties DefaultEmissionPowerPropertiesLowTemperature = new EmissionPowerProperties
            {
                SupplyTemperature = (WaterTemperature)6.0,
                ReturnTemperature = (WaterTemperature)12.0,
                AmbientTemperature = (AirTemperature)25.0
            };

        /// <summary>
        /// Supply 17 &lt; return 19 &lt; ambient 25, which also satisfies the cooling order.
        /// </summary>
        private static readonly EmissionPowerProperties DefaultEmissionPowerPropertiesHighTemperature = new EmissionPowerProperties
            {
                SupplyTemperature = (WaterTemperature)17.0,
                ReturnTemperature = (WaterTemperature)19.0,
                AmbientTemperature = (AirTemperature)25.0
            };

        /// <summary>
        /// Picks the default set from the device on each call, so changing the device's
        /// IsLowTemperature changes the shown defaults without touching the stored values.
        /// </summary>
        protected override EmissionPowerProperties GetDefaultPowerSpecificationProperties()
        {
            return LookupDefaultEmissionPowerProperties(EmissionDevice.IsLowTemperature);
        }

        private static EmissionPowerProperties LookupDefaultEmissionPowerProperties(bool isLowTemperature)
        {
            return isLowTemperature ? DefaultEmissionPowerPropertiesLowTemperature : DefaultEmissionPowerPropertiesHighTemperature; 
        }
    }

    /// <summary>
    /// Heating variant whose defaults run downward from supply to return to ambient.
    /// </summary>
    [Serializable]
    public class EmissionPowerHeating : EmissionPower
    {
        public EmissionPowerHeating()
        { }

        /// <summary>
        /// Seeds the stored temperatures with the high-temperature heating set (75/65/20)
        /// regardless of the device's IsLowTemperature.
        /// </summary>
        internal EmissionPowerHeating(EmissionDevice emissionDevice)
            : base(emissionDevice, LookupDefaultEmissionPowerProperties(false))
        {}

        /// <summary>
        /// Supply 35 &gt; return 30 &gt; ambient 20, which satisfies the heating order that
        /// Validate(bool) enforces.
        /// </summary>
        private static readonly EmissionPowerProperties DefaultEmissionPowerPropertiesLowTemperature = new EmissionPowerProperties
            {
                SupplyTemperature = (WaterTemperature)35.0,
                ReturnTemperature = (WaterTemperature)30.0,
                AmbientTemperature = (AirTemperature)20.0
            };

        /// <summary>
        /// Supply 75 &gt; return 65 &gt; ambient 20, which also satisfies the heating order.
        /// </summary>
        private static readonly EmissionPowerProperties DefaultEmissionPowerPropertiesHighTemperature = new EmissionPowerProperties
            {
                SupplyTemperature = (WaterTemperature)75.0,
                ReturnTemperature = (WaterTemperature)65.0,
                AmbientTemperature = (AirTemperature)20.0
            };

        /// <summary>
        /// Like the cooling variant, this reads the device on each call, so a device must be set
        /// before defaults are shown.
        /// </summary>
        protected override EmissionPowerProperties GetDefaultPowerSpecificationProperties()
        {
            return LookupDefaultEmissionPowerProperties(EmissionDevice.IsLowTemperature);
        }

        private static EmissionPowerProperties LookupDefaultEmissionPowerProperties(bool isLowTemperature)
        {
            return isLowTemperature ? DefaultEmissionPowerPropertiesLowTemperature : DefaultEmissionPowerPropertiesHighTemperature;
        }
    }
}
