/*
 * Seven boiler types, 0 to 6. Values 0 to 4 match AirHeaterType by name and number, and 5 and 6
 * add hand-burned and automatically burned biomass.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BoilerType : int
    {
        ConventionalEfficiency = 0,
        ImprovedEfficiency = 1,
        HighEfficiency100 = 2,
        HighEfficiency104 = 3,
        HighEfficiency107 = 4,
        BiomassHandBurned = 5,
        BiomassAutomaticallyBurned = 6,
    }
}
