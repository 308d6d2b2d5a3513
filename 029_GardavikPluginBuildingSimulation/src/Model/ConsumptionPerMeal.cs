/*
 * Record of one consumption figure keyed by catering building type, energy source and catering
 * use; the constructor sets all four, and no shown code changes them afterwards because the
 * setters are private.
 */
namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public class ConsumptionPerMeal
    {
        public CateringBuildingType BuildingType { get; private set; }
        public EnergySourceType EnergySource { get; private set; }
        public CateringUse CateringUse { get; private set; }
        public double Consumption { get; private set; }

        public ConsumptionPerMeal(CateringBuildingType buildingType, EnergySourceType energySource, CateringUse cateringUse, double consumption)
        {
            BuildingType = buildingType;
            EnergySource = energySource;
            CateringUse = cateringUse;
            Consumption = consumption;
        }
    }
}
