/*
 * Unknown is 0, so classes A to D sit at 1 to 4 and an unset field reads as Unknown. By contrast,
 * ClassA is 0 in CertaintyClass.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DuctAirTightnessClass : int
    {
        Unknown = 0,
        ClassA = 1,
        ClassB = 2,
        ClassC = 3,
        ClassD = 4,
    }
}
