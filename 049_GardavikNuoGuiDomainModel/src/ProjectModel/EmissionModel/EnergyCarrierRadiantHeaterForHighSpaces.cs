/*
 * Has the same two members and numbers as EnergyCarrierBoiler, Gas at 0 and Oil at 1, but as a
 * separate type, so moving between them needs a cast.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EnergyCarrierRadiantHeaterForHighSpaces : int
    {
        Gas = 0,
        Oil = 1,
    }
}
