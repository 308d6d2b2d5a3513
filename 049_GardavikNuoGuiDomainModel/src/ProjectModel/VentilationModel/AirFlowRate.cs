using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Encapsulates a <see cref="Double"/> value and a <see cref="FlowRateUnit"/>.
    /// </summary>
    [Serializable]
    public class AirFlowRate : DomainObject
    {
        public AirFlowRate() : this(null)
        {
        }

        /// <summary>
        /// A parentless-capable default of 0 in the default flow rate unit; with no parent both
        /// FlowRate and Unit report as not relevant.
        /// </summary>
        public AirFlowRate(DomainObject parent) : this(0, DefaultUnits.GetDefaultFlowRateUnit(), parent)
        {
        }

        public AirFlowRate(double flowRate, FlowRateUnit unit, DomainObject parent = null)
        {
            _flowRate = new DomainProperty<double>(nameof(FlowRate), false, flowRate);
            _unit = new DomainProperty<FlowRateUnit>(nameof(Unit), false, unit);
            // The parent is not persisted, so owners must set it again after loading or copying,
            // as VentilationFlowRatesEpg.DoDomainCopy does.
            _parent = new DomainProperty<DomainObject>(nameof(Parent), false, parent);
        }

        private readonly DomainProperty<DomainObject> _parent;

        /// <summary>
        /// Gets the parent, this can be used to locate the <see cref="ClimateFlowRateSet"/>
        /// </summary>
        [Persistence(false)]
        public virtual DomainObject Parent
        {
            get => _parent.Value;
            set => _parent.Value = value;
        }

        private readonly DomainProperty<double> _flowRate;
        /// <summary>
        /// Gets the flow rate value.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Data)]
        public virtual double FlowRate
        {
            get => _flowRate.Value;
            set => _flowRate.Value = value;
        }

        private readonly DomainProperty<FlowRateUnit> _unit;
        /// <summary>
        /// Gets the flow rate unit.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Data)]
        public virtual FlowRateUnit Unit
        {
            get => _unit.Value;
            set => _unit.Value = value;
        }

        /// <summary>
        /// Checks if a property is relevant depending on the actual value of the parent zone.
        /// </summary>
        /// <param name="propertyName">Property whose relevance is checked.</param>
        /// <returns>Returns 'true' if the property is relevant.</returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Only FlowRate and Unit depend on the parent; every other property keeps the base
            // rule.
            if (propertyName != nameof(FlowRate) && (propertyName != nameof(Unit)))
            {
                return base.IsRelevant(propertyName);
            }

            // A flow rate without an owner is never relevant, since nothing tells whether it is
            // used.
            if (Parent == null)
            {
                return false;
            }

            // Each owner type has its own switch deciding whether its flow rate is used; an owner
            // type not listed here makes the value irrelevant.
            switch (Parent)
            {
                case InfiltrationFlowRate zoneResult:
                    return zoneResult.HasFlowRate;

                case VentilationFlowRates ventilationResult:
                    return ventilationResult.HasFlowRates;

                case VentilationFlowRatesEpg ventilationResult:
                    return ventilationResult.UsesFlowRate;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks if a property is relevant if values are written into the database. Relevance depends on the values of other properties and
        /// on the type of write run that was performed (see <see cref="CalculationModuleType" />).
        /// </summary>
        /// <param name="modules">Calculation module type that is relevant for this check.</param>
        /// <param name="exposedTypes">
        /// <see cref="ExposedDataType" />, depending on which data should be written.
        /// </param>
        /// <param name="propertyName">Property whose relevance is checked.</param>
        /// <returns>Returns 'true' if the property is relevant.</returns>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            // Same split as in IsRelevant: only FlowRate and Unit depend on the owner's type.
            if (propertyName != nameof(FlowRate) && (propertyName != nameof(Unit)))
            {
                return base.IsRelevantForModule(modules, exposedTypes, propertyName);
            }

            if (Parent == null)
            {
                return false;
            }

            switch (Parent)
            {
                case InfiltrationFlowRateHeatLoss _:
                case VentilationFlowRatesHeatLoss _:
                    // Heat-loss flow rates are also kept whenever plain input data is written,
                    // even if the heat-loss module did not run.
                    return modules.HasFlag(CalculationModuleType.HeatLoss) ||
                           exposedTypes.HasFlag(ExposedDataType.Data);

                case InfiltrationFlowRateCoolingNeed _:
                    return modules.HasFlag(CalculationModuleType.CoolingNeed);

                case VentilationFlowRatesEpg _:
                    return modules.HasFlag(CalculationModuleType.Epg);

                default:
                    return false;
            }
        }
    }
}
