/*
 * Builds a heating system's supply systems zone by zone, and derives the metering, control and
 * air-heating flags from the emission data it collects along the way. AddSupplySystems runs once
 * per zone. It records that zone's supply systems in ZoneToSupplySystemDictionary and keeps each
 * distinct EmissionData. For each heating device, and for an AHU heating coil, it reuses a
 * matching supply system or creates one; a new system also registers its distribution nets,
 * transport type and local generator on the parent's Distribution and Generation. The flag
 * properties are computed on first read and cached without reset, so reading them before the last
 * zone is added would leave later zones out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel {

    public class EpgHeatingSupply {
        /// <summary>
        /// Used only to warn when zones give mixed answers for a flag.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgHeatingSupply));

        /// <summary>
        /// Caches for the three flag properties; null means not yet computed.
        /// </summary>
        private bool? _hasIndividualMetering;
        private bool? _hasLocalControl;
        private bool? _hasCentralAirHeating;

        public EpgHeatingSupply(EpgHeatingSystem heatingSystem) {
            ParentSystem = heatingSystem;
            EmissionDataObjects = new List<EmissionData>();
            SupplySystems = new List<EpgHeatingSupplySystem>();
            ZoneToSupplySystemDictionary = new Dictionary<EpgZone, IList<EpgHeatingSupplySystem>>();
        }

        public EpgHeatingSystem ParentSystem { get; private set; }

        /// <summary>
        /// Distinct emission data of the zones with heat emission, in the order they were added;
        /// the flag properties scan this list.
        /// </summary>
        public IList<EmissionData> EmissionDataObjects { get; private set; }

        public IList<EpgHeatingSupplySystem> SupplySystems { get; private set; }

        /// <summary>
        /// The number is the 1-based list position: the third system gives 3. IndexOf returns -1
        /// for an unknown system, which yields 0 and triggers the exception.
        /// </summary>
        public int GetUniqueEpgHeatingSupplySystemNumber(EpgHeatingSupplySystem heatingSupplySystem) {
            int heatingSupplySystemNumber = SupplySystems.IndexOf(heatingSupplySystem) + 1;
            if (heatingSupplySystemNumber < 1) {
                throw new EpgCalculationException("Cannot determine unique heating-supply system number, since the heating-supply system is not part of the project.", this);
            }
            return heatingSupplySystemNumber;
        }

        /// <summary>
        /// Inverse of GetUniqueEpgHeatingSupplySystemNumber; an out-of-range number such as 0 or
        /// Count + 1 returns null instead of throwing.
        /// </summary>
        public EpgHeatingSupplySystem GetEpgHeatingSupplySystem(int heatingSupplySystemNumber) {
            EpgHeatingSupplySystem result = null;
            if (heatingSupplySystemNumber > 0 && heatingSupplySystemNumber <= SupplySystems.Count) {
                result = SupplySystems[heatingSupplySystemNumber - 1];
            }
            return result;
        }

        /// <summary>
        /// A supply system shared by several zones, such as one device or AHU serving them all,
        /// appears in each of those zones' lists.
        /// </summary>
        public Dictionary<EpgZone, IList<EpgHeatingSupplySystem>> ZoneToSupplySystemDictionary { get; private set; }

        public void AddSupplySystems(EpgZone zone) {
            var zoneSupplySystems = new List<EpgHeatingSupplySystem>();
            // The entry is made before the heat-emission check, so a zone without heat emission
            // still maps to an empty list. Adding the same zone twice throws, because
            // Dictionary.Add rejects a duplicate key.
            ZoneToSupplySystemDictionary.Add(zone, zoneSupplySystems);
            EmissionData zoneEmission = zone.GetEmission();
            if (!zoneEmission.HasHeatEmission) {
                return;
            }
            // Zones can share one EmissionData object, and it is stored once.
            if (!EmissionDataObjects.Contains(zoneEmission)) {
                EmissionDataObjects.Add(zoneEmission);
            }
            // add non-air heating supply systems
            foreach (var device in zone.EmissionDevices.Where(dev => dev.IsHeatingDevice)) {
                // try to find a heating supply system for an emission device of which the distribution and generation are not part of an air distribution net
                var heatingSupplySystem = SupplySystems.FirstOrDefault(sys => !sys.UsesAirDistribution && sys.EmissionDevice == device);
                // A device already served by a non-air system from an earlier zone is only linked
                // to this zone, so its nets and generator are registered on first creation only.
                if (heatingSupplySystem == null) {
                    // The check runs before the system is created, so a failing device leaves
                    // SupplySystems unchanged.
                    if (!device.CheckDistributionNets()) {
                        throw new EpgCalculationException(string.Format("Emission device '{0}' is not connected to a distribution net or to a distribution net of the wrong type", device), this);
                    }
                    // it is a new (independent) heating supply system
                    heatingSupplySystem = new EpgHeatingSupplySystem(this, device);
                    SupplySystems.Add(heatingSupplySystem);
                    zoneSupplySystems.Add(heatingSupplySystem);
                    // add distribution net (only once) and distribution type
                    if (device.TryGetHeatingNet(out DistributionNet heatingNet)) {
                        LibraryItem<DistributionNetData> distributionNet = heatingNet;
                        ParentSystem.Distribution.AddDistributionNet(distributionNet);
                        // TransportType is a set of flags; OR-ing accumulates the kinds of
                        // transport, so water, air and local can all be present at once.
                        ParentSystem.Distribution.TransportType |= EpgHeatingDistribution.DistributionTransportType.Water;
                    }
                    else {
                        // A device without a relevant heating net generates its own heat, so it is
                        // added as a local generator: a split unit counts as other transport,
                        // any other device as local.
                        ParentSystem.Distribution.TransportType |=
                            (device.IsSplitUnit
                                 ? EpgHeatingDistribution.DistributionTransportType.Other
                                 : EpgHeatingDistribution.DistributionTransportType.Local);
                        // add generator (only once)
                        ParentSystem.Generation.AddLocalGenerator(device);
                    }
                }
                else {
                    // Links the existing shared system to this zone as well.
                    zoneSupplySystems.Add(heatingSupplySystem);
                }
            }
            // add heating coil system for an emission device of which the distribution and generation are both part of an air distribution net
            if (zoneEmission.HasMechanicalAirSupply && zoneEmission.AirHandlingUnit.Data.HasHeatingCoil) {
                LibraryItem<AhuData> zoneAhu = zoneEmission.AirHandlingUnit;
                // Matching is per AHU, so all zones served by one AHU share a single air-based
                // supply system.
                EpgHeatingSupplySystem heatingSupplySystem = SupplySystems.FirstOrDefault(sys => sys.UsesAirDistribution && sys.Ahu == zoneAhu);
                if (heatingSupplySystem == null) {
                    if (!zoneAhu.Data.CheckDistributionNets()) {
                        throw new EpgCalculationException(string.Format("The heating coil of AHU '{0}' is not connected to a distribution net or to a distribution net of the wrong type", zoneAhu), this);
                    }
                    // it is a new (independent) heating supply system
                    heatingSupplySystem = new EpgHeatingSupplySystem(this, zoneAhu);
                    SupplySystems.Add(heatingSupplySystem);
                    zoneSupplySystems.Add(heatingSupplySystem);
                    // add distribution nets (only once)
                    zoneAhu.Data.TryGetHeatingNet(out DistributionNet distributionNet);
                    ParentSystem.Distribution.AddDistributionNet(distributionNet);
                    AirDistribution airDistribution = zoneAhu.Data.AirDistribution;
                    ParentSystem.Distribution.AddAirDistribution(airDistribution);
                    // The AHU contributes both a water net for its coil and an air distribution,
                    // but only Air is added to the transport flags here.
                    ParentSystem.Distribution.TransportType |= EpgHeatingDistribution.DistributionTransportType.Air;
                    // no generator is added
                }
                else {
                    zoneSupplySystems.Add(heatingSupplySystem);
                }
            }
        }

        /// <summary>
        /// True when every non-air heating device with local generation is low temperature, and
        /// also true when there are none.
        /// </summary>
        public bool IsLowTemperatureForLocalDevices {
            get {
                bool isLowTemperature = SupplySystems
                    .Where(sys => !sys.UsesAirDistribution && sys.EmissionDevice.IsHeatingDevice && sys.EmissionDevice.HasLocalGeneration)
                    .All(sys => sys.EmissionDevice.IsLowTemperature);
                return isLowTemperature;
            }
        }

        /// <summary>
        /// True if any emission data has individual metering. A mix of individual and collective
        /// metering logs a warning and still returns true; no emission data gives false.
        /// </summary>
        public bool HasIndividualMetering {
            get {
                if (_hasIndividualMetering == null) {
                    _hasIndividualMetering = EmissionDataObjects.Any(em => em.HasIndividualMetering);
                    if (_hasIndividualMetering == true) {
                        bool hasCollectiveMetering = EmissionDataObjects.Any(em => !em.HasIndividualMetering);
                        if (hasCollectiveMetering) {
                            Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. individuele bemetering; de berekening gaat uit van individuele bemetering", this));
                        }
                    }
                }
                return _hasIndividualMetering.Value;
            }
        }

        /// <summary>
        /// Follows the same rule as HasIndividualMetering: any local control wins, a mix logs a
        /// warning, and no emission data gives false.
        /// </summary>
        public bool HasLocalControl {
            get {
                if (_hasLocalControl == null) {
                    _hasLocalControl = EmissionDataObjects.Any(em => em.HasLocalControl);
                    if (_hasLocalControl == true) {
                        bool hasCentralControl = EmissionDataObjects.Any(em => !em.HasLocalControl);
                        if (hasCentralControl) {
                            Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. lokale of centrale regeling; de berekening gaat uit van een lokale regeling", this));
                        }
                    }
                }
                return _hasLocalControl.Value;
            }
        }

        /// <summary>
        /// Follows the same rule as HasIndividualMetering, with central air heating as defined by
        /// EmissionHasCentralAirHeating.
        /// </summary>
        public bool HasCentralAirHeating {
            get {
                if (_hasCentralAirHeating == null) {
                    _hasCentralAirHeating = EmissionDataObjects.Any(EmissionHasCentralAirHeating);
                    if (_hasCentralAirHeating == true) {
                        bool hasNoCentralAirHeating = EmissionDataObjects.Any(em => !EmissionHasCentralAirHeating(em));
                        if (hasNoCentralAirHeating) {
                            Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. centrale luchtverwarming; de berekening gaat uit van centrale luchtverwarming", this));
                        }
                    }
                }
                return _hasCentralAirHeating.Value;
            }
        }

        /// <summary>
        /// All three are required: an AHU, a heating coil on it, and air ducts in its air
        /// distribution.
        /// </summary>
        private static bool EmissionHasCentralAirHeating(EmissionData emission) {
            return emission.AirHandlingUnit != null && emission.AirHandlingUnit.Data.HasHeatingCoil && emission.AirHandlingUnit.Data.AirDistribution.HasAirDucts;
        }

        public override string ToString() {
            // Produces the fixed prefix followed by each of the parent system's zones in single
            // quotes, with nothing between them.
            return ParentSystem.Zones.Aggregate(new StringBuilder("Verwarmingsafgiftesysteem voor zones "), (current, zone) => current.Append('\'').Append(zone).Append('\''), current => current.ToString());
        }
    }
}
