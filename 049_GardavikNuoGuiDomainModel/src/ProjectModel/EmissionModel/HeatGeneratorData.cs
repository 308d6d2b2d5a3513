/*
 * Holds the settings of one heat-producing unit, with one detail object per kind of generator
 * (boiler, heat pump, combined heat and power, solar system) plus one for auxiliary heating
 * energy. The Subtype value decides which detail object counts. The Has* flags compare it,
 * IsRelevant maps each detail property to its flag, and GetEnergyCarrier and HasEqualProperties
 * read only the detail object of the current subtype. Detail-object setters keep a two-way link by
 * clearing the old object's GeneratorData and pointing the new one at this instance or its proxy,
 * and DoDomainCopy restores those links on a deep copy.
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
    public class HeatGeneratorData : GeneratorDataBase
    {
        private readonly DomainProperty<bool> _hasModulatingPowerControl = new DomainProperty<bool>("HasModulatingPowerControl", false, true);

        /// <summary>
        /// The 0.3 passed here equals MinLowerLimitPowerModulationFraction declared further down.
        /// </summary>
        private readonly DomainProperty<Fraction> _lowerLimitPowerModulationFraction = new DomainProperty<Fraction>("LowerLimitPowerModulationFraction", false, (Fraction)0.3);

        private readonly DomainProperty<HeatGeneratorType> _subtype = new DomainProperty<HeatGeneratorType>("Subtype", false, HeatGeneratorType.Boiler);

        /// <summary>
        /// The detail-object fields are assigned in the constructor rather than inline because
        /// their initial values are built with this, which a field initializer cannot reference.
        /// </summary>
        private readonly DomainProperty<AuxiliaryEnergyForHeating> _auxiliaryEnergyForHeating;

        private readonly DomainProperty<BoilerData> _boilerData;

        private readonly DomainProperty<ChpData> _chpData;

        private readonly DomainProperty<HeatPumpData> _heatPumpData;

        private readonly DomainProperty<SolarBoilerData> _solarEnergySystemData;

        /// <summary>
        /// Chains with a null generator. IsRelevant and HasAuxiliaryEnergyForHeating dereference
        /// Generator, so it must be assigned before relevance or those flags are read.
        /// </summary>
        public HeatGeneratorData()
            : this(null)
        {
        }

        public HeatGeneratorData(Generator generator)
            : base(generator)
        {
            // Every detail object is created here with this instance as its owner, so a new
            // instance holds all five, whatever its Subtype.
            _solarEnergySystemData = new DomainProperty<SolarBoilerData>("SolarEnergySystemData", true, new SolarBoilerData(this));
            _heatPumpData = new DomainProperty<HeatPumpData>("HeatPumpData", true, new HeatPumpData(this));
            _chpData = new DomainProperty<ChpData>("ChpData", true, new ChpData(this));
            _auxiliaryEnergyForHeating = new DomainProperty<AuxiliaryEnergyForHeating>("AuxiliaryEnergyForHeating", true, new AuxiliaryEnergyForHeating(this));
            _boilerData = new DomainProperty<BoilerData>("BoilerData", true, new BoilerData(this));
        }

        /// <summary>
        /// HasBoiler, HasHeatPump, HasCombinedHeatPower, HasSolarEnergySystem and GetEnergyCarrier
        /// all switch on this value.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual HeatGeneratorType Subtype
        {
            get { return _subtype.Value; }
            set { _subtype.Value = value; }
        }


        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual BoilerData BoilerData
        {
            get { return _boilerData.Value; }
            // Comparing old and new first makes assigning the same object a no-op. The old object
            // is detached before the new one is stored, and the new one is linked only if its
            // GeneratorData does not already point here.
            set
            {
                BoilerData oldValue = _boilerData.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.GeneratorData = null;
                    _boilerData.Value = value;
                    if (value != null && value.GeneratorData != this)
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual HeatPumpData HeatPumpData
        {
            get { return _heatPumpData.Value; }
            // Same detach-then-attach sequence as the BoilerData setter.
            set
            {
                HeatPumpData oldValue = _heatPumpData.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.GeneratorData = null;
                    _heatPumpData.Value = value;
                    if (value != null && value.GeneratorData != this)
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual ChpData ChpData
        {
            get { return _chpData.Value; }
            // Same detach-then-attach sequence as the BoilerData setter.
            set
            {
                ChpData oldValue = _chpData.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.GeneratorData = null;
                    _chpData.Value = value;
                    if (value != null && value.GeneratorData != this)
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                }
            }
        }
        
        [CalculationModuleUsage(CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual SolarBoilerData SolarEnergySystemData
        {
            get { return _solarEnergySystemData.Value; }
            // Same detach-then-attach sequence as the BoilerData setter, keeping the solar data's
            // GeneratorData consistent.
            set
            {
                SolarBoilerData oldValue = _solarEnergySystemData.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.GeneratorData = null;
                    _solarEnergySystemData.Value = value;
                    if (value != null && value.GeneratorData != this)
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual bool HasModulatingPowerControl
        {
            get { return _hasModulatingPowerControl.Value; }
            set { _hasModulatingPowerControl.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual Fraction LowerLimitPowerModulationFraction
        {
            get { return _lowerLimitPowerModulationFraction.Value; }
            set { _lowerLimitPowerModulationFraction.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual AuxiliaryEnergyForHeating AuxiliaryEnergyForHeating
        {
            get { return _auxiliaryEnergyForHeating.Value; }
            // Same detach-then-attach sequence as the BoilerData setter.
            set
            {
                AuxiliaryEnergyForHeating oldValue = _auxiliaryEnergyForHeating.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.GeneratorData = null;
                    _auxiliaryEnergyForHeating.Value = value;
                    if (value != null && value.GeneratorData != this)
                        value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
                }
            }
        }
        
        public override GeneratorType GeneratorType
        {
            get { return GeneratorType.HeatGenerator; }
        }

        public override bool HasBoiler
        {
            // IsRelevant("Subtype") falls through to the base check after the generator-type test.
            // So this is false whenever the owning generator is not a heat generator, even if
            // Subtype is Boiler.
            get { return IsRelevant("Subtype") && Subtype == HeatGeneratorType.Boiler; }
        }

        public override bool HasGasBoiler
        {
            // Fixed to false for this class, whatever the subtype.
            get { return false; }
        }

        public override bool HasSolarEnergySystem
        {
            get { return IsRelevant("Subtype") && Subtype == HeatGeneratorType.SolarEnergySystem; }
        }

        public override bool HasHeatPump
        {
            get { return IsRelevant("Subtype") && Subtype == HeatGeneratorType.HeatPump; }
        }

        public override bool HasCombinedHeatPower
        {
            get { return IsRelevant("Subtype") && Subtype == HeatGeneratorType.CombinedHeatPower; }
        }

        public override bool HasAuxiliaryEnergyForHeating
        {
            // Does not look at Subtype. Auxiliary energy is entered here only while the generation
            // data does not use the flat-rate option for heat generators.
            get { return IsRelevant("Subtype") && !Generator.GenerationData.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate; }
        }

        /// <summary>
        /// For example, Subtype HeatPump returns HeatPumpData.EnergyCarrier. ExternalHeatSource and
        /// ElectricGenerator return fixed carriers without reading any detail object, and any other
        /// value throws the exception built by CreateValueNotHandledException.
        /// </summary>
        public override EnergyCarrier GetEnergyCarrier()
        {
            switch (Subtype)
            {
                case HeatGeneratorType.Boiler:
                    return BoilerData.EnergyCarrier;
                case HeatGeneratorType.HeatPump:
                    return HeatPumpData.EnergyCarrier;
                case HeatGeneratorType.ExternalHeatSource:
                    return EnergyCarrier.Heat;
                case HeatGeneratorType.CombinedHeatPower:
                    return ChpData.EnergyCarrier;
                case HeatGeneratorType.SolarEnergySystem:
                    return SolarEnergySystemData.EnergyCarrier;
                case HeatGeneratorType.ElectricGenerator:
                    return EnergyCarrier.Electricity;
                default:
                    throw CreateValueNotHandledException(Subtype);
            }
        }

        public override bool SolarEnergySystemDataIsRelevant(CalculationModuleType module)
        {
            // Needs both module-level relevance and a Subtype of SolarEnergySystem.
            return IsRelevantForModule(module, ExposedDataType.All, "SolarEnergySystemData") && HasSolarEnergySystem;
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Every property, including Subtype, is irrelevant when the owning generator is not a
            // heat generator.
            if (Generator.Type != GeneratorType.HeatGenerator)
                return false;

            // Detail properties map to their Has* flags. Those flags call IsRelevant("Subtype"),
            // which reaches the base check below, so there is no recursion back into this switch.
            switch (propertyName)
            {
                case "BoilerData":
                    return HasBoiler;
                case "HeatPumpData":
                    return HasHeatPump;
                case "ChpData":
                    return HasCombinedHeatPower;
                case "SolarEnergySystemData":
                    return HasSolarEnergySystem;
                case "AuxiliaryEnergyForHeating":
                    return HasAuxiliaryEnergyForHeating;
            }
            return base.IsRelevant(propertyName);
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            switch (propertyName)
            {
                case "HasModulatingPowerControl":
                    // For energy performance it is relevant unless a relevant boiler is not high
                    // efficiency. For comfort it is relevant for a high-efficiency boiler or a
                    // heat pump. Example: a low-efficiency boiler with both modules gives false on
                    // both sides; a heat pump gives true on both.
                    return (CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.EnergyPerformanceCalculation)
                            && !(IsRelevant("BoilerData") && !BoilerData.IsHighEfficiency))
                           || (CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.ComfortCalculation)
                               && (IsRelevant("BoilerData") && BoilerData.IsHighEfficiency || IsRelevant("HeatPumpData")));
                
                case "LowerLimitPowerModulationFraction":
                    // The lower limit matters only where modulating control is itself relevant for
                    // the module and switched on.
                    return IsRelevantForModule(modules, exposedTypes, "HasModulatingPowerControl") && HasModulatingPowerControl;

                default:
                    return base.IsRelevantForModule(modules, exposedTypes, propertyName);
            }
        }

        /// <summary>
        /// True only when modulating control is relevant for the module, relevant for this
        /// instance, and set.
        /// </summary>
        public virtual bool GetHasModulatingPowerControl(CalculationModuleType module)
        {
            return IsRelevantForModule(module, ExposedDataType.All, "HasModulatingPowerControl")
                   && IsRelevant("HasModulatingPowerControl")
                   && HasModulatingPowerControl;
        }

        public readonly static Fraction MinLowerLimitPowerModulationFraction = (Fraction)0.3;

        public readonly static Fraction PowerModulationFractionForOnOff = (Fraction)1d;

        /// <summary>
        /// An overload taking HeatGeneratorData; it does not override object.Equals. Null gives
        /// false, the same reference gives true, and anything else goes to the property comparison.
        /// </summary>
        public virtual bool Equals(HeatGeneratorData other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(HeatGeneratorData other)
        {
            // The lower limit is compared only when this instance reports it relevant; the other
            // instance's relevance is not checked.
            var equal = Subtype == other.Subtype
                        && HasModulatingPowerControl == other.HasModulatingPowerControl
                        && (!IsRelevant("LowerLimitPowerModulationFraction") || LowerLimitPowerModulationFraction == other.LowerLimitPowerModulationFraction);

            if (equal)
            {
                // Only the detail object for the shared subtype is compared. ElectricGenerator and
                // ExternalHeatSource have none, so they stay equal, and AuxiliaryEnergyForHeating
                // is never compared.
                switch (Subtype)
                {
                    case HeatGeneratorType.ElectricGenerator:
                        break;
                    case HeatGeneratorType.ExternalHeatSource:
                        break;
                    case HeatGeneratorType.Boiler:
                        equal = BoilerData.Equals(other.BoilerData);
                        break;
                    case HeatGeneratorType.HeatPump:
                        equal = HeatPumpData.Equals(other.HeatPumpData);
                        break;
                    case HeatGeneratorType.CombinedHeatPower:
                        equal = ChpData.Equals(other.ChpData);
                        break;
                    case HeatGeneratorType.SolarEnergySystem:
                        equal = SolarEnergySystemData.Equals(other.SolarEnergySystemData);
                        break;
                    default:
                        throw CreateValueNotHandledException(Subtype);
                }
            }

            return equal;
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            HeatGeneratorData result = (HeatGeneratorData)base.DoDomainCopy(container, deepCopy);
            // On a deep copy each detail object's GeneratorData is pointed at the copy, so the
            // copied children refer to result rather than to this instance.
            if (deepCopy)
            {
                // Set back reference
                if (result.HeatPumpData != null)
                    result.HeatPumpData.GeneratorData = result;
                if (result.SolarEnergySystemData != null)
                    result.SolarEnergySystemData.GeneratorData = result;
                if (result.ChpData != null)
                    result.ChpData.GeneratorData = result;
                if (result.AuxiliaryEnergyForHeating != null)
                    result.AuxiliaryEnergyForHeating.GeneratorData = result;
                if (result.BoilerData != null)
                    result.BoilerData.GeneratorData = result;
            }
            return result;
        }

        /// <summary>
        /// Throws ArgumentNullException for null, then delegates to SolarEnergySystemData without
        /// checking Subtype.
        /// </summary>
        public virtual bool IsUsed(SolarCollector solarCollector)
        {
            if (solarCollector == null)
                throw new ArgumentNullException("solarCollector");
          
            return SolarEnergySystemData.IsUsed(solarCollector);
        }
    }
}
