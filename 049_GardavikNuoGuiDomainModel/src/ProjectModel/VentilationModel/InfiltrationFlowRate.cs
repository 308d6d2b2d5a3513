/*
 * Describes infiltration input for four calculation modules, each a subclass of one abstract base
 * that exposes HasFlowRate. Each subclass picks its input kind with a module-specific type enum,
 * and HasFlowRate is true only when that type selects an explicit infiltration amount; the EPG
 * variant never reports one. Three subclasses own a composite flow rate child:
 * AirFlowRateWindDependent for building simulation, and AirFlowRate for cooling need and heat
 * loss. Their FlowRate setters and DoDomainCopy keep the child's Parent pointing back at the
 * owner. HasFlowRate and the type enums drive IsRelevant here and in AirFlowRateWindDependent.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    [Serializable]
    public abstract class InfiltrationFlowRate : DomainObject
    {
        /// <summary>
        /// Tells whether the explicit flow rate, rather than another infiltration input, is in use.
        /// AirFlowRateWindDependent.IsRelevant reads it through its Parent, and subclasses use it
        /// for their own FlowRate relevance.
        /// </summary>
        public abstract bool HasFlowRate { get; }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public class InfiltrationFlowRateBuildingSimulation : InfiltrationFlowRate
    {
        private readonly DomainProperty<AirFlowRateWindDependent> _flowRate;

        public InfiltrationFlowRateBuildingSimulation()
        {
            // The child is created in the constructor because it needs this as its owner, which a
            // field initializer cannot reference. The composite flag marks the child as owned by
            // this object.
            _flowRate = new DomainProperty<AirFlowRateWindDependent>("FlowRate", isCompositeRelation: true, defaultvalue: new AirFlowRateWindDependent(this));
        }

        /// <summary>
        /// The default is InfiltrationAmount, so a new instance has HasFlowRate true and its
        /// wind-dependent FlowRate is relevant.
        /// </summary>
        private readonly DomainProperty<InfiltrationTypeBuildingSimulation> _typeForBuildingSimulation = new DomainProperty<InfiltrationTypeBuildingSimulation>("TypeForBuildingSimulation", isCompositeRelation: false, defaultvalue: InfiltrationTypeBuildingSimulation.InfiltrationAmount);

        public virtual InfiltrationTypeBuildingSimulation TypeForBuildingSimulation
        {
            get { return _typeForBuildingSimulation.Value; }
            set
            {
                _typeForBuildingSimulation.Value = value;
            }
        }

        /// <summary>
        /// Qv10 is stored with a default of 1.2, but both relevance overrides below always report
        /// it as irrelevant.
        /// </summary>
        private readonly DomainProperty<QuantityTypeModel.Qv10> _qv10 = new DomainProperty<QuantityTypeModel.Qv10>("Qv10", isCompositeRelation: false, defaultvalue: (QuantityTypeModel.Qv10)1.2);

        public virtual QuantityTypeModel.Qv10 Qv10
        {
            get { return _qv10.Value; }
            set
            {
                _qv10.Value = value;
            }
        }

        public virtual AirFlowRateWindDependent FlowRate
        {
            get { return _flowRate.Value; }
            set
            {
                // Keeps the child's Parent in step with this property. The old child is detached
                // by setting its Parent to null, the new child is stored, and it is pointed at
                // ThisOrProxy unless it already points here. Assigning the current value does
                // nothing.
                var oldValue = _flowRate.Value;
                if(oldValue != value)
                {
                    if(oldValue != null)
                        oldValue.Parent = null;
                    _flowRate.Value = value;
                    if(value != null && value.Parent != this)
                        value.Parent = (InfiltrationFlowRateBuildingSimulation)ThisOrProxy;
                }
            }
        }

        public override bool HasFlowRate
        {
            get { return TypeForBuildingSimulation == InfiltrationTypeBuildingSimulation.InfiltrationAmount; }
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            // Qv10 is hidden for every module and exposed type; all other properties go to the
            // base check.
            if(propertyName == "Qv10")
                return false;

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch(propertyName)
            {
                case "Qv10":
                    return false;
                // FlowRate follows HasFlowRate. With any other type, the wind-dependent child is
                // hidden, and its own IsRelevant also turns false through its Parent.
                case "FlowRate":
                    return HasFlowRate;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (InfiltrationFlowRateBuildingSimulation)base.DoDomainCopy(container, deepCopy);
            // Only deep copies get their child re-pointed at the copy, so the child's relevance
            // checks read the copy's type setting. Shallow copies are returned as the base
            // produced them.
            if(deepCopy && copy.FlowRate != null)
            {
                copy.FlowRate.Parent = copy;
            }
            return copy;
        }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
    public class InfiltrationFlowRateCoolingNeed : InfiltrationFlowRate
    {
        private readonly DomainProperty<AirFlowRate> _flowRate;

        public InfiltrationFlowRateCoolingNeed()
        {
            // Follows the same owner pattern as the building simulation variant, but with a
            // constant-rate AirFlowRate child.
            _flowRate = new DomainProperty<AirFlowRate>("FlowRate", isCompositeRelation: true, defaultvalue: new AirFlowRate(this));
        }

        /// <summary>
        /// The default is NoInfiltration, so HasFlowRate and FlowRate relevance stay false until
        /// the type is switched to InfiltrationAmount.
        /// </summary>
        private readonly DomainProperty<InfiltrationTypeCoolingNeed> _typeForCoolingNeed = new DomainProperty<InfiltrationTypeCoolingNeed>("TypeForCoolingNeed", isCompositeRelation: false, defaultvalue: InfiltrationTypeCoolingNeed.NoInfiltration);

        public virtual InfiltrationTypeCoolingNeed TypeForCoolingNeed
        {
            get { return _typeForCoolingNeed.Value; }
            set
            {
                _typeForCoolingNeed.Value = value;
            }
        }

        public virtual AirFlowRate FlowRate
        {
            get { return _flowRate.Value; }
            set
            {
                // Uses the same detach, store and attach sequence as the building simulation
                // FlowRate setter.
                var oldValue = _flowRate.Value;
                if(oldValue != value)
                {
                    if(oldValue != null)
                        oldValue.Parent = null;
                    _flowRate.Value = value;
                    if(value != null && value.Parent != this)
                        value.Parent = (InfiltrationFlowRateCoolingNeed)ThisOrProxy;
                }
            }
        }

        public override bool HasFlowRate
        {
            get { return TypeForCoolingNeed == InfiltrationTypeCoolingNeed.InfiltrationAmount; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            if(propertyName == "FlowRate")
                return HasFlowRate;

            return base.IsRelevant(propertyName);
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (InfiltrationFlowRateCoolingNeed)base.DoDomainCopy(container, deepCopy);
            // Deep copies re-point the copied child's Parent at the copy; shallow copies are left
            // as the base made them.
            if(deepCopy && copy.FlowRate != null)
            {
                copy.FlowRate.Parent = copy;
            }
            return copy;
        }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public class InfiltrationFlowRateEpg : InfiltrationFlowRate 
    {
        private readonly DomainProperty<InfiltrationTypeEpg> _typeForEpg = new DomainProperty<InfiltrationTypeEpg>("TypeForEpg", isCompositeRelation: false, defaultvalue: InfiltrationTypeEpg.AccordingToBuildingData);

        public virtual InfiltrationTypeEpg TypeForEpg
        {
            get { return _typeForEpg.Value; }
            set
            {
                _typeForEpg.Value = value;
            }
        }

        private readonly DomainProperty<QuantityTypeModel.Qv10> _qv10 = new DomainProperty<QuantityTypeModel.Qv10>("Qv10", isCompositeRelation: false, defaultvalue: (QuantityTypeModel.Qv10)1.2);

        public virtual QuantityTypeModel.Qv10 Qv10
        {
            get { return _qv10.Value; }
            set
            {
                _qv10.Value = value;
            }
        }

        public override bool HasFlowRate
        {
            get { return false; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Qv10 matters only when TypeForEpg is Qv10. With the default AccordingToBuildingData,
            // it starts hidden.
            if (propertyName == "Qv10")
                return TypeForEpg == InfiltrationTypeEpg.Qv10;

            return base.IsRelevant(propertyName);
        }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public class InfiltrationFlowRateHeatLoss : InfiltrationFlowRate
    {
        /// <summary>
        /// This 1.2 value also serves as the default Qv10 below.
        /// </summary>
        public static readonly QuantityTypeModel.Qv10 MaximumQv10NonResidential = (QuantityTypeModel.Qv10)1.2;

        private readonly DomainProperty<AirFlowRate> _flowRate;

        public InfiltrationFlowRateHeatLoss()
        {
            // Same constructor pattern as the other owners: the AirFlowRate child receives this as
            // its owner.
            _flowRate = new DomainProperty<AirFlowRate>("FlowRate", isCompositeRelation: true, defaultvalue: new AirFlowRate(this));
        }

        /// <summary>
        /// The default is Qv10, so a new instance shows Qv10 and hides FlowRate until
        /// TypeForHeatLoss becomes InfiltrationAmount.
        /// </summary>
        private readonly DomainProperty<InfiltrationTypeHeatLoss> _typeForHeatLoss = new DomainProperty<InfiltrationTypeHeatLoss>("TypeForHeatLoss", isCompositeRelation: false, defaultvalue: InfiltrationTypeHeatLoss.Qv10);

        public virtual InfiltrationTypeHeatLoss TypeForHeatLoss
        {
            get { return _typeForHeatLoss.Value; }
            set
            {
                _typeForHeatLoss.Value = value;
            }
        }

        private readonly DomainProperty<QuantityTypeModel.Qv10> _qv10 = new DomainProperty<QuantityTypeModel.Qv10>("Qv10", isCompositeRelation: false, defaultvalue: MaximumQv10NonResidential);

        public virtual QuantityTypeModel.Qv10 Qv10
        {
            get { return _qv10.Value; }
            set
            {
                _qv10.Value = value;
            }
        }

        public virtual AirFlowRate FlowRate
        {
            get { return _flowRate.Value; }
            set
            {
                // Uses the same detach, store and attach sequence as the other FlowRate setters.
                var oldValue = _flowRate.Value;
                if(oldValue != value)
                {
                    if(oldValue != null)
                        oldValue.Parent = null;
                    _flowRate.Value = value;
                    if(value != null && value.Parent != this)
                        value.Parent = (InfiltrationFlowRateHeatLoss)ThisOrProxy;
                }
            }
        }

        /// <summary>
        /// No override checks this property, so the base decides its relevance through the default
        /// branch of IsRelevant.
        /// </summary>
        private readonly DomainProperty<ProjectModel.BuildingRequirementsModel.RoomFacadeDistributionType> _facadeDistributionType = new DomainProperty<ProjectModel.BuildingRequirementsModel.RoomFacadeDistributionType>("FacadeDistributionType", isCompositeRelation: false, defaultvalue: ProjectModel.BuildingRequirementsModel.RoomFacadeDistributionType.AccordingToGeometry);

        public virtual ProjectModel.BuildingRequirementsModel.RoomFacadeDistributionType FacadeDistributionType
        {
            get { return _facadeDistributionType.Value; }
            set
            {
                _facadeDistributionType.Value = value;
            }
        }

        public override bool HasFlowRate
        {
            get { return TypeForHeatLoss == InfiltrationTypeHeatLoss.InfiltrationAmount; }
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            // Qv10 needs both the HeatLossCalculation flag and type Qv10. For example, with only
            // BuildingSimulation in modules, the result is false whatever the type.
            bool visibleForHeatLoss = modules.HasFlag(CalculationModuleType.HeatLossCalculation);
            if(propertyName == "Qv10")
            {
                return visibleForHeatLoss && TypeForHeatLoss == InfiltrationTypeHeatLoss.Qv10;
            }

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch(propertyName)
            {
                case "Qv10":
                    // Module-independent counterpart of the check above, tied only to
                    // TypeForHeatLoss.
                    return TypeForHeatLoss == InfiltrationTypeHeatLoss.Qv10;

                case "FlowRate":
                    return HasFlowRate;

                default:
                    return base.IsRelevant(propertyName);
            }
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // Deep copies re-point the copied AirFlowRate's Parent at the copy; shallow copies are
            // returned unchanged.
            var copy = (InfiltrationFlowRateHeatLoss)base.DoDomainCopy(container, deepCopy);
            if(deepCopy && copy.FlowRate != null)
            {
                copy.FlowRate.Parent = copy;
            }
            return copy;
        }
    }
}
