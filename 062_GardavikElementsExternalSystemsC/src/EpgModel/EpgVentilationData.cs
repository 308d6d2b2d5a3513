/*
 * Mutable property bag grouping a zone's ventilation inputs for the EPG calculation: infiltration,
 * purge ventilation, open combustion units, local heat recovery and installed capacity. It has no
 * logic or validation, so any combination of values can be set.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    public class EpgVentilationData
    {
        public InfiltrationTypeEpg TypeForEpg { get; set; }
        public Qv10 Qv10 { get; set; }
        public bool UsesMaximumSystemCapacityForCoolingNeed { get; set; }

        public PurgeVentilationProvision PurgeVentilationProvision { get; set; }
        public bool UsesMaximumPurgeCapacityForCoolingNeed { get; set; }

        /// <summary>
        /// The combustion unit type and power are independent properties. No code here ties them to
        /// this flag.
        /// </summary>
        public bool ZoneHasOpenCombustionUnit { get; set; }
        public CombustionUnitType OpenCombustionUnitType { get; set; }
        public PowerInKiloWatt OpenCombustionUnitPower { get; set; }

        /// <summary>
        /// The plain double is paired with the unit property that follows it.
        /// </summary>
        public double LocalHeatRecoverySystemXValueBasedOnUnit { get; set; }
        public LocalHeatRecoverySystemXUnit LocalHeatRecoverySystemXUnit { get; set; }

        public bool InstalledVentilationCapacityHigherThanBuildingDecree { get; set; }
        public double InstalledVentilationCapacity { get; set; }
    }
}
