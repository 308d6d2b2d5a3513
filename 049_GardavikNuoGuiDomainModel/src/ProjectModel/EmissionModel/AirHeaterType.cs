/*
 * Five air heater types, 0 to 4. Their names and numbers match the first five members of
 * BoilerType, which adds two biomass values.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum AirHeaterType : int
    {
        ConventionalEfficiency = 0,
        ImprovedEfficiency = 1,
        HighEfficiency100 = 2,
        HighEfficiency104 = 3,
        HighEfficiency107 = 4,
    }
}
