/*
 * Three Dhw roles, 0 to 2: Dhw, DhwAndRoomHeatingCombined or NotUsedForDhw. An unset field reads
 * as Dhw.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum GenerationDhwType
    {
        Dhw = 0,
        DhwAndRoomHeatingCombined = 1,
        NotUsedForDhw = 2,
    }
}
