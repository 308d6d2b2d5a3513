/*
 * Four biomass device types, 0 to 3, from a freestanding wood stove to an accumulating device. An
 * unset value reads as FreestandingWoodStove.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BiomassDeviceType : int
    {
        FreestandingWoodStove = 0,
        BuiltInStove = 1,
        PelletStove = 2,
        AccumulatingDevice = 3,
    }
}
