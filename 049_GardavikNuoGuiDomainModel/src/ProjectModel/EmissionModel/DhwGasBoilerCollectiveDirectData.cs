/*
 * Holds the storage tank volume of a direct collective domestic hot water gas boiler, together
 * with a back-link to its generator data. Relevance requires the generator, cast to
 * DomesticHotWaterGeneratorData, to report a direct collective boiler. Equality compares the
 * volume only when it is relevant.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class DhwGasBoilerCollectiveDirectData : Library.DomainObject.DomainObject
    {
        private readonly DomainProperty<VolumeInDeciMeter3> _storageTankVolume = new DomainProperty<VolumeInDeciMeter3>("StorageTankVolume", false, 0);
        
        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        public DhwGasBoilerCollectiveDirectData()
            : this(null) {}

        public DhwGasBoilerCollectiveDirectData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
        }

        public virtual VolumeInDeciMeter3 StorageTankVolume
        {
            get { return _storageTankVolume.Value; }
            set { _storageTankVolume.Value = value; }
        }

        [Persistence(false)]
        public virtual GeneratorDataBase GeneratorData
        {
            get { return _generatorData.Value; }
            set { _generatorData.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // The check short-circuits: without a direct collective boiler, the base class is not
            // consulted. GeneratorData must be a non-null DomesticHotWaterGeneratorData, or the
            // cast throws.
            return ((DomesticHotWaterGeneratorData)GeneratorData).HasDirectCollectiveDhwBoiler && base.IsRelevant(propertyName);
        }

        #region Equals

        public virtual bool Equals(DhwGasBoilerCollectiveDirectData other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(DhwGasBoilerCollectiveDirectData other)
        {
            // When the volume is irrelevant on this instance, any two non-null objects compare
            // equal. For example, volumes 0 and 200 compare equal when the generator has no direct
            // collective boiler.
            return IsRelevant("StorageTankVolume") == false || StorageTankVolume == other.StorageTankVolume;
        }

        #endregion
    }
}
