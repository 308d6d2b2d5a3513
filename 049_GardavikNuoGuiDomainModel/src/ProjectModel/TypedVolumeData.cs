/*
 * Stores a volume tagged with a VolumeType as domain properties of a serializable DomainObject;
 * Type starts as CentreToCentreDimensions.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    [Serializable]
    public class TypedVolumeData : DomainObject
    {
        private readonly DomainProperty<VolumeType> _type = new DomainProperty<VolumeType>("Type", false, VolumeType.CentreToCentreDimensions);

        public virtual VolumeType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        private readonly DomainProperty<VolumeInMeter3> _volume = new DomainProperty<VolumeInMeter3>("Volume", false);

        public virtual VolumeInMeter3 Volume
        {
            get { return _volume.Value; }
            set { _volume.Value = value; }
        }

        /// <summary>
        /// Transfers only Volume, so the target keeps its own Type; a null source throws
        /// NullReferenceException.
        /// </summary>
        public virtual void CopyData(TypedVolumeData source)
        {
            Volume = source.Volume;
        }
    }
}
