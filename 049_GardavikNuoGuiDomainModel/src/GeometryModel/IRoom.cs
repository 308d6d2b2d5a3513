/*
 * Contract for a room with settable ID, Name and RoomNumber, whose maximum height, volume and room
 * type are read per Variant and per chosen length or volume type; volume and room type also have
 * setters, while Cell is read-only.
 */
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public interface IRoom
    {
        long ID { get; set; }
        string Name { get; set; }
        string RoomNumber { get; set; }

        LengthInMeter GetMaxHeight(LengthType lengthType, Variant variant);

        VolumeInMeter3 GetVolume(VolumeType volumeType, Variant variant);
        void SetVolume(VolumeType volumeType, VolumeInMeter3 value, Variant variant);

        RoomType GetRoomType(Variant variant);
        /// <summary>
        /// Variant comes first here but last in SetVolume.
        /// </summary>
        void SetRoomType(Variant variant, RoomType roomType);

        Cell Cell { get; }
    }
}
