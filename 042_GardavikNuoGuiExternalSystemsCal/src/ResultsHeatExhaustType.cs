/*
 * Three heat exhaust kinds, DryCooler 0, CoolingTowerOpen 1 and CoolingTowerClosed 2. Each Display
 * attribute names a PublicResources key from which DisplayAttribute.GetName reads the localized
 * label.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ResultsHeatExhaustType
    {
        [Display(Name = "DryCooler", ResourceType = typeof(PublicResources))]
        DryCooler,
        [Display(Name = "CoolingTowerOpen", ResourceType = typeof(PublicResources))]
        CoolingTowerOpen,
        [Display(Name = "CoolingTowerClosed", ResourceType = typeof(PublicResources))]
        CoolingTowerClosed
    }
}
