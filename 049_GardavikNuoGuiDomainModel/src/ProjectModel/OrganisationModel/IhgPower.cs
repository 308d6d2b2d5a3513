namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    using System;
    using System.ComponentModel;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

    /// <summary>
    /// Defines a power object value, which can be used in any real life situation.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation)]
    public class IhgPower : DomainObject
    {
        private readonly DomainProperty<double> _power = new DomainProperty<double>("Power", false);
        private readonly DomainProperty<IhgPowerUnit> _unit = new DomainProperty<IhgPowerUnit>("Unit", false);

        /// <summary>
        /// Gets or sets the power.
        /// It can be interpreted according to the Unit.
        /// </summary>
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
        public virtual IhgPowerUnit Unit
        {
            get
            {
                return _unit.Value;
            }

            set
            {
                _unit.Value = value;
            }
        }

        public override string ToString()
        {
            // Unlike IhgPowerPersons.ToString, this uses the current culture, so the decimal
            // separator depends on the user's locale.
            string power = Power.ToString(System.Globalization.CultureInfo.CurrentCulture);
            string unit = TypeDescriptor.GetConverter(Unit).IsValid(Unit) ? TypeDescriptor.GetConverter(Unit).ConvertToString(Unit) : string.Empty;

            return power + " " + unit;
        }

        /// <summary>
        /// Gets the power in W.
        /// </summary>
        /// <returns>Power in W.</returns>
        public virtual PowerInWatt GetPowerInWatt(Room room, Variant variant)
        {
            PowerInWatt power;
            switch (Unit)
            {
                case IhgPowerUnit.WattPerMeter2:
                    // E.g. 8 W/m² over 30 m² gives 240 W.
                    power = Power * room.GetInternalHeatGainArea(variant);
                    break;

                case IhgPowerUnit.Watt:
                    power = Power;
                    break;

                default:
                    // Only the two units handled above are supported; any other IhgPowerUnit value
                    // throws.
                    throw new ArgumentOutOfRangeException();
            }

            return power;
        }
    }
}
