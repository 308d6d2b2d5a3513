using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Contains domain data and properties for the solar boiler emission source.
    /// </summary>    
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
    public class SolarBoilerData : DomainObject
    {
        /// <summary>
        /// Default <see cref="SolarBoilerReheatingOperationMode"/> used by solar boiler reheater.
        /// </summary>
        private const SolarBoilerReheatingOperationMode DefaultReheatingOperationMode = SolarBoilerReheatingOperationMode.Continuous;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolarBoilerData"/> class.
        /// </summary>
        public SolarBoilerData()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolarBoilerData"/> class.
        /// </summary>
        /// <param name="generatorData">The <see cref="GeneratorDataBase"/>.</param>
        public SolarBoilerData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>
                (ExpressionHelper.PropertyName<SolarBoilerData>(sd => sd.GeneratorData), false, generatorData);

            _storageTank = new DomainProperty<StorageTank>
                (ExpressionHelper.PropertyName<SolarBoilerData>(sd => sd.StorageTank), true, new StorageTank(this));

            _auxiliaryEnergySolarBoiler = new DomainProperty<AuxiliaryEnergySolarBoiler>
                (ExpressionHelper.PropertyName<SolarBoilerData>(sd => sd.AuxiliaryEnergySolarBoiler), true,
                 new AuxiliaryEnergySolarBoiler(this));
        }

        private readonly DomainProperty<AuxiliaryEnergySolarBoiler>
            _auxiliaryEnergySolarBoiler;

        private readonly DomainProperty<SolarBoilerCalculationMethod>
            _calculationMethod
                = new DomainProperty<SolarBoilerCalculationMethod>(
                        ExpressionHelper.PropertyName<SolarBoilerData>(p => p.CalculationMethod), false, SolarBoilerCalculationMethod.MethodB);

        /// <summary>
        /// This solar boiler complies to the solar label method a2 conditions.
        /// When TRUE, this solar boiler complies to the solar label method a2 conditions.
        /// <para>Is only relevant when the calculation method of this solar boiler is method B.</para>
        /// </summary>
        public virtual bool CompliesToSolarLabel
        {
            get { return _compliesToSolarLabel.Value; }
            set { _compliesToSolarLabel.Value = value; }
        }

        private readonly DomainProperty<bool>
            _compliesToSolarLabel = new DomainProperty<bool>(
                ExpressionHelper.PropertyName<SolarBoilerData>(p => p.CompliesToSolarLabel), false, false);

        /// <summary>
        /// Gets or sets the reheating type.
        /// </summary>
        public virtual SolarBoilerReheatingType ReheatingType
        {
            get
            {
                // Room heating and combi boilers always report External reheating, whatever is
                // stored. The stored value comes back if the generator changes to domestic hot
                // water.
                if (IsUsedForRoomHeating)
                {
                    return SolarBoilerReheatingType.External;
                }
                return _reheatingType.Value;
            }
            set { _reheatingType.Value = value; }
        }

        private readonly DomainProperty<SolarBoilerReheatingType>
            _reheatingType = new DomainProperty<SolarBoilerReheatingType>
                (ExpressionHelper.PropertyName<SolarBoilerData>(p => p.ReheatingType), false,
                SolarBoilerReheatingType.IntegratedElectrical);        

        /// <summary>
        /// Gets or sets the solar boiler calculation method.
        /// </summary>
        public virtual SolarBoilerCalculationMethod CalculationMethod
        {
            get
            {
                SolarBoilerCalculationMethod retVal;
                // The order of the checks matters. Room heating forces method B first. Then the
                // collector area decides: above 10 m² gives B, and 6 m² or less gives A. Only an
                // area in (6, 10], or a missing collector or geometry, falls back to the stored
                // choice. For example, 8 m² uses the stored value and 6 m² gives A.
                if (IsUsedForRoomHeating)
                {
                    retVal = SolarBoilerCalculationMethod.MethodB;
                }
                else if (SolarCollector?.Data.Geometry != null && SolarCollector.Data.Geometry.Area > 10)
                {
                    retVal = SolarBoilerCalculationMethod.MethodB;
                }
                else if (SolarCollector?.Data.Geometry != null && SolarCollector.Data.Geometry.Area <= 6)
                {
                    retVal = SolarBoilerCalculationMethod.MethodA;
                }
                else
                {
                    retVal = _calculationMethod.Value;
                }
                return retVal;
            }
            set { _calculationMethod.Value = value; }
        }

        private readonly DomainProperty<SolarCollector>
            _solarCollector = new DomainProperty<SolarCollector>(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.SolarCollector), false, null);

        /// <summary>
        /// Gets or sets the solar collector.
        /// </summary>
        public virtual SolarCollector SolarCollector
        {
            get { return _solarCollector.Value; }
            set { _solarCollector.Value = value; }
        }

        /// <summary>
        /// The field for EnergyEmissionBasedOnFlatRate is registered under the name
        /// EnergyEmissionBasedOnFlatRate.
        /// </summary>
        private readonly DomainProperty<bool>
            _energyEmissionBasedOnFlatRate = new DomainProperty<bool>(
                ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyEmissionBasedOnFlatRate), false, true);

        /// <summary>
        /// Determines whether the energy emission of this domain object is based on flat rate,
        /// or is determined using the monthly usages.
        /// <para>Is only relevant when <see cref="ReheatingType"/> is <see cref="SolarBoilerReheatingType.External"/>.</para>
        /// </summary>
        public virtual bool EnergyEmissionBasedOnFlatRate
        {
            get { return _energyEmissionBasedOnFlatRate.Value; }
            set { _energyEmissionBasedOnFlatRate.Value = value; }
        }

        private readonly DomainProperty<EnergyInMegaJoulePerYear>
            _energyEmission = new DomainProperty<EnergyInMegaJoulePerYear>
                (ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyEmission), false, 0);

        /// <summary>
        /// Gets the energy emission.
        /// <para>Is only relevant when <see cref="ReheatingType"/> is <see cref="SolarBoilerReheatingType.External"/>.</para>
        /// <para>
        /// This energy has to be in the unit <see cref="EnergyInMegaJoulePerYear"/> 
        /// to be able to verify against the smallest non-zero value, which equals 0.01 MJ.
        /// </para>
        /// </summary>
        public virtual EnergyInMegaJoulePerYear EnergyEmission
        {
            get { return _energyEmission.Value; }
            set { _energyEmission.Value = value; }
        }

        private readonly DomainProperty<EnergyInMegaJoulePerYear>
            _reheaterContributionHeatStorage = new DomainProperty<EnergyInMegaJoulePerYear>
                (ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyContributionHeatStorage), false, 0);

        /// <summary>
        /// Gets or sets the energy contribution heat storage.
        /// <para>
        /// This energy has to be in the unit <see cref="EnergyInMegaJoulePerYear"/>
        /// to be able to verify against the smallest non-zero value, which equals 0.01 MJ.
        /// </para>
        /// <para>Is only relevant when <see cref="ReheatingType"/> is <see cref="SolarBoilerReheatingType.IntegratedElectrical"/>.</para>
        /// </summary>
        public virtual EnergyInMegaJoulePerYear EnergyContributionHeatStorage
        {
            get { return _reheaterContributionHeatStorage.Value; }
            set { _reheaterContributionHeatStorage.Value = value; }
        }

        private readonly DomainProperty<bool>
            _energyContributionBasedOnFlatRate = new DomainProperty<bool>(
                ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyContributionBasedOnFlatRate), false, true);

        /// <summary>
        /// Determines whether the energy contribution of this domain object is based on flat rate,
        /// or is determined using the monthly usages.
        /// <para>Is only relevant when <see cref="ReheatingType"/> is 
        /// <see cref="SolarBoilerReheatingType.IntegratedElectrical"/> or 
        /// <see cref="SolarBoilerReheatingType.IntegratedGas"/>.</para>
        /// </summary>
        public virtual bool EnergyContributionBasedOnFlatRate
        {
            // The getter always returns true and ignores the stored field. Only the setter writes
            // to the field, and IsRelevant hides this property.
            get { return true; }
            set { _energyContributionBasedOnFlatRate.Value = value; }
        }

        private readonly DomainProperty<bool>
            _pipesAreInsulated = new DomainProperty<bool>(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.PipesAreInsulated), false, false);

        /// <summary>
        /// Gets or sets a value indicating whether the pipes are insulated.
        /// <para>Is only relevant when the calculation method of this solar boiler is method B.</para>
        /// </summary>
        public virtual bool PipesAreInsulated
        {
            get { return _pipesAreInsulated.Value; }
            set { _pipesAreInsulated.Value = value; }
        }

        private readonly DomainProperty<StorageTank>
            _storageTank;

        /// <summary>
        /// Gets or sets the storage tank.
        /// <para>Is only relevant when the calculation method of this solar boiler is method B.</para>
        /// </summary>
        public virtual StorageTank StorageTank
        {
            get
            {
                return _storageTank.Value;
            }
            set
            {
                // Ownership is kept two-way. The old tank is detached first, then the new tank is
                // pointed at this boiler. The check against this stops the tank's own setter from
                // calling back endlessly. ThisOrProxy is assigned rather than this so that the
                // back reference matches the instance the rest of the model sees.
                var oldStorageTank = _storageTank.Value;
                if (oldStorageTank != value)
                {
                    if (oldStorageTank != null)
                    {
                        oldStorageTank.SolarBoiler = null;
                    }
                    _storageTank.Value = value;
                    if (value != null && value.SolarBoiler != this)
                    {
                        value.SolarBoiler = (SolarBoilerData)ThisOrProxy;
                    }
                }
            }
        }

        private readonly DomainProperty<SolarBoilerReheatingOperationMode> _reheatingOperationMode
            = new DomainProperty<SolarBoilerReheatingOperationMode>
                (ExpressionHelper.PropertyName<SolarBoilerData>(p => p.ReheatingOperationMode), false, SolarBoilerReheatingOperationMode.Continuous);

        /// <summary>
        /// Gets or sets the solar boiler reheating operation mode.
        /// </summary>
        public virtual SolarBoilerReheatingOperationMode ReheatingOperationMode
        {
            get 
            {
                // Only integrated electrical reheating has a selectable operation mode. Every
                // other type reports Continuous, which matches the default, while the stored value
                // is kept.
                if (ReheatingType != SolarBoilerReheatingType.IntegratedElectrical)
                {
                    return SolarBoilerReheatingOperationMode.Continuous;
                }
                return _reheatingOperationMode.Value;
            }
            set { _reheatingOperationMode.Value = value; }
        }
      
        /// <summary>
        /// Gets or sets the auxiliary energy solarboiler.
        /// </summary>
        public virtual AuxiliaryEnergySolarBoiler AuxiliaryEnergySolarBoiler
        {
            get
            {
                return _auxiliaryEnergySolarBoiler.Value;
            }
            set
            {
                // This follows the same two-way ownership handover as StorageTank: detach the old
                // value, store the new one, then link the new one back through ThisOrProxy.
                var oldValue = _auxiliaryEnergySolarBoiler.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                    {
                        oldValue.SolarBoiler = null;
                    }
                    _auxiliaryEnergySolarBoiler.Value = value;
                    if (value != null && value.SolarBoiler != this)
                    {
                        value.SolarBoiler = (SolarBoilerData)ThisOrProxy;
                    }
                }
            }
        }
        
        
        private readonly DomainProperty<GeneratorDataBase>
            _generatorData;

        /// <summary>
        /// Gets or sets the <see cref="Generator"/>.
        /// </summary>
        [Persistence(false)]
        public virtual GeneratorDataBase GeneratorData
        {
            get
            {
                return _generatorData.Value;
            }
            set
            {
                _generatorData.Value = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is used for room heating.
        /// </summary>
        /// <value><c>true</c> if this instance is used for room heating; otherwise, <c>false</c>.</value>
        protected virtual bool IsUsedForRoomHeating
        {
            get
            {
                // T1227: External reheating should be default and only allowed option for room heating generators.
                var solarBoilerUse = GetSolarBoilerUse();
                // GetSolarBoilerUse throws for cold generators, so this property, and everything
                // that reads it (ReheatingType, CalculationMethod, relevance), throws for a cold
                // generator too.
                return solarBoilerUse == SolarBoilerUse.CombiBoiler ||
                       solarBoilerUse == SolarBoilerUse.RoomHeatingBoiler;
            }
        }

        /// <summary>
        /// Gets the energy carrier for the solar boiler.
        /// </summary>
        /// <value>The energy carrier.</value>
        public virtual EnergyCarrier EnergyCarrier
        {
            get
            {
                var energyCarrier = EnergyCarrier.Solar;
                // Solar is always part of the carrier. Electricity is added only for integrated
                // electrical reheating; gas and external reheating add nothing here.
                if (ReheatingType == SolarBoilerReheatingType.IntegratedElectrical)
                {
                    energyCarrier |= EnergyCarrier.Electricity;
                }
                return energyCarrier;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="EnergyEmission"/> is relevant.
        /// </summary>
        /// <value><c>true</c> if <see cref="EnergyEmission"/> is relevant; otherwise, <c>false</c>.</value>
        public virtual bool EnergyEmissionIsRelevant
        {
            get
            {
                return CalculationMethod == SolarBoilerCalculationMethod.MethodA &&
                       !EnergyEmissionBasedOnFlatRate &&
                       ReheatingType == SolarBoilerReheatingType.External;
            }
        }


        /// <summary>
        /// Gets a value indicating whether <see cref="EnergyContributionHeatStorage"/> is relevant.
        /// </summary>
        /// <value> True when <see cref="EnergyContributionHeatStorage"/> is relevant. </value>
        public virtual bool EnergyContributionHeatStorageIsRelevant
        {
            // The flat-rate test here reads EnergyEmissionBasedOnFlatRate, not
            // EnergyContributionBasedOnFlatRate. The latter always returns true, so it could never
            // enable this property.
            get
            {
                return CalculationMethod == SolarBoilerCalculationMethod.MethodA &&
                      !EnergyEmissionBasedOnFlatRate &&
                      (ReheatingType == SolarBoilerReheatingType.IntegratedElectrical ||
                      ReheatingType == SolarBoilerReheatingType.IntegratedGas);
            }
        }


        /// <summary>
        /// Determines if the given property name is relevant given the current state of this solar boiler data.
        /// </summary>
        /// <param name="propertyName">The name of the property for which to determine the relevancy state.</param>
        /// <returns></returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Nothing on this object is relevant without a solar energy system. GeneratorData must
            // be set before this is called, because the constructor without arguments leaves it
            // null.
            if (!GeneratorData.HasSolarEnergySystem)
            {
                return false;
            }
            switch (propertyName)
            {
                case "ReheatingType":
                    return !IsUsedForRoomHeating;
                case "ReheatingOperationMode":
                    return !IsUsedForRoomHeating && ReheatingType == SolarBoilerReheatingType.IntegratedElectrical;
                case "EnergyEmissionBasedOnFlatRate":
                    return CalculationMethod == SolarBoilerCalculationMethod.MethodA;
                case "EnergyEmission":
                    return EnergyEmissionIsRelevant;
                case "EnergyContributionHeatStorage":
                    return EnergyContributionHeatStorageIsRelevant;
                case "EnergyContributionBasedOnFlatRate":
                    // This property is always hidden, matching its getter, which is fixed at true.
                    return false;
                case "CompliesToSolarLabel":
                case "PipesAreInsulated":
                    return CalculationMethod == SolarBoilerCalculationMethod.MethodB;                
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Determines whether this node is readonly or not.
        /// </summary>
        /// <param name="propertyName">The name of the property for which to determine the relevancy or read only state.</param>
        /// <returns>
        ///   <c>true</c> when [is read only] [the specified name]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsReadOnly(string propertyName)
        {
            if (propertyName == "CalculationMethod")
            {
                // The property is read-only exactly when the CalculationMethod getter overrides
                // the stored value: room heating, or a collector area above 10 or at most 6 m².
                return IsUsedForRoomHeating ? true : SolarCollector?.Data.Geometry != null && (SolarCollector.Data.Geometry.Area > 10 || SolarCollector.Data.Geometry.Area <= 6);
            }
            return base.IsReadOnly(propertyName);
        }

        /// <summary>
        /// Determines whether this instance is valid for the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns><c>true</c> if the specified property name is valid, otherwise <c>false</c>.</returns>
        public virtual bool IsValid(string propertyName)
        {
            // External and integrated gas reheating are reported as invalid choices for
            // ReheatingType. Room heating always yields External, so this check reports it as
            // invalid as well.
            if (propertyName == ExpressionHelper.PropertyName<SolarBoilerData>(sd => sd.ReheatingType) 
                && (ReheatingType == SolarBoilerReheatingType.External || ReheatingType == SolarBoilerReheatingType.IntegratedGas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns Instance specific implementation of Copy.
        /// </summary>
        /// <param name="container">The new parent of this domain object copy.</param>
        /// <param name="deepCopy">Indicates whether the thee from current node should be copied as well.</param>
        /// <returns>
        /// An instance of a deep copy of this domain object.
        /// </returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // After a deep copy, the copied tank and auxiliary object are pointed at the new
            // boiler so that they do not keep referring back to the source.
            var solarBoiler = (SolarBoilerData)base.DoDomainCopy(container, deepCopy);

            if (deepCopy)
            {
                if (solarBoiler.StorageTank != null)
                {
                    solarBoiler.StorageTank.SolarBoiler = solarBoiler;
                }
                if (solarBoiler.AuxiliaryEnergySolarBoiler != null)
                {
                    solarBoiler.AuxiliaryEnergySolarBoiler.SolarBoiler = solarBoiler;
                }
            }

            return solarBoiler;
        } 
        
        /// <summary>
        /// Determines whether the specified solar collector is used by this solar boiler data.
        /// </summary>
        /// <param name="solarCollector">The solar collector.</param>
        /// <returns>
        ///   <c>true</c> if the specified solar collector is used by this solar boiler data; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Argument is null.</exception>
        public virtual bool IsUsed(SolarCollector solarCollector)
        {
            if (solarCollector == null)
            {
                throw new ArgumentNullException(nameof(solarCollector));
            }

            return SolarCollector == solarCollector;
        }

        /// <summary>
        /// Gets the solar boiler use based on the generatordata of this solar boiler data.
        /// <para>Throws a <exception cref="DiagnosticException"> if the <see cref="GeneratorType"/> is <see cref="GeneratorType.ColdGenerator"/>. </para>
        /// </summary>
        /// <exception cref="DiagnosticException"> thrown when generator type is 
        /// <see cref="GeneratorType.ColdGenerator"/>. </exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when <see cref="GeneratorData"/>.<see cref="GeneratorDataBase.GeneratorType"/> is an unknown <see cref="GeneratorType"/>.</exception>
        /// <returns>The solar boiler use.</returns>
        public virtual SolarBoilerUse GetSolarBoilerUse()
        {
            // Cold generators and any unlisted generator type throw instead of returning a use.
            switch (GeneratorData.GeneratorType)
            {
                case GeneratorType.HeatGenerator:
                    return SolarBoilerUse.RoomHeatingBoiler;
                case GeneratorType.ColdGenerator:
                    // T1227: A solar boiler can't be used for cooling.
                    throw new DiagnosticException(ErrorKey.SolarBoilerCantBeUsedByColdGenerator, ThisOrProxy);
                case GeneratorType.DomesticHotWaterGenerator:
                    return SolarBoilerUse.DhwBoiler;
                case GeneratorType.CombiHeatGenerator:
                    return SolarBoilerUse.CombiBoiler;
                default:
                    throw CreateValueNotHandledException(GeneratorData.GeneratorType);
            }
        }
        
        /// <summary>
        /// Determines whether the specified <see cref="SolarBoilerData"/> instance is equal to this instance with certainty.
        /// </summary>
        /// <param name="other">The specified <see cref="SolarBoilerData"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="SolarBoilerData"/> instance is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(SolarBoilerData other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(SolarBoilerData other)
        {
            // Properties are compared only while they are relevant on this instance; the other
            // instance's relevance is not checked. Each relevance check uses the name of the
            // value it compares.
            return GetSolarBoilerUse() == other.GetSolarBoilerUse() &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.CompliesToSolarLabel)) ||
                   CompliesToSolarLabel == other.CompliesToSolarLabel) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.ReheatingType))
                   || ReheatingType == other.ReheatingType) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.ReheatingOperationMode)) ||
                   ReheatingOperationMode == other.ReheatingOperationMode) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.CalculationMethod)) ||
                   CalculationMethod == other.CalculationMethod) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyEmissionBasedOnFlatRate))
                   || EnergyEmissionBasedOnFlatRate == other.EnergyEmissionBasedOnFlatRate) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyEmission)) ||
                   EnergyEmission == other.EnergyEmission) &&
                  (!IsRelevant(
                      ExpressionHelper.PropertyName<SolarBoilerData>(p => p.EnergyContributionHeatStorage)) ||
                   EnergyContributionHeatStorage == other.EnergyContributionHeatStorage) &&
                  (!IsRelevant(ExpressionHelper.PropertyName<SolarBoilerData>(p => p.PipesAreInsulated))
                   || PipesAreInsulated == other.PipesAreInsulated);
        }
    }
}
