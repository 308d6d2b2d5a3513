/*
 * Ventilation levels of a photovoltaic module: NotVentilated at 0, ModeratelyVentilated at 1 and
 * StronglyVentilated at 2. The default is NotVentilated.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum PhotoVoltaicVentilationType : int
    {
        NotVentilated = 0,
        ModeratelyVentilated = 1,
        StronglyVentilated = 2,
    }
}
