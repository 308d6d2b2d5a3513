/*
 * Occupant clothing choices with implicit values in declaration order, from Naked at 0 through
 * OutdoorWinterSuit at 6, then RgdStandard at 7 and UserDefined at 8.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The clothing of the occupants.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ClothingType
    {
        Naked,
        Shorts,
        StandardTropicalSuit,
        LightSummerSuit,
        LightOverall,
        IndoorWinterSuit,
        OutdoorWinterSuit,
        RgdStandard,
        UserDefined,
    }
}
