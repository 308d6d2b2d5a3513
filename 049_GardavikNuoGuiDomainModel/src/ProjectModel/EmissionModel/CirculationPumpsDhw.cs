using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Pump settings for the domestic hot water circulation line; all of them depend on the line
    /// existing.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.Validation)]
    [Serializable]
    public class CirculationPumpsDhw : CirculationPumps
    {
        #region Defaults

        public const bool DefaultCirculationIsAlwaysOperational = true;
        /// <summary>
        /// 100 percent matches the always-operational default.
        /// </summary>
        public static readonly Percentage DefaultCirculationOperationalPeriod = 100;
        public const bool DefaultHasUserDefinedPower = false;
        /// <summary>
        /// Used only when HasUserDefinedPower is true; 25 is in watts.
        /// </summary>
        public static readonly PowerInWatt DefaultUserDefinedPower = 25;
        /// <summary>
        /// Used only together with the user-defined power.
        /// </summary>
        public static readonly Pressure DefaultPumpPressure = 3000;

        #endregion

        #region Properties

        private readonly DomainProperty<bool> _circulationIsAlwaysOperational = new DomainProperty<bool>("CirculationIsAlwaysOperational", false, DefaultCirculationIsAlwaysOperational);
        private readonly DomainProperty<Percentage> _circulationOperationalPeriod = new DomainProperty<Percentage>("CirculationOperationalPeriod", false, DefaultCirculationOperationalPeriod);
        private readonly DomainProperty<DistributionDhwData> _distributionDhw;

        private readonly DomainProperty<bool> _hasUserDefinedPower = new DomainProperty<bool>("HasUserDefinedPower", false, DefaultHasUserDefinedPower);
        private readonly DomainProperty<Pressure> _pumpPressure = new DomainProperty<Pressure>("PumpPressure", false, DefaultPumpPressure);
        private readonly DomainProperty<PowerInWatt> _userDefinedPower = new DomainProperty<PowerInWatt>("UserDefinedPower", false, DefaultUserDefinedPower);

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves DistributionDhw null; IsRelevant dereferences it, so it must be set before
        /// relevance is checked.
        /// </summary>
        public CirculationPumpsDhw() : this(null)
        {
        }

        public CirculationPumpsDhw(DistributionDhwData distributionDhw)
        {
            _distributionDhw = new DomainProperty<DistributionDhwData>("DistributionDhw", false, distributionDhw);
        }

        #endregion

        [Persistence(false)]
        public virtual DistributionDhwData DistributionDhw
        {
            get { return _distributionDhw.Value; }
            set { _distributionDhw.Value = value; }
        }

        /// <summary>
        /// Is the circulation constantly operational?
        /// </summary>
        public virtual bool CirculationIsAlwaysOperational
        {
            // Unlike the other domain objects here, these getters return the stored value even
            // when it is not relevant; callers must check relevance themselves.
            get { return _circulationIsAlwaysOperational.Value; }
            set { _circulationIsAlwaysOperational.Value = value; }
        }

        /// <summary>
        /// The percentage of the day that the circulation is operational (only if CirculationIsAlwaysOperational is false)
        /// Kept using the generic name, so the validation field will be equal to the generic one since it was only implemented for the dhw pump before.
        /// </summary>
        public virtual Percentage CirculationOperationalPeriod
        {
            get { return _circulationOperationalPeriod.Value; }
            set { _circulationOperationalPeriod.Value = value; }
        }

        /// <summary>
        /// Should the user define the power of the circulation pump, instead of using the nominal power of the circulation pump
        /// </summary>
        public virtual bool HasUserDefinedPower
        {
            get { return _hasUserDefinedPower.Value; }
            set { _hasUserDefinedPower.Value = value; }
        }

        /// <summary>
        /// The user defined power (only if HasUserDefinedPower is true)
        /// </summary>
        public virtual PowerInWatt UserDefinedPower
        {
            get { return _userDefinedPower.Value; }
            set { _userDefinedPower.Value = value; }
        }

        /// <summary>
        /// The pressure of which the circulation pump is operational (only if HasUserDefinedPower is true)
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Unknown)]
        public virtual Pressure PumpPressure
        {
            get { return _pumpPressure.Value; }
            set { _pumpPressure.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "CirculationIsAlwaysOperational":
                    return DistributionDhw.HasCirculationLine;
                case "CirculationOperationalPeriod":
                    // The operational period is asked only when circulation is not continuous.
                    return DistributionDhw.HasCirculationLine && !CirculationIsAlwaysOperational;
                case "HasUserDefinedPower":
                    return DistributionDhw.HasCirculationLine;
                case "UserDefinedPower":
                case "PumpPressure":
                    // Power and pressure are entered together, only when the user overrides the
                    // nominal pump power.
                    return DistributionDhw.HasCirculationLine && HasUserDefinedPower;

                default:
                    return base.IsRelevant(propertyName);
            }
        }
    }
}
