/*
 * Holds the settings of a combined space-heating and hot-water generator, keeping one subtype for
 * individual systems and one for collective systems, plus a nested data object for each kind of
 * device. The generator's SystemUse decides which subtype counts: the Has* flags, IsRelevant and
 * GetEnergyCarrier all branch on it. Relevance rules then decide which nested object and simple
 * setting apply, and equality compares only the relevant ones. Each nested object keeps a
 * GeneratorData back-reference to its owner. The property setters and DoDomainCopy keep that link
 * consistent when a child is replaced or the whole object is copied.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class CombiHeatGeneratorData : GeneratorDataBase
    {
        /// <summary>
        /// Simple settings are created with false as the second argument and a default value as the
        /// third, so a new instance starts as an individual gas combi boiler or collective gas
        /// boiler with comfort class CW1.
        /// </summary>
        private readonly DomainProperty<DhwComfortClass> _comfortClass = new DomainProperty<DhwComfortClass>("ComfortClass", false, DhwComfortClass.CW1);
        /// <summary>
        /// The nested-object properties have no field initializer because they pass this to the
        /// child constructors, which C# does not allow in instance field initializers; the
        /// constructor fills them.
        /// </summary>
        private readonly DomainProperty<AuxiliaryEnergyForHeating> _auxiliaryEnergyForHeating;
        private readonly DomainProperty<BoilerData> _boilerData;
        private readonly DomainProperty<ChpData> _chpData;
        private readonly DomainProperty<DhwGasBoilerData> _dhwGasBoilerData;
        private readonly DomainProperty<HeatPumpData> _heatPumpData;
        private readonly DomainProperty<SolarBoilerData> _solarEnergySystemData;
        /// <summary>
        /// Defaults to true, so power modulation is assumed on until it is switched off.
        /// </summary>
        private readonly DomainProperty<bool> _hasModulatingPowerControl = new DomainProperty<bool>("HasModulatingPowerControl", false, true);
        /// <summary>
        /// Default lower modulation limit of 0.3; it only takes part in module relevance when
        /// HasModulatingPowerControl is true.
        /// </summary>
        private readonly DomainProperty<Fraction> _lowerLimitPowerModulationFraction = new DomainProperty<Fraction>("LowerLimitPowerModulationFraction", false, (Fraction)0.3);
        private readonly DomainProperty<CombiHeatGeneratorTypeCollective> _subtypeCollective = new DomainProperty<CombiHeatGeneratorTypeCollective>("SubtypeCollective", false, CombiHeatGeneratorTypeCollective.GasBoiler);
        private readonly DomainProperty<CombiHeatGeneratorTypeIndividual> _subtypeIndividual = new DomainProperty<CombiHeatGeneratorTypeIndividual>("SubtypeIndividual", false, CombiHeatGeneratorTypeIndividual.GasCombiBoiler);

        /// <summary>
        /// Chains to the generator constructor with null, so the nested objects are still created
        /// and linked to this instance.
        /// </summary>
        public CombiHeatGeneratorData()
            : this(null)
        {
        }

        /// <summary>
        /// Generator is dereferenced without a null check by the relevance, equality and
        /// energy-carrier members, so those expect a generator to be present when they are called.
        /// </summary>
        public CombiHeatGeneratorData(Generator generator)
            : base(generator)
        {
            // Every nested object is created up front with this as its owner, so all six exist
            // whichever subtype is chosen later; relevance, not presence, decides which one is
            // used.
            _solarEnergySystemData = new DomainProperty<SolarBoilerData>("SolarEnergySystemData", true, new SolarBoilerData(this));
            _heatPumpData = new DomainProperty<HeatPumpData>("HeatPumpData", true, new HeatPumpData(this));
            _chpData = new DomainProperty<ChpData>("ChpData", true, new ChpData(this));
            _auxiliaryEnergyForHeating = new DomainProperty<AuxiliaryEnergyForHeating>("AuxiliaryEnergyForHeating", true, new AuxiliaryEnergyForHeating(this));

            _boilerData = new DomainProperty<BoilerData>("BoilerData", true, new BoilerData(this));
            _dhwGasBoilerData = new DomainProperty<DhwGasBoilerData>("DhwGasBoilerData", true, new DhwGasBoilerData(this));
        }

        /// <summary>
        /// Only read when SystemUse is Individual; the collective subtype is ignored in that case.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual CombiHeatGeneratorTypeIndividual SubtypeIndividual
        {
            get { return _subtypeIndividual.Value; }
            set { _subtypeIndividual.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual CombiHeatGeneratorTypeCollective SubtypeCollective
        {
            get { return _subtypeCollective.Value; }
            set { _subtypeCollective.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Overview)]
        public virtual DhwComfortClass ComfortClass
        {
            get { return _comfortClass.Value; }
            set { _comfortClass.Value = value; }
        }

        /// <summary>
        /// Relevant whenever HasBoiler is true, which covers both the individual gas combi boiler
        /// and the collective gas boiler.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual BoilerData BoilerData
        {
            get { return _boilerData.Value; }
            set
            {
                // The old value is read before assignment so its back-reference can be cleared;
                // assigning the same instance again does nothing at all.
                var previousValue = _boilerData.Value;
                if (previousValue != value)
                {
                    // Detaching the previous child first means a replaced child no longer points
                    // at this owner.
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    // The new value is stored before linking, so the child's back-reference is set
                    // only after this owner already holds it.
                    _boilerData.Value = value;

                    // A null value just clears the slot; a child that already points at this
                    // instance is not linked a second time.
                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Same detach-store-attach pattern as BoilerData; relevant only through HasGasBoiler, so
        /// only for the individual gas combi boiler.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual DhwGasBoilerData DhwGasBoilerData
        {
            get { return _dhwGasBoilerData.Value; }
            set
            {
                var previousValue = _dhwGasBoilerData.Value;
                if (previousValue != value)
                {
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    _dhwGasBoilerData.Value = value;

                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Same linking pattern; relevant for the individual combi heat pump or the collective heat
        /// pump.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual HeatPumpData HeatPumpData
        {
            get { return _heatPumpData.Value; }
            set
            {
                var previousValue = _heatPumpData.Value;
                if (previousValue != value)
                {
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    _heatPumpData.Value = value;

                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Same linking pattern; relevant when either active subtype is CombinedHeatPower.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual ChpData ChpData
        {
            get { return _chpData.Value; }
            set
            {
                var previousValue = _chpData.Value;
                if (previousValue != value)
                {
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    _chpData.Value = value;

                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Same linking pattern; also consulted by IsUsed even when the solar subtype is not
        /// selected.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview)]
        public virtual SolarBoilerData SolarEnergySystemData
        {
            get { return _solarEnergySystemData.Value; }
            set
            {
                var previousValue = _solarEnergySystemData.Value;
                if (previousValue != value)
                {
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    _solarEnergySystemData.Value = value;

                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual bool HasModulatingPowerControl
        {
            get { return _hasModulatingPowerControl.Value; }
            set { _hasModulatingPowerControl.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Overview | CalculationModuleType.Techniek)]
        public virtual Fraction LowerLimitPowerModulationFraction
        {
            get { return _lowerLimitPowerModulationFraction.Value; }
            set { _lowerLimitPowerModulationFraction.Value = value; }
        }

        /// <summary>
        /// Same linking pattern; its relevance comes from HasAuxiliaryEnergyForHeating rather than
        /// from a subtype.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Overview)]
        public virtual AuxiliaryEnergyForHeating AuxiliaryEnergyForHeating
        {
            get { return _auxiliaryEnergyForHeating.Value; }
            set
            {
                var previousValue = _auxiliaryEnergyForHeating.Value;
                if (previousValue != value)
                {
                    if (previousValue != null)
                    {
                        previousValue.GeneratorData = null;
                    }

                    _auxiliaryEnergyForHeating.Value = value;

                    if (value != null && value.GeneratorData != this)
                    {
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                    }
                }
            }
        }

        public override GeneratorType GeneratorType
        {
            get { return GeneratorType.CombiHeatGenerator; }
        }

        /// <summary>
        /// Each side is gated by IsRelevant, so only the subtype matching SystemUse is checked; a
        /// collective system whose stale individual subtype is GasCombiBoiler still yields false
        /// unless SubtypeCollective is GasBoiler.
        /// </summary>
        public override bool HasBoiler
        {
            get
            {
                return (IsRelevant(nameof(SubtypeIndividual)) && SubtypeIndividual == CombiHeatGeneratorTypeIndividual.GasCombiBoiler) ||
                       (IsRelevant(nameof(SubtypeCollective)) && SubtypeCollective == CombiHeatGeneratorTypeCollective.GasBoiler);
            }
        }

        /// <summary>
        /// Narrower than HasBoiler: the collective GasBoiler subtype does not count, so
        /// DhwGasBoilerData is never relevant for collective systems.
        /// </summary>
        public override bool HasGasBoiler
        {
            get { return IsRelevant(nameof(SubtypeIndividual)) && SubtypeIndividual == CombiHeatGeneratorTypeIndividual.GasCombiBoiler; }
        }

        /// <summary>
        /// Same pattern as HasBoiler, matching SolarCombiSystem for individual systems and
        /// SolarSystem for collective ones.
        /// </summary>
        public override bool HasSolarEnergySystem
        {
            get
            {
                return (IsRelevant(nameof(SubtypeIndividual)) && SubtypeIndividual == CombiHeatGeneratorTypeIndividual.SolarCombiSystem) ||
                       (IsRelevant(nameof(SubtypeCollective)) && SubtypeCollective == CombiHeatGeneratorTypeCollective.SolarSystem);
            }
        }

        public override bool HasHeatPump
        {
            get
            {
                return (IsRelevant(nameof(SubtypeIndividual)) && SubtypeIndividual == CombiHeatGeneratorTypeIndividual.CombiHeatPump) ||
                       (IsRelevant(nameof(SubtypeCollective)) && SubtypeCollective == CombiHeatGeneratorTypeCollective.HeatPump);
            }
        }

        public override bool HasCombinedHeatPower
        {
            get
            {
                return (IsRelevant(nameof(SubtypeIndividual)) && SubtypeIndividual == CombiHeatGeneratorTypeIndividual.CombinedHeatPower) ||
                       (IsRelevant(nameof(SubtypeCollective)) && SubtypeCollective == CombiHeatGeneratorTypeCollective.CombinedHeatPower);
            }
        }

        /// <summary>
        /// Unlike the other Has members it never looks at either subtype.
        /// </summary>
        public override bool HasAuxiliaryEnergyForHeating
        {
            get
            {
                // It represents the auxiliary energy for central heating for usage profile "combi"
                // which is only relevant when heat generator is a combi boiler...
                return Generator.Type == GeneratorType.CombiHeatGenerator &&
                       !Generator.GenerationData.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate;
            }
        }

        /// <summary>
        /// Maps the collective subtype to a carrier. Device subtypes defer to their nested object,
        /// for example HeatPump returns HeatPumpData.EnergyCarrier; ExternalHeatSource returns Heat
        /// without consulting any child; any other value throws.
        /// </summary>
        protected virtual EnergyCarrier EnergyCarrierCollective
        {
            get
            {
                switch (SubtypeCollective)
                {
                    case CombiHeatGeneratorTypeCollective.GasBoiler:
                        return BoilerData.EnergyCarrier;
                    case CombiHeatGeneratorTypeCollective.ExternalHeatSource:
                        return EnergyCarrier.Heat;
                    case CombiHeatGeneratorTypeCollective.HeatPump:
                        return HeatPumpData.EnergyCarrier;
                    case CombiHeatGeneratorTypeCollective.CombinedHeatPower:
                        return ChpData.EnergyCarrier;
                    case CombiHeatGeneratorTypeCollective.SolarSystem:
                        return SolarEnergySystemData.EnergyCarrier;
                    default:
                        throw CreateValueNotHandledException(SubtypeCollective);
                }
            }
        }

        /// <summary>
        /// Mirror of EnergyCarrierCollective for the individual subtype names, for example
        /// SolarCombiSystem returns SolarEnergySystemData.EnergyCarrier.
        /// </summary>
        protected virtual EnergyCarrier EnergyCarrierIndividual
        {
            get
            {
                switch (SubtypeIndividual)
                {
                    case CombiHeatGeneratorTypeIndividual.GasCombiBoiler:
                        return BoilerData.EnergyCarrier;
                    case CombiHeatGeneratorTypeIndividual.ExternalHeatSource:
                        return EnergyCarrier.Heat;
                    case CombiHeatGeneratorTypeIndividual.CombiHeatPump:
                        return HeatPumpData.EnergyCarrier;
                    case CombiHeatGeneratorTypeIndividual.CombinedHeatPower:
                        return ChpData.EnergyCarrier;
                    case CombiHeatGeneratorTypeIndividual.SolarCombiSystem:
                        return SolarEnergySystemData.EnergyCarrier;
                    default:
                        throw CreateValueNotHandledException(SubtypeIndividual);
                }
            }
        }

        /// <summary>
        /// True only when all three hold: the module rule in IsRelevantForModule, the general
        /// relevance (which falls through to the base class), and the stored flag itself.
        /// </summary>
        public virtual bool GetHasModulatingPowerControl(CalculationModuleType module)
        {
            return IsRelevantForModule(module, ExposedDataType.Secondary, nameof(HasModulatingPowerControl)) && IsRelevant(nameof(HasModulatingPowerControl)) && HasModulatingPowerControl;
        }

        /// <summary>
        /// After the base copy, a deep copy re-points each non-null child of the copy at the copy,
        /// so the copied children refer to the new owner; a shallow copy leaves the links
        /// untouched.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copiedObject = (CombiHeatGeneratorData)base.DoDomainCopy(container, deepCopy);

            // The copy itself is assigned here rather than ThisOrProxy, and the children are
            // reached through the copy's own getters.
            if (deepCopy)
            {
                if (copiedObject.HeatPumpData != null)
                {
                    copiedObject.HeatPumpData.GeneratorData = copiedObject;
                }

                if (copiedObject.SolarEnergySystemData != null)
                {
                    copiedObject.SolarEnergySystemData.GeneratorData = copiedObject;
                }

                if (copiedObject.ChpData != null)
                {
                    copiedObject.ChpData.GeneratorData = copiedObject;
                }

                if (copiedObject.AuxiliaryEnergyForHeating != null)
                {
                    copiedObject.AuxiliaryEnergyForHeating.GeneratorData = copiedObject;
                }

                if (copiedObject.BoilerData != null)
                {
                    copiedObject.BoilerData.GeneratorData = copiedObject;
                }

                if (copiedObject.DhwGasBoilerData != null)
                {
                    copiedObject.DhwGasBoilerData.GeneratorData = copiedObject;
                }
            }

            return copiedObject;
        }

        /// <summary>
        /// A null collector throws ArgumentNullException before any lookup.
        /// </summary>
        public virtual bool IsUsed(SolarCollector solarCollector)
        {
            if (solarCollector == null)
            {
                throw new ArgumentNullException("solarCollector");
            }

            // Delegates to the solar data whatever the subtype, so a collector can count as used
            // even when the solar system is not relevant.
            return SolarEnergySystemData.IsUsed(solarCollector);
        }

        /// <summary>
        /// Two-level choice: SystemUse picks the individual or collective mapping, then the subtype
        /// picks the carrier. For example, Collective with CombinedHeatPower returns
        /// ChpData.EnergyCarrier. A SystemUse other than Individual or Collective throws.
        /// </summary>
        public override EnergyCarrier GetEnergyCarrier()
        {
            switch (Generator.GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    return EnergyCarrierIndividual;
                case SystemIntegrationType.Collective:
                    return EnergyCarrierCollective;
                default:
                    throw CreateValueNotHandledException(Generator.GenerationData.SystemUse);
            }
        }

        /// <summary>
        /// Requires both the module-level exposure check for SolarEnergySystemData and an active
        /// solar subtype.
        /// </summary>
        public override bool SolarEnergySystemDataIsRelevant(CalculationModuleType module)
        {
            return IsRelevantForModule(module, ExposedDataType.Secondary, nameof(SolarEnergySystemData)) && HasSolarEnergySystem;
        }

        /// <summary>
        /// Names not listed here fall through to the base class, including
        /// HasModulatingPowerControl and LowerLimitPowerModulationFraction.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            // Nothing in this class is relevant once the generator is of another type, and that
            // also makes every Has* flag that goes through IsRelevant false.
            if (Generator.Type != GeneratorType.CombiHeatGenerator)
            {
                return false;
            }

            switch (propertyName)
            {
                case nameof(SubtypeIndividual):
                    return Generator.GenerationData.SystemUse == SystemIntegrationType.Individual;
                case nameof(SubtypeCollective):
                    return Generator.GenerationData.SystemUse == SystemIntegrationType.Collective;
                case nameof(ComfortClass):
                    // Parsed as (GasCombiBoiler and not biomass) or CombiHeatPump, and only for
                    // individual systems; a biomass gas combi boiler therefore has no comfort
                    // class.
                    return IsRelevant(nameof(SubtypeIndividual)) &&
                           (SubtypeIndividual == CombiHeatGeneratorTypeIndividual.GasCombiBoiler && !BoilerData.IsBiomassDevice || SubtypeIndividual == CombiHeatGeneratorTypeIndividual.CombiHeatPump);
                // Each nested object's relevance is its Has* flag, which in turn asks IsRelevant
                // about the subtypes, so the recursion ends at the SystemUse checks.
                case nameof(BoilerData):
                    return HasBoiler;
                case nameof(DhwGasBoilerData):
                    return HasGasBoiler;
                case nameof(HeatPumpData):
                    return HasHeatPump;
                case nameof(ChpData):
                    return HasCombinedHeatPower;
                case nameof(SolarEnergySystemData):
                    return HasSolarEnergySystem;
                case nameof(AuxiliaryEnergyForHeating):
                    return HasAuxiliaryEnergyForHeating;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Handles the two modulation settings itself and passes every other name to the base
        /// class.
        /// </summary>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            switch (propertyName)
            {
                case nameof(HasModulatingPowerControl):
                    // && binds tighter than ||, so this reads as (Overview and (no relevant boiler
                    // or a high-efficiency boiler)) or (Techniek and (a relevant high-efficiency
                    // boiler or a relevant heat pump)). Example: Techniek with a relevant boiler
                    // that is not high-efficiency and no heat pump gives false, while Overview
                    // with an individual CombiHeatPump gives true because no boiler is relevant.
                    return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.Overview) &&
                           (!IsRelevant(nameof(BoilerData)) || BoilerData.IsHighEfficiency) ||
                           CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.Techniek) &&
                           (IsRelevant(nameof(BoilerData)) && BoilerData.IsHighEfficiency || IsRelevant(nameof(HeatPumpData)));
                // The lower limit is exposed only when modulation is exposed for the same modules
                // and the flag is actually true.
                case nameof(LowerLimitPowerModulationFraction):
                    return IsRelevantForModule(modules, exposedTypes, nameof(HasModulatingPowerControl)) && HasModulatingPowerControl;
                default:
                    return base.IsRelevantForModule(modules, exposedTypes, propertyName);
            }
        }

        /// <summary>
        /// A null other gives false and the same reference gives true; otherwise the comparison
        /// depends on which properties are relevant for this instance.
        /// </summary>
        public virtual bool Equals(CombiHeatGeneratorData other)
        {
            if ((object)other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return HasEqualProperties(other);
        }

        /// <summary>
        /// Each simple setting is compared only when it is relevant for this instance, judged from
        /// this instance's generator. The nested objects are then compared through the branch
        /// picked by SystemUse, and any other SystemUse throws.
        /// </summary>
        private bool HasEqualProperties(CombiHeatGeneratorData other)
        {
            return (!IsRelevant(nameof(SubtypeIndividual)) || SubtypeIndividual == other.SubtypeIndividual) &&
                   (!IsRelevant(nameof(SubtypeCollective)) || SubtypeCollective == other.SubtypeCollective) &&
                   (!IsRelevant(nameof(HasModulatingPowerControl)) || HasModulatingPowerControl == other.HasModulatingPowerControl) &&
                   (!IsRelevant(nameof(LowerLimitPowerModulationFraction)) || LowerLimitPowerModulationFraction == other.LowerLimitPowerModulationFraction) &&
                   (IsRelevant(nameof(ComfortClass)) ? ComfortClass == other.ComfortClass : true) &&
                   (
                       Generator.GenerationData.SystemUse == SystemIntegrationType.Individual
                           ? HasEqualPropertiesIndividual(other)
                           : Generator.GenerationData.SystemUse == SystemIntegrationType.Collective
                               ? HasEqualPropertiesCollective(other)
                               : throw CreateValueNotHandledException(Generator.GenerationData.SystemUse)
                   );
        }

        /// <summary>
        /// Compares only the nested data used by the collective subtype. ExternalHeatSource has no
        /// nested data and always counts as equal; an unknown subtype throws.
        /// </summary>
        private bool HasEqualPropertiesCollective(CombiHeatGeneratorData other)
        {
            switch (SubtypeCollective)
            {
                case CombiHeatGeneratorTypeCollective.GasBoiler:
                    // The gas boiler branch requires both BoilerData and DhwGasBoilerData to
                    // match.
                    return BoilerData.Equals(other.BoilerData) && DhwGasBoilerData.Equals(other.DhwGasBoilerData);
                case CombiHeatGeneratorTypeCollective.HeatPump:
                    return HeatPumpData.Equals(other.HeatPumpData);
                case CombiHeatGeneratorTypeCollective.CombinedHeatPower:
                    return ChpData.Equals(other.ChpData);
                case CombiHeatGeneratorTypeCollective.SolarSystem:
                    return SolarEnergySystemData.Equals(other.SolarEnergySystemData);
                case CombiHeatGeneratorTypeCollective.ExternalHeatSource:
                    return true;
                default:
                    throw CreateValueNotHandledException(SubtypeCollective);
            }
        }

        /// <summary>
        /// Individual counterpart of HasEqualPropertiesCollective, keyed by SubtypeIndividual with
        /// the same outcomes per device kind.
        /// </summary>
        private bool HasEqualPropertiesIndividual(CombiHeatGeneratorData other)
        {
            switch (SubtypeIndividual)
            {
                case CombiHeatGeneratorTypeIndividual.GasCombiBoiler:
                    return BoilerData.Equals(other.BoilerData) && DhwGasBoilerData.Equals(other.DhwGasBoilerData);
                case CombiHeatGeneratorTypeIndividual.CombiHeatPump:
                    return HeatPumpData.Equals(other.HeatPumpData);
                case CombiHeatGeneratorTypeIndividual.CombinedHeatPower:
                    return ChpData.Equals(other.ChpData);
                case CombiHeatGeneratorTypeIndividual.SolarCombiSystem:
                    return SolarEnergySystemData.Equals(other.SolarEnergySystemData);
                case CombiHeatGeneratorTypeIndividual.ExternalHeatSource:
                    return true;
                default:
                    throw CreateValueNotHandledException(SubtypeIndividual);
            }
        }
    }
}
