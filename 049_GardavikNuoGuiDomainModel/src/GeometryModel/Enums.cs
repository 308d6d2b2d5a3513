/*
 * Defines geometry enums for how dimensions are given and for absolute directions.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DimensionType
    {
        AreaPerimeter,
        LengthWidth
    }

    public enum AbsoluteDirection 
    {
        /// <summary>
        /// North and Vertical follow East as 1 and 2.
        /// </summary>
        East = 0,
        North,
        Vertical
    }
}
