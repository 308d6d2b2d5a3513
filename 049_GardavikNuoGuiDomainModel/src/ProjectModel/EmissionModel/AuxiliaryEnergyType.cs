/*
 * Auxiliary energy is given either as Annual (0) or per AppendixC (1). The default is Annual.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum AuxiliaryEnergyType : int
    {
        Annual = 0,
        AppendixC = 1,
    }
}
