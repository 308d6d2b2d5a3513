/*
 * Holds storage tank settings for a solar boiler: volume, reheating volume, a heat transfer input
 * that is either user-defined or based on insulation, and location. The tank keeps a reference to
 * its SolarBoilerData, which drives both VolumeUsedForReheating and property relevance, so
 * SolarBoiler must be set before those members are read. Relevance depends on whether the
 * generator has a solar energy system, the boiler's calculation method, flat-rate emission, and
 * the user-defined coefficient flag.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class StorageTank : DomainObject
    {
        /// <summary>
        /// This fixed 0.0 volume serves both as the stored default and as the value reported
        /// whenever the boiler's ReheatingType is 0.
        /// </summary>
        private static readonly VolumeInDeciMeter3 VolumeUsedForReheatingExternal = 0.0;
        
        /// <summary>
        /// A new tank starts with no uninsulated area, lambda 0.05, 50 mm insulation, outside
        /// location, a volume of 10 and no user-defined coefficient.
        /// </summary>
        private readonly DomainProperty<Area> _areaWithoutInsulation = new DomainProperty<Area>("AreaWithoutInsulation", false, 0.0);
        private readonly DomainProperty<bool> _hasUserDefinedHeatTransferCoefficient = new DomainProperty<bool>("HasUserDefinedHeatTransferCoefficient", false, false);
        private readonly DomainProperty<HeatConductivity> _insulationLambda = new DomainProperty<HeatConductivity>("InsulationLambda", false, 0.05);
        private readonly DomainProperty<LengthInMilliMeter> _insulationThickness = new DomainProperty<LengthInMilliMeter>("InsulationThickness", false, 50.0);
        private readonly DomainProperty<StorageTankLocation> _location = new DomainProperty<StorageTankLocation>("Location", false, StorageTankLocation.Outside);
        private readonly DomainProperty<HeatTransfer> _userDefinedHeatTransferCoefficient = new DomainProperty<HeatTransfer>("UserDefinedHeatTransferCoefficient", false, 0.0);
        private readonly DomainProperty<VolumeInDeciMeter3> _volume = new DomainProperty<VolumeInDeciMeter3>("Volume", false, 10.0);
        private readonly DomainProperty<VolumeInDeciMeter3> _volumeUsedForReheating = new DomainProperty<VolumeInDeciMeter3>("VolumeUsedForReheating", false, VolumeUsedForReheatingExternal);
        private readonly DomainProperty<SolarBoilerData> _solarBoiler;

        /// <summary>
        /// This constructor leaves SolarBoiler null. It must be assigned before
        /// VolumeUsedForReheating or IsRelevant is used, because both dereference it.
        /// </summary>
        public StorageTank()
            : this(null)
        {
        }

        public StorageTank(SolarBoilerData solarBoiler)
        {
            _solarBoiler = new DomainProperty<SolarBoilerData>("SolarBoiler", false, solarBoiler);
        }

        [Persistence(false)]
        public virtual SolarBoilerData SolarBoiler
        {
            get => _solarBoiler.Value;
            set => _solarBoiler.Value = value;
        }

        public virtual VolumeInDeciMeter3 Volume
        {
            get => _volume.Value;
            set => _volume.Value = value;
        }

        public virtual VolumeInDeciMeter3 VolumeUsedForReheating
        {
            get
            {
                // With ReheatingType 0 the getter returns 0.0 whatever is stored. The setter still
                // stores the value, so an entered volume reappears once the reheating type
                // changes.
                return SolarBoiler.ReheatingType == 0 ? VolumeUsedForReheatingExternal : _volumeUsedForReheating.Value;
            }
            set
            {
                _volumeUsedForReheating.Value = value;
            }
        }

        public virtual bool HasUserDefinedHeatTransferCoefficient
        {
            get => _hasUserDefinedHeatTransferCoefficient.Value;
            set => _hasUserDefinedHeatTransferCoefficient.Value = value;
        }

        public virtual HeatTransfer UserDefinedHeatTransferCoefficient
        {
            get => _userDefinedHeatTransferCoefficient.Value;
            set => _userDefinedHeatTransferCoefficient.Value = value;
        }

        public virtual Area AreaWithoutInsulation
        {
            get => _areaWithoutInsulation.Value;
            set => _areaWithoutInsulation.Value = value;
        }

        public virtual LengthInMilliMeter InsulationThickness
        {
            get => _insulationThickness.Value;
            set => _insulationThickness.Value = value;
        }

        public virtual HeatConductivity InsulationLambda
        {
            get => _insulationLambda.Value;
            set => _insulationLambda.Value = value;
        }

        public virtual StorageTankLocation Location
        {
            get => _location.Value;
            set => _location.Value = value;
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Without a solar energy system on the generator, every property is reported as not
            // relevant, including those the base class would otherwise decide.
            if (!SolarBoiler.GeneratorData.HasSolarEnergySystem)
                return false;
            switch (propertyName)
            {
                case "Volume":
                    // Volume counts under MethodB. Under any method it also counts when a solar
                    // collector exists and is a PVT system, and the null check keeps the Data
                    // lookup from running on a missing collector.
                    return SolarBoiler.CalculationMethod == SolarBoilerCalculationMethod.MethodB || SolarBoiler.SolarCollector != null && SolarBoiler.SolarCollector.Data.IsPvtSystem;
                case "VolumeUsedForReheating":
                    return SolarBoiler.ReheatingType != 0;
                case "HasUserDefinedHeatTransferCoefficient":
                    return SolarBoiler.CalculationMethod == SolarBoilerCalculationMethod.MethodB;
                case "UserDefinedHeatTransferCoefficient":
                    // Under MethodB the user-defined coefficient and the insulation inputs exclude
                    // each other. With the flag on only the coefficient counts; with it off, area,
                    // thickness and lambda count, but only if EnergyEmissionBasedOnFlatRate is
                    // false.
                    return SolarBoiler.CalculationMethod == SolarBoilerCalculationMethod.MethodB && HasUserDefinedHeatTransferCoefficient;
                case "AreaWithoutInsulation":
                case "InsulationThickness":
                case "InsulationLambda":
                    return SolarBoiler.CalculationMethod == SolarBoilerCalculationMethod.MethodB && !SolarBoiler.EnergyEmissionBasedOnFlatRate && !HasUserDefinedHeatTransferCoefficient;
                default:
                    return base.IsRelevant(propertyName);
            }
        }
    }
}
