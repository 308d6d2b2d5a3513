/*
 * Describes a generator's boiler: its type, the fuel of a conventional boiler, the biomass rating
 * and owned storage-tank child of a biomass boiler, and a pilot-flame flag. EnergyCarrier derives
 * the carrier from BoilerType, reading EnergyCarrierBoiler only for conventional boilers and
 * BiomassRating only for biomass ones. IsHighEfficiency groups the three high-efficiency gas types
 * with both biomass types, and that grouping both forces HasPilotFlame to false and makes it
 * irrelevant. IsRelevant turns every field off when the owning GeneratorData has no boiler, so
 * GeneratorData must be set before it runs. Equals compares type, effective pilot flame and, where
 * relevant, fuel; the storage-tank setter and DoDomainCopy keep the child's Parent on its owner.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class BoilerData : DomainObject
    {
        private readonly DomainProperty<BiomassRating> _biomassRating = new DomainProperty<BiomassRating>("BiomassRating", false, BiomassRating.AccordingToMinimumQualityAnnexO);
        /// <summary>
        /// With HighEfficiency107 as the default type, a new boiler is high-efficiency, so its
        /// pilot flame reads false despite the stored true below.
        /// </summary>
        private readonly DomainProperty<BoilerType> _boilerType = new DomainProperty<BoilerType>("BoilerType", false, BoilerType.HighEfficiency107);
        private readonly DomainProperty<EnergyCarrierBoiler> _energyCarrierBoiler = new DomainProperty<EnergyCarrierBoiler>("EnergyCarrierBoiler", false, EnergyCarrierBoiler.Gas);
        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        /// <summary>
        /// Stored default true only shows through for types outside the high-efficiency group, such
        /// as ConventionalEfficiency or ImprovedEfficiency.
        /// </summary>
        private readonly DomainProperty<bool> _hasPilotFlame = new DomainProperty<bool>("HasPilotFlame", false, true);
        private readonly DomainProperty<StorageTankBiomass> _storageTankBiomass;

        public BoilerData() : this(null)
        {
        }

        public BoilerData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
            // Each new instance gets its own storage-tank child already parented to this object,
            // even though the child is only relevant for biomass boilers.
            _storageTankBiomass = new DomainProperty<StorageTankBiomass>("StorageTankBiomass", true, new StorageTankBiomass(this));
        }

        [Persistence(false)]
        public virtual GeneratorDataBase GeneratorData
        {
            get { return _generatorData.Value; }
            set { _generatorData.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Validation | CalculationModuleType.SystemEffects)]
        public virtual BoilerType BoilerType
        {
            get { return _boilerType.Value; }
            set { _boilerType.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual BiomassRating BiomassRating
        {
            get { return _biomassRating.Value; }
            set { _biomassRating.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual StorageTankBiomass StorageTankBiomass
        {
            get { return _storageTankBiomass.Value; }
            set
            {
                StorageTankBiomass oldStorageTankBiomass = _storageTankBiomass.Value;
                // Assigning the instance that is already held does nothing, so the child is not
                // detached and reattached to the same owner.
                if (oldStorageTankBiomass != value)
                {
                    if (oldStorageTankBiomass != null)
                    {
                        // The replaced child is detached first so it no longer names this boiler
                        // as its Parent.
                        oldStorageTankBiomass.Parent = null;
                    }
                    _storageTankBiomass.Value = value;
                    // Parent is written only when it does not already point here, and is given
                    // ThisOrProxy rather than this.
                    if (value != null && value.Parent != this)
                    {
                        value.Parent = ThisOrProxy;
                    }
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.Validation | CalculationModuleType.SystemEffects)]
        public virtual EnergyCarrierBoiler EnergyCarrierBoiler
        {
            get { return _energyCarrierBoiler.Value; }
            set { _energyCarrierBoiler.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Validation)]
        public virtual bool HasPilotFlame
        {
            // The stored flag is masked by the type. Example: HighEfficiency104 with stored true
            // reads false; ConventionalEfficiency with stored true reads true.
            get { return !IsHighEfficiency && _hasPilotFlame.Value; }
            set { _hasPilotFlame.Value = value; }
        }

        public virtual EnergyCarrier EnergyCarrier
        {
            get
            {
                EnergyCarrier energyCarrier;
                // Example: ImprovedEfficiency gives Gas whatever EnergyCarrierBoiler holds;
                // ConventionalEfficiency with Oil gives Oil; BiomassHandBurned with BiomassRating
                // Other gives BiomassOther.
                switch (BoilerType)
                {
                    case BoilerType.ConventionalEfficiency:
                        energyCarrier = GetEnergyCarrierConventionalEfficiencyBoiler(EnergyCarrierBoiler);
                        break;

                    case BoilerType.ImprovedEfficiency:
                    case BoilerType.HighEfficiency100:
                    case BoilerType.HighEfficiency104:
                    case BoilerType.HighEfficiency107:
                        energyCarrier = EnergyCarrier.Gas;
                        break;

                    case BoilerType.BiomassHandBurned:
                    case BoilerType.BiomassAutomaticallyBurned:
                        energyCarrier = GetEnergyCarrierBiomassDevice(BiomassRating);
                        break;

                    default:
                        // Any BoilerType value not listed above ends here and throws the exception
                        // built by CreateValueNotHandledException.
                        throw CreateValueNotHandledException(BoilerType);
                }

                return energyCarrier;
            }
        }

        private static EnergyCarrier GetEnergyCarrierConventionalEfficiencyBoiler(EnergyCarrierBoiler energyCarrierBoiler)
        {
            EnergyCarrier energyCarrier;
            switch (energyCarrierBoiler)
            {
                case EnergyCarrierBoiler.Gas:
                    energyCarrier = EnergyCarrier.Gas;
                    break;

                case EnergyCarrierBoiler.Oil:
                    energyCarrier = EnergyCarrier.Oil;
                    break;

                default:
                    // Only Gas and Oil map to a carrier; any other value throws, naming this
                    // parameter.
                    throw new ArgumentOutOfRangeException("energyCarrierBoiler", energyCarrierBoiler, null);
            }
            return energyCarrier;
        }

        private static EnergyCarrier GetEnergyCarrierBiomassDevice(BiomassRating biomassRating)
        {
            EnergyCarrier energyCarrier;
            switch (biomassRating)
            {
                case BiomassRating.AccordingToActivityDecree:
                    energyCarrier = EnergyCarrier.BiomassActivityDecree;
                    break;

                case BiomassRating.AccordingToMinimumQualityAnnexO:
                    energyCarrier = EnergyCarrier.BiomassAnnexO;
                    break;

                case BiomassRating.Other:
                    energyCarrier = EnergyCarrier.BiomassOther;
                    break;

                default:
                    // Each of the three ratings maps to its own biomass carrier; any other value
                    // throws, naming this parameter.
                    throw new ArgumentOutOfRangeException("biomassRating", biomassRating, null);
            }
            return energyCarrier;
        }

        /// <summary>
        /// Both biomass types count as high-efficiency here, so they too have no pilot flame;
        /// ImprovedEfficiency and ConventionalEfficiency do not.
        /// </summary>
        public virtual bool IsHighEfficiency
        {
            get
            {
                return BoilerType == BoilerType.HighEfficiency100
                       || BoilerType == BoilerType.HighEfficiency104
                       || BoilerType == BoilerType.HighEfficiency107
                       || IsBiomassDevice;
            }
        }

        public virtual bool IsBiomassDevice
        {
            get { return BoilerType == BoilerType.BiomassHandBurned || BoilerType == BoilerType.BiomassAutomaticallyBurned; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Dereferences GeneratorData without a check, and makes every field irrelevant,
            // including those the base would judge, when the generator has no boiler.
            if (!GeneratorData.HasBoiler)
            {
                return false;
            }

            switch (propertyName)
            {
                case "EnergyCarrierBoiler":
                    // The fuel choice only matters for conventional boilers, matching the single
                    // branch in EnergyCarrier that reads it.
                    return BoilerType == BoilerType.ConventionalEfficiency;

                case "HasPilotFlame":
                    return !IsHighEfficiency;

                case "BiomassRating":
                case "StorageTankBiomass":
                    // The rating and the storage-tank child apply only to the two biomass types.
                    return IsBiomassDevice;
            }

            return base.IsRelevant(propertyName);
        }

        #region Equality

        public virtual bool Equals(BoilerData other)
        {
            // A null argument is never equal; the == test returns true before any property is
            // compared.
            if (other == null)
            {
                return false;
            }
            if (this == other)
            {
                return true;
            }

            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(BoilerData other)
        {
            // BiomassRating, the storage tank and GeneratorData are not compared. HasPilotFlame is
            // compared through its getter, so the masked value counts, and fuel relevance is
            // judged on this side. Example: two HighEfficiency107 boilers storing Gas and Oil with
            // different stored pilot flags compare equal.
            return BoilerType == other.BoilerType &&
                   HasPilotFlame == other.HasPilotFlame &&
                   (!IsRelevant("EnergyCarrierBoiler") || EnergyCarrierBoiler == other.EnergyCarrierBoiler);
        }

        #endregion

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // A deep copy repoints the copied child's Parent to the copy, so it does not stay on
            // the source boiler; a shallow copy is returned as the base made it.
            BoilerData copy = (BoilerData) base.DoDomainCopy(container, deepCopy);
            if (deepCopy && copy.StorageTankBiomass != null)
            {
                copy.StorageTankBiomass.Parent = copy;
            }

            return copy;
        }
    }
}
