/*
 * Five choices: Uninsulated at 0, then 10, 15, 20 and 25 mm at 1 to 4. The millimetre figure is in
 * the name, not the integer; for example, Insulation20Mm is 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DistributionDhwInsulationThicknessDetailed : int
    {
        Uninsulated = 0,
        Insulation10Mm = 1,
        Insulation15Mm = 2,
        Insulation20Mm = 3,
        Insulation25Mm = 4,
    }
}
