/*
 * Groups the EPG zones served by one cooling system with its supply, generation and distribution
 * parts, which the constructor creates with a reference back to this system. Zones enter through
 * AddZone, which skips zones already present and registers supply systems for each new one.
 * Generation systems are passed on to Generation. IsLowTemperature combines distribution and
 * supply results and is computed once, on first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using log4net;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    public class EpgCoolingSystem
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EpgCoolingSystem));
        /// <summary>
        /// Null until IsLowTemperature is first read. It is never cleared, so zones added
        /// afterwards do not change the cached result.
        /// </summary>
        private bool? _isLowTemperature;

        public EpgCoolingSystem(EpgCalculationSupport calculationSupport)
        {
            CalculationSupport = calculationSupport;
            Zones = new List<EpgZone>();
            Supply = new EpgCoolingSupply(this);
            Generation = new EpgCoolingGeneration(this);
            Distribution = new EpgCoolingDistribution(this);
        }

        public EpgCalculationSupport CalculationSupport { get; private set; }

        #region Zones

        public IList<EpgZone> Zones { get; set; }

        #endregion

        #region Generation

        public EpgCoolingGeneration Generation { get; private set; }

        /// <summary>
        /// Generation systems are added even when the zone was already present.
        /// </summary>
        public void AddZoneToCoolingSystem(EpgZone zone, IEnumerable<LibraryItem<GenerationData>> generationSystems)
        {
            AddZone(zone);

            foreach (var generationSystem in generationSystems)
            {
                Generation.AddGenerationSystem(generationSystem);
            }
        }

        /// <summary>
        /// Copies the zones and generation systems of each given system into this one. The given
        /// systems themselves are not changed.
        /// </summary>
        public void MergeCoolingSystems(IEnumerable<EpgCoolingSystem> coolingSystems)
        {
            foreach (var coolingSystem in coolingSystems)
            {
                foreach (var zone in coolingSystem.Zones)
                {
                    AddZone(zone);
                }

                foreach (var system in coolingSystem.Generation.GenerationSystems)
                {
                    Generation.AddGenerationSystem(system);
                }
            }
        }

        #endregion

        private void AddZone(EpgZone zone)
        {
            // Supply systems are registered only for a zone that is newly added, so a repeated
            // zone registers nothing twice.
            if (!Zones.Contains(zone))
            {
                Zones.Add(zone);
                Supply.AddSupplySystems(zone);
            }
        }

        #region Supply

        public EpgCoolingSupply Supply { get; private set; }

        #endregion

        #region DisTribution

        public EpgCoolingDistribution Distribution { get; private set; }

        #endregion

        public bool IsLowTemperature
        {
            get
            {
                if (!_isLowTemperature.HasValue)
                {
                    // True only when both the distribution and the supply for local devices are
                    // low temperature.
                    _isLowTemperature = Distribution.IsLowTemperature && Supply.IsLowTemperatureForLocalDevices;
                }
                return _isLowTemperature.Value;
            }
        }

        public override string ToString()
        {
            string s = "Koelsysteem voor zones";
            foreach (EpgZone zone in Zones)
            {
                // With zones A and B, the result is "Koelsysteem voor zones 'A' 'B'".
                s = String.Format("{0} '{1}'", s, zone);
            }
            return s;
        }
    }
}
