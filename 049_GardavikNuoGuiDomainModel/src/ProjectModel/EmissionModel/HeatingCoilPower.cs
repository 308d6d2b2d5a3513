/*
 * Models a heating coil's power specification, which is either unlimited (reported as a fixed
 * ceiling value) or a finite power with water and air temperatures. Each value is stored in a
 * named DomainProperty that starts at a default. The getters apply two rules on top of the stored
 * values: unlimited power forces the default specification, and the default specification replaces
 * the stored temperatures with a fixed set. IsRelevant and IsReadOnly apply the same rules per
 * property name, reaching through HeatingCoil to its Ahu.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.LuNuKa)]
    public class HeatingCoilPower : DomainObject
    {
        private readonly DomainProperty<HeatingCoil> _heatingCoil;

        // Default specification.
        private static readonly PowerInKiloWatt UnlimitedPower = (PowerInKiloWatt)9999.99;

        /// <summary>
        /// One shared default set of temperatures, used as the initial stored values and as the
        /// values the temperature getters return under the default specification: supply 80, return
        /// 60, air inlet -7, air outlet 20.
        /// </summary>
        private static readonly HeatingCoilPowerProperties
            DefaultHeatingCoilPowerProperties = new HeatingCoilPowerProperties
            {
                WaterSupplyTemperature = (WaterTemperature)80.0,
                WaterReturnTemperature = (WaterTemperature)60.0,
                AirInletTemperature = (AirTemperature)(-7.0),
                AirOutletTemperature = (AirTemperature)20.0
            };

        /// <summary>
        /// Both flags start true, so a new instance is unlimited and uses the default specification
        /// until a caller changes them.
        /// </summary>
        private const bool DefaultPowerIsUnlimited = true;
        private const bool DefaultHasDefaultSpecification = true;

        private readonly DomainProperty<AirTemperature>
            _airInletTemperature;

        private readonly DomainProperty<AirTemperature>
            _airOutletTemperature;

        private readonly DomainProperty<bool>
            _hasDefaultSpecification;

        private readonly DomainProperty<PowerInKiloWatt>
            _power;

        private readonly DomainProperty<bool>
            _powerIsUnlimited;

        private readonly DomainProperty<WaterTemperature>
            _waterReturnTemperature;

        private readonly DomainProperty<WaterTemperature>
            _waterSupplyTemperature;

        /// <summary>
        /// Leaves HeatingCoil null, so it must be assigned before IsRelevant is asked about any
        /// name in its switch, since those cases dereference HeatingCoil.Ahu.
        /// </summary>
        public HeatingCoilPower() : this(null) { }

        public HeatingCoilPower(HeatingCoil heatingCoil)
        {
            // The name strings given here match the case labels in IsRelevant and IsReadOnly, so
            // renaming one means renaming the other.
            _airInletTemperature = new DomainProperty<AirTemperature>(
                "AirInletTemperature", false,
                DefaultHeatingCoilPowerProperties.AirInletTemperature);
            _airOutletTemperature = new DomainProperty<AirTemperature>(
                "AirOutletTemperature", false,
                DefaultHeatingCoilPowerProperties.AirOutletTemperature);
            _hasDefaultSpecification =
                new DomainProperty<bool>("HasDefaultSpecification", false,
                                         DefaultHasDefaultSpecification);
            _power = new DomainProperty<PowerInKiloWatt>("Power", false,
                                                         UnlimitedPower);
            _powerIsUnlimited = new DomainProperty<bool>("PowerIsUnlimited",
                                                         false,
                                                         DefaultPowerIsUnlimited);
            _waterReturnTemperature = new DomainProperty<WaterTemperature>(
                "WaterReturnTemperature", false,
                DefaultHeatingCoilPowerProperties.WaterReturnTemperature);
            _waterSupplyTemperature = new DomainProperty<WaterTemperature>(
                "WaterSupplyTemperature", false,
                DefaultHeatingCoilPowerProperties.WaterSupplyTemperature);
            _heatingCoil = new DomainProperty<HeatingCoil>("HeatingCoil", false,
                                                           heatingCoil);
        }

        [Persistence(false)]
        public virtual HeatingCoil HeatingCoil
        {
            get { return _heatingCoil.Value; }
            set { _heatingCoil.Value = value; }
        }

        public virtual bool PowerIsUnlimited
        {
            get { return _powerIsUnlimited.Value; }
            set { _powerIsUnlimited.Value = value; }
        }

        public virtual PowerInKiloWatt Power
        {
            get
            {
                // The stored value is kept but masked: with a stored 12.5 and PowerIsUnlimited
                // true, Power returns 9999.99, and clearing the flag exposes 12.5 again.
                if (PowerIsUnlimited)
                    return UnlimitedPower;
                return _power.Value;
            }
            // Writes the stored value even while unlimited, so the write only becomes visible once
            // PowerIsUnlimited is false.
            set { _power.Value = value; }
        }

        public virtual bool HasDefaultSpecification
        {
            get
            {
                // Unlimited power implies the default specification. A stored false with
                // PowerIsUnlimited true still reads as true, so the temperature getters fall back
                // to the defaults.
                return _hasDefaultSpecification.Value || PowerIsUnlimited;
            }
            set { _hasDefaultSpecification.Value = value; }
        }

        public virtual WaterTemperature WaterSupplyTemperature
        {
            get
            {
                var value = _waterSupplyTemperature.Value;
                // The stored value is read first and then replaced under the default
                // specification. A stored 70 therefore reads as 80 until both flags are false. The
                // three getters below follow the same pattern.
                if (HasDefaultSpecification)
                    value = DefaultHeatingCoilPowerProperties.WaterSupplyTemperature;
                return value;
            }
            // Setters write through unconditionally, so values entered earlier reappear when the
            // default specification is switched off.
            set { _waterSupplyTemperature.Value = value; }
        }

        public virtual WaterTemperature WaterReturnTemperature
        {
            get
            {
                var value = _waterReturnTemperature.Value;
                if (HasDefaultSpecification)
                    value = DefaultHeatingCoilPowerProperties.WaterReturnTemperature;
                return value;
            }
            set { _waterReturnTemperature.Value = value; }
        }

        public virtual AirTemperature AirInletTemperature
        {
            get
            {
                var value = _airInletTemperature.Value;
                if (HasDefaultSpecification)
                    value = DefaultHeatingCoilPowerProperties.AirInletTemperature;
                return value;
            }
            set { _airInletTemperature.Value = value; }
        }

        public virtual AirTemperature AirOutletTemperature
        {
            get
            {
                var value = _airOutletTemperature.Value;
                if (HasDefaultSpecification)
                    value = DefaultHeatingCoilPowerProperties.AirOutletTemperature;
                return value;
            }
            set { _airOutletTemperature.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "PowerIsUnlimited":
                    // The unlimited toggle matters whenever the air handling unit has a heating
                    // coil at all.
                    return HeatingCoil.Ahu.HasHeatingCoil;

                case "WaterSupplyTemperature":
                case "WaterReturnTemperature":
                case "AirInletTemperature":
                case "AirOutletTemperature":
                case "Power":
                case "HasDefaultSpecification":
                    // These inputs only affect anything when a coil exists and its power is
                    // finite. When power is unlimited, Power and the temperatures are overridden
                    // by the getters above.
                    return HeatingCoil.Ahu.HasHeatingCoil && !PowerIsUnlimited;
            }

            return base.IsRelevant(propertyName);
        }

        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "WaterSupplyTemperature":
                case "WaterReturnTemperature":
                case "AirInletTemperature":
                case "AirOutletTemperature":
                    // Temperatures are read-only under the default specification, including
                    // whenever power is unlimited, because their getters would ignore any edit.
                    return HasDefaultSpecification;
            }

            return base.IsReadOnly(propertyName);
        }

        /// <summary>
        /// Groups one set of temperatures. Here it holds only the static default set.
        /// </summary>
        private struct HeatingCoilPowerProperties
        {
            public WaterTemperature WaterSupplyTemperature { get; set; }
            public WaterTemperature WaterReturnTemperature { get; set; }
            public AirTemperature AirInletTemperature { get; set; }
            public AirTemperature AirOutletTemperature { get; set; }
        }
    }
}
