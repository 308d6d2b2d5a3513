/*
 * Describes a compression chiller of a cold generator: its drive, heat and cold sources,
 * compressor type, cooling water circuit, shaft power and thermal conversion settings, each held
 * in a named domain property with a default. A back-link to the owning generator data gates
 * everything, because IsRelevant hides all properties unless that generator reports a compression
 * chiller. Further rules hide properties that apply only to gas-motor drives or to cooling towers
 * and condensers. IsRelevantForModule applies a separate per-module filter. The derived properties
 * and equality both read the relevance rules, so changing a rule changes what is reported and
 * compared.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class CompressionChillerData : Library.DomainObject.DomainObject
    {
        /// <summary>
        /// Defaults are an unspecified cold source, a piston compressor with on/off control, a
        /// gas-motor drive, the closed cooling circuit flag set, no user-defined thermal conversion
        /// number, shaft power 10, a ground source and conversion number 1.
        /// </summary>
        private readonly DomainProperty<ChillerColdSource> _coldSource = new DomainProperty<ChillerColdSource>("ColdSource", false, ChillerColdSource.NotSpecified);
        private readonly DomainProperty<CompressorType> _compressorType = new DomainProperty<CompressorType>("CompressorType", false, CompressorType.PistonCompressorOnOffControl);
        private readonly DomainProperty<DrivingSourceCompressionChiller> _drivingSource = new DomainProperty<DrivingSourceCompressionChiller>("DrivingSource", false, DrivingSourceCompressionChiller.GasMotor);
        private readonly DomainProperty<bool> _hasClosedCoolingWaterCircuit = new DomainProperty<bool>("HasClosedCoolingWaterCircuit", false, true);
        private readonly DomainProperty<bool> _hasUserDefinedThermalConversionNumber = new DomainProperty<bool>("HasUserDefinedThermalConversionNumber", false, false);
        private readonly DomainProperty<PowerInKiloWatt> _shaftPower = new DomainProperty<PowerInKiloWatt>("ShaftPower", false, 10);
        private readonly DomainProperty<HeatPumpSource> _source = new DomainProperty<HeatPumpSource>("Source", false, HeatPumpSource.Ground);
        private readonly DomainProperty<Efficiency> _thermalConversionNumber = new DomainProperty<Efficiency>("ThermalConversionNumber", false, 1);
        private readonly DomainProperty<int> _yearOfBuild = new DomainProperty<int>("YearOfBuild", false, 2006);

        /// <summary>
        /// Back-link to the owning generator data. IsRelevant casts it to ColdGeneratorData and
        /// IsRelevantForModule walks Generator.Power from it, so it must be set to a matching
        /// object before either method is called.
        /// </summary>
        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        public CompressionChillerData()
            : this(null) {}

        public CompressionChillerData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
        }

        #region CoonCalculationModule

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation | CalculationModuleType.CompressionChiller)]
        public virtual DrivingSourceCompressionChiller DrivingSource
        {
            get { return _drivingSource.Value; }
            set { _drivingSource.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation | CalculationModuleType.CompressionChiller)]
        public virtual HeatPumpSource Source
        {
            get { return _source.Value; }
            set { _source.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation | CalculationModuleType.CompressionChiller)]
        public virtual ChillerColdSource ColdSource
        {
            get { return _coldSource.Value; }
            set { _coldSource.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CompressionChiller)]
        public virtual CompressorType CompressorType
        {
            get { return _compressorType.Value; }
            set { _compressorType.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation | CalculationModuleType.CompressionChiller)]
        public virtual bool HasClosedCoolingWaterCircuit
        {
            // The stored flag counts only when a cooling tower or evaporation condenser is
            // present. With ColdSource set to DryCooler and the stored value true, the getter
            // returns false.
            get { return HasCoolingTowerOrCondenser && _hasClosedCoolingWaterCircuit.Value; }
            set { _hasClosedCoolingWaterCircuit.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation)]
        public virtual PowerInKiloWatt ShaftPower
        {
            get { return _shaftPower.Value; }
            set { _shaftPower.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Inventarisation)]
        public virtual int YearOfBuild
        {
            get { return _yearOfBuild.Value; }
            set { _yearOfBuild.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation)]
        public virtual bool HasUserDefinedThermalConversionNumber
        {
            get { return _hasUserDefinedThermalConversionNumber.Value; }
            set { _hasUserDefinedThermalConversionNumber.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation)]
        public virtual Efficiency ThermalConversionNumber
        {
            get { return _thermalConversionNumber.Value; }
            set { _thermalConversionNumber.Value = value; }
        }
        #endregion

        [Persistence(false)]
        [CalculationModuleUsage(CalculationModuleType.CoonCalculation | CalculationModuleType.CompressionChiller)]
        public virtual GeneratorDataBase GeneratorData
        {
            get { return _generatorData.Value; }
            set { _generatorData.Value = value; }
        }

        public virtual EnergyCarrier EnergyCarrier
        {
            get
            {
                // GasMotor maps to Gas and Electricity maps to Electricity; any other
                // DrivingSource value throws the exception built by
                // CreateValueNotHandledException.
                switch (DrivingSource)
                {
                    case DrivingSourceCompressionChiller.GasMotor:
                        return EnergyCarrier.Gas;
                    case DrivingSourceCompressionChiller.Electricity:
                        return EnergyCarrier.Electricity;
                    default:
                        throw CreateValueNotHandledException(DrivingSource);
                }
            }
        }

        public virtual bool HasCoolingTowerOrCondenser
        {
            get
            {
                var result = false;
                // When ColdSource is not relevant, for example when the generator has no
                // compression chiller, the result stays false and ColdSource is never read.
                if (IsRelevant("ColdSource"))
                {
                    switch (ColdSource)
                    {
                        // Sources without a tower or condenser leave the result false; an unlisted
                        // enum value throws.
                        case ChillerColdSource.NotSpecified:
                        case ChillerColdSource.DryCooler:
                        case ChillerColdSource.LowTemperatureColdSource:
                            break;
                        case ChillerColdSource.EvaporationCondensor:
                        case ChillerColdSource.CoolingTower:
                            result = true;
                            break;
                        default:
                            throw CreateValueNotHandledException(ColdSource);
                    }
                }
                return result;
            }
        }

        public virtual bool IsAirWaterHeatPump
        {
            get
            {
                // Only outside air and return air count as air sources. An irrelevant Source
                // yields false, and an unlisted value throws.
                if (IsRelevant("Source"))
                {
                    switch (Source)
                    {
                        case HeatPumpSource.Ground:
                        case HeatPumpSource.GroundWater:
                        case HeatPumpSource.SurfaceWater:
                            return false;
                        case HeatPumpSource.OutsideAir:
                        case HeatPumpSource.ReturnAir:
                            return true;
                        default:
                            throw CreateValueNotHandledException(Source);
                    }
                }
                return false;
            }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Gate for the whole object: with no compression chiller on the generator, every
            // property is irrelevant, including those the base class would show. GeneratorData
            // must be a non-null ColdGeneratorData, or the cast throws.
            if (((ColdGeneratorData)GeneratorData).HasCompressionChiller == false)
            {
                return false;
            }
            switch (propertyName)
            {
                // This case depends on HasCoolingTowerOrCondenser, which in turn asks IsRelevant
                // about ColdSource. That call lands in the default branch, so the recursion stops
                // after one step.
                case "HasClosedCoolingWaterCircuit":
                    return HasCoolingTowerOrCondenser;
                case "YearOfBuild":
                // Year of build and the user-defined flag apply only to gas-motor drives; with an
                // electric drive both are hidden.
                case "HasUserDefinedThermalConversionNumber":
                    return DrivingSource == DrivingSourceCompressionChiller.GasMotor;
                case "ThermalConversionNumber":
                    // The conversion number needs both a gas-motor drive and the user-defined
                    // flag. An electric drive breaks out of the switch and reaches the final
                    // false.
                    if (DrivingSource == DrivingSourceCompressionChiller.GasMotor)
                    {
                        return HasUserDefinedThermalConversionNumber;
                    }
                    break;
                default:
                    return base.IsRelevant(propertyName);
            }
            return false;
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            // This per-module filter does not call IsRelevant itself. For the CompressionChiller
            // module, the answer depends on whether the generator power reports part-load
            // efficiency for these modules. That power is reached through
            // GeneratorData.Generator.Power, which must then be non-null.
            switch (propertyName)
            {
                case "Source":
                    // CoonCalculation always exposes Source and is checked before the
                    // CompressionChiller condition; ColdSource below follows the same rule.
                    if (modules.IsRelevant(CalculationModuleType.CoonCalculation))
                    {
                        return true;
                    }
                    if (modules.IsRelevant(CalculationModuleType.CompressionChiller))
                    {
                        return GeneratorData.Generator.Power.GetHasPartLoadEfficiency(modules);
                    }
                    return false;
                case "ColdSource":
                    if (modules.IsRelevant(CalculationModuleType.CoonCalculation))
                    {
                        return true;
                    }
                    if (modules.IsRelevant(CalculationModuleType.CompressionChiller))
                    {
                        return GeneratorData.Generator.Power.GetHasPartLoadEfficiency(modules);
                    }
                    return false;
                case "HasClosedCoolingWaterCircuit":
                    // The circuit flag is shown only where ColdSource is shown for these modules
                    // and a tower or condenser is present. HasCoolingTowerOrCondenser still
                    // applies the IsRelevant gate, so a generator without a compression chiller
                    // gives false here.
                    if (IsRelevantForModule(modules, exposedTypes, "ColdSource"))
                    {
                        return HasCoolingTowerOrCondenser;
                    }
                    return false;
                case "CompressorType":
                    // CompressorType has no CoonCalculation case. It is shown only for the
                    // CompressionChiller module, and only when part-load efficiency is reported.
                    if (modules.IsRelevant(CalculationModuleType.CompressionChiller))
                    {
                        return GeneratorData.Generator.Power.GetHasPartLoadEfficiency(modules);
                    }
                    return false;
                default:
                    return base.IsRelevantForModule(modules, exposedTypes, propertyName);
            }
        }

        #region Equals

        public virtual bool Equals(CompressionChillerData other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // GeneratorData is not compared, and HasEqualProperties judges relevance from this
            // instance's state alone.
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(CompressionChillerData other)
        {
            // Drive, cold source and shaft power are always compared. Each later property is
            // compared only when it is relevant here, and the first mismatch falls through to the
            // final false. Example: two electric-drive chillers with equal drive, cold source,
            // shaft power, source and compressor type compare equal even when their years of build
            // differ, because YearOfBuild is irrelevant for electric drives.
            if (DrivingSource == other.DrivingSource && ColdSource == other.ColdSource)
            {
                // Without a tower or condenser the circuit flag is skipped; when one is present,
                // the getter already folds in that condition.
                if (IsRelevant("HasClosedCoolingWaterCircuit") == false || HasClosedCoolingWaterCircuit == other.HasClosedCoolingWaterCircuit)
                {
                    if (ShaftPower == other.ShaftPower)
                    {
                        if (IsRelevant("YearOfBuild") == false || YearOfBuild == other.YearOfBuild)
                        {
                            if (IsRelevant("HasUserDefinedThermalConversionNumber") == false || HasUserDefinedThermalConversionNumber == other.HasUserDefinedThermalConversionNumber)
                            {
                                if (IsRelevant("ThermalConversionNumber") == false || ThermalConversionNumber == other.ThermalConversionNumber)
                                {
                                    // With no compression chiller on this instance's generator,
                                    // every IsRelevant call here returns false, so only drive,
                                    // cold source and shaft power decide equality.
                                    if (IsRelevant("Source") == false || Source == other.Source)
                                    {
                                        return IsRelevant("CompressorType") == false || CompressorType == other.CompressorType;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
