/*
 * Three energy sources, declared without Display attributes or localized labels.
 */
namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public enum EnergySourceType
    {
        Gas,
        Electricity,
        DomesticHotWater
    }
}
