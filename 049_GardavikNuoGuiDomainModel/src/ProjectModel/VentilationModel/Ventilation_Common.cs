/*
 * Defines the abstract base for room flow-rate sets and the EPG flow-rate container. The EPG
 * container owns one AirFlowRate whose Parent points back to it. The FlowRate setter and
 * DoDomainCopy keep that link in step, and AirFlowRate reads it to judge its own relevance.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    #region VentilationFlowRates

    /// <summary>
    /// Holds several flow rates for a room.
    /// </summary>
    [Serializable]
    public abstract class VentilationFlowRates : DomainObject
    {
        protected VentilationFlowRates()
        {
        }

        /// <summary>
        /// Starts at 1.0, leaving flow rates unscaled until changed.
        /// </summary>
        private readonly DomainProperty<AmbitionFactor> _ambitionFactor = new DomainProperty<AmbitionFactor>(nameof(AmbitionFactor), false, (AmbitionFactor) 1.0);
        /// <summary>
        /// Multiplier for all ventilation flow rates.
        /// </summary>
        public virtual AmbitionFactor AmbitionFactor
        {
            get => _ambitionFactor.Value;
            set => _ambitionFactor.Value = value;
        }
        /// <summary>
        /// AirFlowRate reads this to decide whether its value and unit are relevant.
        /// </summary>
        public abstract bool HasFlowRates { get; }
    }

    /// <summary>
    /// Container for the ventilation <see cref="FlowRate"/> in EPG calculation.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Epg)]
    public class VentilationFlowRatesEpg : DomainObject
    {
        private readonly DomainProperty<AirFlowRate> _flowRate;
        private readonly DomainProperty<bool> _usesFlowRate = new DomainProperty<bool>(nameof(UsesFlowRate), false, false);

        public VentilationFlowRatesEpg()
        {
            // Built here, not at the field, because the default AirFlowRate needs this instance as
            // its parent.
            _flowRate = new DomainProperty<AirFlowRate>(nameof(FlowRate), true, new AirFlowRate(this));
        }

        /// <summary>
        /// Should the <see cref="AirFlowRate"/> <see cref="FlowRate"/> be used in the calculation?
        /// </summary>
        public virtual bool UsesFlowRate
        {
            get => _usesFlowRate.Value;
            set => _usesFlowRate.Value = value;
        }

        public virtual AirFlowRate FlowRate
        {
            get => _flowRate.Value;
            set
            {
                var oldFlowRate = _flowRate.Value;
                // Assigning the current value again changes nothing, so the existing parent link
                // survives.
                if (oldFlowRate != value)
                {
                    if (oldFlowRate != null)
                    {
                        // Detach the replaced rate so its relevance no longer follows this
                        // container.
                        oldFlowRate.Parent = null;
                    }

                    _flowRate.Value = value;

                    if (value != null && value.Parent != this)
                    {
                        value.Parent = (VentilationFlowRatesEpg) ThisOrProxy;
                    }
                }
            }
        }

        protected override bool IsRelevant(string propertyName)
        {
            if (propertyName == nameof(FlowRate))
            {
                // Relevant only while UsesFlowRate is set, which starts false.
                return UsesFlowRate;
            }
            return base.IsRelevant(propertyName);
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (VentilationFlowRatesEpg) base.DoDomainCopy(container, deepCopy);

            if (deepCopy && copy.FlowRate != null)
            {
                // Point the deep-copied rate back at the copy, so its relevance follows the copy's
                // UsesFlowRate rather than the source's.
                copy.FlowRate.Parent = copy;
            }

            return copy;
        }
    }

    #endregion
}
