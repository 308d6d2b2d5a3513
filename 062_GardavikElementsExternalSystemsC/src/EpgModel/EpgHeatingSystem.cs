/*
 * Groups zones and their generation systems into one heating system, and owns its supply,
 * generation and distribution parts, each created with a back reference. Zones enter through
 * AddZoneToHeatingSystem or MergeHeatingSystems, and both go through AddZone. AddZone skips
 * duplicates and has Supply create supply systems, which in turn register nets and local
 * generators on Distribution and Generation. IsLowTemperature and IsIndividualSystem are computed
 * on first read and cached.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel {

    public class EpgHeatingSystem {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EpgHeatingSystem));

        private bool? _isLowTemperature;
        private bool? _isIndividualSystem;

        public EpgHeatingSystem(EpgCalculationSupport calculationSupport) {
            CalculationSupport = calculationSupport;
            Zones = new List<EpgZone>();
            Supply = new EpgHeatingSupply(this);
            Generation = new EpgHeatingGeneration(this);
            // All three parts exist once the constructor returns, before any zone is added;
            // AddSupplySystems relies on ParentSystem.Distribution and ParentSystem.Generation.
            Distribution = new EpgHeatingDistribution(this);
        }

        public EpgCalculationSupport CalculationSupport { get; private set; }

        /// <summary>
        /// Zones added by assigning this list directly bypass AddZone, so no supply systems are
        /// created for them.
        /// </summary>
        public IList<EpgZone> Zones { get; set; }

        public void AddZoneToHeatingSystem(EpgZone zone, IEnumerable<LibraryItem<GenerationData>> generationSystems) {
            AddZone(zone);
            foreach (var generationSystem in generationSystems) {
                Generation.AddGenerationSystem(generationSystem);
            }
        }

        /// <summary>
        /// Copies the other systems' zones and generation systems into this one; the other systems
        /// themselves are not modified.
        /// </summary>
        public void MergeHeatingSystems(IEnumerable<EpgHeatingSystem> heatingSystems) {
            foreach (var heatingSystem in heatingSystems) {
                foreach (var zone in heatingSystem.Zones) {
                    AddZone(zone);
                }
                foreach (var generationSystem in heatingSystem.Generation.GenerationSystems) {
                    Generation.AddGenerationSystem(generationSystem);
                }
            }
        }

        private void AddZone(EpgZone zone) {
            // The guard also keeps Supply.AddSupplySystems from being called twice for the same
            // zone, which would throw on its dictionary.
            if (Zones.Contains(zone)) {
                return;
            }
            Zones.Add(zone);
            Supply.AddSupplySystems(zone);
        }

        public EpgHeatingGeneration Generation { get; private set; }
        public EpgHeatingSupply Supply { get; private set; }
        public EpgHeatingDistribution Distribution { get; private set; }

        public bool IsLowTemperature {
            get
            {
                if (_isLowTemperature == null) {
                    // Both the distribution and every locally generating device must be low
                    // temperature.
                    _isLowTemperature = Distribution.IsLowTemperature && Supply.IsLowTemperatureForLocalDevices;
                }
                return (bool)_isLowTemperature;
            }
        }

        public bool IsIndividualSystem {
            get
            {
                if (_isIndividualSystem == null) {
                    // Gives false when there are no generation systems. It gives true only if some
                    // system is individual and none is collective; a mix logs a warning and falls
                    // back to collective.
                    _isIndividualSystem = Generation.GenerationSystems.Any(gs => gs.Data.SystemUse == SystemIntegrationType.Individual);
                    if (_isIndividualSystem == true) {
                        bool hasCollectiveSystem = Generation.GenerationSystems.Any(gs => gs.Data.SystemUse == SystemIntegrationType.Collective);
                        if (hasCollectiveSystem) {
                            logger.Warn(string.Format("{0} is niet eenduidig m.b.t. individueel/collectief; de berekening gaat uit van een collectief systeem", this));
                            _isIndividualSystem = false;
                        }
                    }
                }
                return (bool)_isIndividualSystem;
            }
        }

        public override string ToString() {
            // Produces the prefix followed by each zone, as in prefix 'A' 'B'.
            string result = "Verwarmingssysteem voor zones";
            foreach (EpgZone zone in Zones) {
                result = string.Format("{0} '{1}'", result, zone);
            }
            return result;
        }
    }
}
