/*
 * Five chiller cold sources, 0 to 4. NotSpecified is 0, so it is also the value of any field that
 * was never set.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ChillerColdSource : int
    {
        NotSpecified = 0,
        DryCooler = 1,
        EvaporationCondensor = 2,
        CoolingTower = 3,
        LowTemperatureColdSource = 4,
    }
}
