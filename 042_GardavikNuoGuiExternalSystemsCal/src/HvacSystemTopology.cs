/*
 * Builds, from a module's rooms, the HVAC chain for a building simulation: room systems, the air
 * handling units they use, the heating and cooling distribution nets fed by those units and room
 * devices, and the generation systems behind the nets. Init fills the public lists in the order
 * rooms, nets, generation, so each stage reads lists the earlier stage completed. The query
 * methods then aggregate power and water temperatures upward: per AHU from its coupled rooms, per
 * net from AHUs plus devices, and per generation from its nets. The position in each list gives
 * the 1-based numbers handed out by the Get...Number methods, and Validate checks the finished
 * topology.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// An instance can be initialized only once, because a second Init throws; a new topology is
    /// needed for each module.
    /// </summary>
    internal class HvacSystemTopology
    {
        /// <summary>
        /// Passed to every room system and to each power, flow-rate and temperature query.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Holds the room system of every host room, including rooms that are not calculated; it
        /// supplies the all-coupled-rooms set for AHU power and the full set for validation.
        /// Writing by indexer means a room seen twice replaces its earlier system.
        /// </summary>
        private readonly Dictionary<RoomBase, HvacRoomSystem> _allRoomSystems;

        public HvacSystemTopology(CalculationProcessBase calculationProcess)
        {
            this._calculationProcess = calculationProcess;
            this._allRoomSystems = new Dictionary<RoomBase, HvacRoomSystem>();

            // Holds only the calculated rooms, in host order.
            this.RoomSystems = new List<HvacRoomSystem>();
            this.Ahus = new List<Ahu>();
            this.DistributionNetsHeating = new List<DistributionNet>();
            this.DistributionNetsCooling = new List<DistributionNet>();
            this.GenerationSystemsHeating = new List<Generation>();
            this.GenerationSystemsCooling = new List<Generation>();
        }

        #region Public Methods

        /// <summary>
        /// The list references cannot be replaced, but their contents are filled by Init, and their
        /// order defines the numbers returned by the Get...Number methods.
        /// </summary>
        public List<HvacRoomSystem> RoomSystems { get; }
        public List<Ahu> Ahus { get; }
        public List<DistributionNet> DistributionNetsHeating { get; }
        public List<DistributionNet> DistributionNetsCooling { get; }
        public List<Generation> GenerationSystemsHeating { get; }
        public List<Generation> GenerationSystemsCooling { get; }

        /// <summary>
        /// Rejects a repeated call before checking the module, so a second call throws
        /// InvalidOperationException even when the module is null.
        /// </summary>
        public void Init(ModuleBase module)
        {
            if (this.IsInitialized)
            {
                throw new InvalidOperationException("The system topology has been initialized already");
            }

            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            #region Find rooms, Ahus and distribution nets

            foreach (var room in module.Host.Rooms)
            {
                // The predicate marks a room as calculated for this module; every room still gets
                // a room system, but only calculated ones go into RoomSystems and Ahus.
                this.AddRoomSystem(room, x => x.CalculatedResolved(module));
            }

            // Nets are gathered only from calculated room systems, so a net reached only through
            // rooms that are not calculated is not listed.
            foreach (var roomSystem in this.RoomSystems)
            {
                this.AddDistribution(roomSystem);
            }

            #endregion

            #region Find generators and their controls

            // Runs only after both net lists are complete, because generation systems are reached
            // through the nets.
            foreach (var distributionNet in this.DistributionNetsHeating)
            {
                this.AddGenerationHeating(distributionNet);
            }
            foreach (var distributionNet in this.DistributionNetsCooling)
            {
                this.AddGenerationCooling(distributionNet);
            }

            #endregion

            // Set only after every step has finished, so a step that throws leaves the topology
            // marked as not initialized.
            this.IsInitialized = true;
        }


        #endregion

        #region RoomSystems, Ahus, DistributionNet

        private bool IsInitialized { get; set; }

        /// <summary>
        /// Each room system is initialized before it is stored, so later queries and validation see
        /// a prepared system.
        /// </summary>
        private void AddRoomSystem(RoomBase room, Func<RoomBase, bool> isCalculatedRoomFunc)
        {
            var roomSystem = new HvacRoomSystem(room, this._calculationProcess);
            roomSystem.Init();

            this._allRoomSystems[room] = roomSystem;

            if (isCalculatedRoomFunc(room))
            {
                this.RoomSystems.Add(roomSystem);
                this.AddRoomAhu(roomSystem);
            }
        }

        /// <summary>
        /// The Contains check keeps one entry per AHU, so an AHU shared by several rooms is listed
        /// once, at the position of the first room that uses it.
        /// </summary>
        private void AddRoomAhu(HvacRoomSystem roomSystem)
        {
            var ahu = roomSystem.Ahu;
            if (!this.Ahus.Contains(ahu))
            {
                this.Ahus.Add(ahu);
            }
        }

        /// <summary>
        /// Returns the 1-based position, for example 2 for the second AHU found; an AHU not in the
        /// list gives IndexOf -1, so the result is 0.
        /// </summary>
        public int GetAhuNumber(Ahu ahu)
        {
            if ((DomainObject) ahu == null)
            {
                throw new ArgumentNullException(nameof(ahu));
            }

            return this.Ahus.IndexOf(ahu) + 1;
        }

        /// <summary>
        /// Takes nets from the room's AHU, if it has one, and then from each of its emission
        /// devices.
        /// </summary>
        private void AddDistribution(HvacRoomSystem roomSystem)
        {
            var ahu = roomSystem.Ahu;
            if ((DomainObject) ahu != null)
            {
                this.AddDistributionHeating(ahu);
                this.AddDistributionCooling(ahu);
            }

            foreach (var device in roomSystem.Devices)
            {
                this.AddDistribution(device);
            }
        }

        /// <summary>
        /// When the AHU has no heating net, TryGetHeatingNet returns false and nothing is added;
        /// known nets are not added twice.
        /// </summary>
        private void AddDistributionHeating(Ahu ahu)
        {
            if (ahu.Data.TryGetHeatingNet(out DistributionNet net) && !this.DistributionNetsHeating.Contains(net))
            {
                this.DistributionNetsHeating.Add(net);
            }
        }

        private void AddDistributionCooling(Ahu ahu)
        {
            if (ahu.Data.TryGetCoolingNet(out DistributionNet net) && !this.DistributionNetsCooling.Contains(net))
            {
                this.DistributionNetsCooling.Add(net);
            }
        }

        /// <summary>
        /// The same out variable is reused for the cooling lookup; one net can end up in both the
        /// heating and the cooling list.
        /// </summary>
        private void AddDistribution(EmissionDevice device)
        {
            if (device.TryGetHeatingNet(out DistributionNet net) && !this.DistributionNetsHeating.Contains(net))
            {
                this.DistributionNetsHeating.Add(net);
            }

            if (device.TryGetCoolingNet(out net) && !this.DistributionNetsCooling.Contains(net))
            {
                this.DistributionNetsCooling.Add(net);
            }
        }

        /// <summary>
        /// Uses the same 1-based numbering as the AHUs, and returns 0 for a net that is not a
        /// heating net.
        /// </summary>
        public int GetHeatingNetNumber(DistributionNet net)
        {
            if ((DomainObject) net == null)
            {
                throw new ArgumentNullException(nameof(net));
            }

            return this.DistributionNetsHeating.IndexOf(net) + 1;
        }

        public int GetCoolingNetNumber(DistributionNet net)
        {
            if ((DomainObject) net == null)
            {
                throw new ArgumentNullException(nameof(net));
            }

            return this.DistributionNetsCooling.IndexOf(net) + 1;
        }

        /// <summary>
        /// Returns a lazy filter, so it reads Ahus each time it is enumerated.
        /// </summary>
        private IEnumerable<Ahu> GetCoupledAhus(DistributionNet net, bool forHeating)
        {
            return forHeating
                ? this.Ahus.Where(x => x.Data.TryGetHeatingNet(out var netx) && netx == net)
                : this.Ahus.Where(x => x.Data.TryGetCoolingNet(out var netx) && netx == net);
        }

        /// <summary>
        /// Sums GetAhuPower over the coupled AHUs; a net with no coupled AHU gives 0.
        /// </summary>
        private PowerInWatt GetAggregatedPowerOfCoupledAhus(DistributionNet net, bool forHeating)
        {
            var coupledAhus = this.GetCoupledAhus(net, forHeating);
            return (PowerInWatt) coupledAhus.Sum(ahu => (double) this.GetAhuPower(ahu, forHeating));
        }

        /// <summary>
        /// Passes the calculated coupled rooms and all coupled rooms separately, leaving the AHU to
        /// decide how the two sets are used.
        /// </summary>
        public PowerInWatt GetAhuPower(Ahu ahu, bool forHeating)
        {
            var coupledRooms = this.GetCalculatedCoupledRooms(ahu);
            var allCoupledRooms = this.GetAllCoupledRooms(ahu);
            return ahu.GetPowerInWatt(forHeating, coupledRooms, allCoupledRooms, this._calculationProcess);
        }

        public IEnumerable<HvacRoomSystem> GetCalculatedCoupledRooms(Ahu ahu)
        {
            return this.RoomSystems.Where(rs => rs.Ahu == ahu);
        }

        private IEnumerable<HvacRoomSystem> GetAllCoupledRooms(Ahu ahu)
        {
            return this._allRoomSystems.Values.Where(rs => rs.Ahu == ahu);
        }

        /// <summary>
        /// Only calculated rooms contribute to the supply flow rate.
        /// </summary>
        public AirFlowRateInMeter3PerHour GetAggregatedSupplyFlowRate(Ahu ahu)
        {
            var calculatedCoupledRooms = this.GetCalculatedCoupledRooms(ahu);
            return AhuExtensions.GetAggregatedSupplyFlowRateOfRooms(calculatedCoupledRooms, this._calculationProcess);
        }

        public AirFlowRateInMeter3PerHour GetAggregatedExhaustFlowRate(Ahu ahu)
        {
            var calculatedCoupledRooms = this.GetCalculatedCoupledRooms(ahu);
            return AhuExtensions.GetAggregatedExhaustFlowRateOfRooms(calculatedCoupledRooms, this._calculationProcess);
        }

        /// <summary>
        /// Heating takes the highest supply temperature and cooling the lowest: heating AHUs at 55
        /// and 45 give 55, and cooling AHUs at 6 and 8 give 6. Returns null when no AHU is coupled
        /// to the net.
        /// </summary>
        private WaterTemperature? GetAggregatedSupplyTemperatureOfCoupledAhus(DistributionNet net, bool forHeating)
        {
            var ahus = this.GetCoupledAhus(net, forHeating)
                .ToArray();
            if (!ahus.Any())
            {
                return null;
            }

            var supplyTemperature = forHeating
                ? ahus.Max(x => x.GetSupplyTemperature(true))
                : ahus.Min(x => x.GetSupplyTemperature(false));
            return supplyTemperature;
        }

        /// <summary>
        /// Forms a power-weighted mean: AHUs at 40° with 10 kW and 30° with 30 kW give (400 + 900)
        /// / 40 = 32.5°. When the total absolute power is 0.1 W or less, the result is null, which
        /// avoids dividing by near zero.
        /// </summary>
        private WaterTemperature? GetAggregatedReturnTemperatureOfCoupledAhus(DistributionNet net, bool forHeating)
        {
            var power = this.GetCoupledAhus(net, forHeating)
                .Sum(ahu =>
                {
                    var calculatedRooms = this.RoomSystems.Where(rs => rs.Ahu == ahu);
                    var allRooms = this._allRoomSystems.Values.Where(rs => rs.Ahu == ahu);
                    return ((double) ahu.GetReturnTemperature(forHeating)) * (double) ahu.GetPowerInWatt(forHeating, calculatedRooms, allRooms, this._calculationProcess);
                });

            var powerAhu = this.GetAggregatedPowerOfCoupledAhus(net, forHeating);
            return (Math.Abs((double) powerAhu) > 0.1d) ? (WaterTemperature?) (WaterTemperature) (power / (double) powerAhu) : null;
        }

        #endregion

        #region Devices

        /// <summary>
        /// Sums, over calculated room systems only, each room's device power on this net.
        /// </summary>
        private PowerInWatt GetAggregatedPowerOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            return (PowerInWatt) this.RoomSystems.Sum(x => (double) x.GetAggregatedPowerOfCoupledDevices(net, forHeating));
        }

        /// <summary>
        /// Rooms that report no temperature are skipped, and the remaining values follow the same
        /// rule as the AHUs: maximum for heating, minimum for cooling.
        /// </summary>
        private WaterTemperature? GetAggregatedSupplyTemperatureOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            var temperatures = this.RoomSystems.Select(x => x.GetAggregatedSupplyTemperatureOfCoupledDevices(net, forHeating))
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToArray();
            if (!temperatures.Any())
            {
                return null;
            }

            var aggregatedTemperature = forHeating
                ? temperatures.Max()
                : temperatures.Min();
            return aggregatedTemperature;
        }

        /// <summary>
        /// A room with no return temperature adds nothing to the numerator, but its device power
        /// still counts in the divisor taken from GetAggregatedPowerOfCoupledDevices.
        /// </summary>
        private WaterTemperature? GetAggregatedReturnTemperatureOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            var power = this.RoomSystems.Select(x => new
            {
                ReturnTemperature = x.GetAggregatedReturnTemperatureOfCoupledDevices(net, forHeating),
                Power = x.GetAggregatedPowerOfCoupledDevices(net, forHeating)
            })
                .Where(x => x.ReturnTemperature.HasValue)
                .Sum(x => (double) x.ReturnTemperature.Value * (double) x.Power);
            var powerAgg = this.GetAggregatedPowerOfCoupledDevices(net, forHeating);
            return (Math.Abs((double) powerAgg) > 0.1d) ? (WaterTemperature?) (WaterTemperature) (power / (double) powerAgg) : null;
        }

        #endregion

        #region Distribution nets

        /// <summary>
        /// A net's power is the AHU share plus the device share.
        /// </summary>
        public PowerInWatt GetAggregatedPower(DistributionNet net, bool forHeating)
        {
            return (PowerInWatt) ((double) this.GetAggregatedPowerOfCoupledAhus(net, forHeating) + (double) this.GetAggregatedPowerOfCoupledDevices(net, forHeating));
        }

        /// <summary>
        /// Merges the AHU and device results with the same rule, and returns null only when neither
        /// part has a value.
        /// </summary>
        public WaterTemperature? GetAggregatedSupplyTemperature(DistributionNet net, bool forHeating)
        {
            var temperatures = new[]
                {
                    this.GetAggregatedSupplyTemperatureOfCoupledAhus(net, forHeating),
                    this.GetAggregatedSupplyTemperatureOfCoupledDevices(net, forHeating)
                }.Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToArray();
            if (!temperatures.Any())
            {
                return null;
            }

            var aggregatedTemperature = forHeating
                ? temperatures.Max()
                : temperatures.Min();
            return aggregatedTemperature;
        }

        /// <summary>
        /// Each part's weighted mean times its power gives back its weighted sum, so the result is
        /// a mean over both parts: AHUs at 32.5° with 40 kW and devices at 50° with 10 kW give
        /// (1300 + 500) / 50 = 36°.
        /// </summary>
        public WaterTemperature? GetAggregatedReturnTemperature(DistributionNet net, bool forHeating)
        {
            var power = new[]
                {
                    new
                    {
                        ReturnTemperature = this.GetAggregatedReturnTemperatureOfCoupledAhus(net, forHeating),
                        Power = this.GetAggregatedPowerOfCoupledAhus(net, forHeating)
                    },
                    new
                    {
                        ReturnTemperature = this.GetAggregatedReturnTemperatureOfCoupledDevices(net, forHeating),
                        Power = this.GetAggregatedPowerOfCoupledDevices(net, forHeating)
                    }
                }.Where(x => x.ReturnTemperature.HasValue)
                .Sum(x => (double) x.ReturnTemperature.Value * (double) x.Power);
            // The divisor is the full net power, and the 0.1 W threshold applies as in the partial
            // results.
            var powerAgg = this.GetAggregatedPower(net, forHeating);
            return (Math.Abs((double) powerAgg) > 0.1d) ? (WaterTemperature?) (WaterTemperature) (power / (double) powerAgg) : null;
        }

        #endregion

        #region Generation

        /// <summary>
        /// Several nets fed by the same generation system produce a single entry.
        /// </summary>
        private void AddGenerationHeating(DistributionNet net)
        {
            var generation = net.Data.Generation;
            if (!this.GenerationSystemsHeating.Contains(generation))
            {
                this.GenerationSystemsHeating.Add(generation);
            }
        }

        private void AddGenerationCooling(DistributionNet net)
        {
            var generation = net.Data.Generation;
            if (!this.GenerationSystemsCooling.Contains(generation))
            {
                this.GenerationSystemsCooling.Add(generation);
            }
        }

        /// <summary>
        /// Returns the 1-based position among heating generation systems, or 0 when the system is
        /// not listed.
        /// </summary>
        public int GetHeatingGenerationNumber(Generation generation)
        {
            if ((DomainObject) generation == null)
            {
                throw new ArgumentNullException(nameof(generation));
            }

            return this.GenerationSystemsHeating.IndexOf(generation) + 1;
        }

        public int GetCoolingGenerationNumber(Generation generation)
        {
            if ((DomainObject) generation == null)
            {
                throw new ArgumentNullException(nameof(generation));
            }

            return this.GenerationSystemsCooling.IndexOf(generation) + 1;
        }

        /// <summary>
        /// Picks the nets of one kind whose data refers to this generation system.
        /// </summary>
        private IEnumerable<DistributionNet> GetCoupledNets(Generation generation, bool forHeating)
        {
            return (forHeating ? this.DistributionNetsHeating : this.DistributionNetsCooling)
                .Where(x => x.Data.Generation == generation);
        }

        /// <summary>
        /// Sums the aggregated power of the coupled nets and scales it: nets of 20 kW and 10 kW
        /// give 30 kW × 3 = 90 kW.
        /// </summary>
        public PowerInWatt GetAggregatedPower(Generation generationSystem, bool forHeating)
        {
            const double alpha = 3.0d; // Always assume 3

            var coupledNets = this.GetCoupledNets(generationSystem, forHeating);
            return (PowerInWatt) (coupledNets.Sum(x => (double) this.GetAggregatedPower(x, forHeating)) * alpha);
        }

        #endregion

        #region Generators

        /// <summary>
        /// Static, because it reads only the generation's own generators; only generators flagged
        /// as room heating devices count.
        /// </summary>
        public static IEnumerable<Generator> GetHeatingGenerators(Generation generation)
        {
            if ((DomainObject) generation == null)
            {
                throw new ArgumentNullException(nameof(generation));
            }

            return generation.Data.Generators.Where(x => x.IsRoomHeatingDevice);
        }

        public static IEnumerable<Generator> GetCoolingGenerators(Generation generation)
        {
            if ((DomainObject) generation == null)
            {
                throw new ArgumentNullException(nameof(generation));
            }

            return generation.Data.Generators.Where(x => x.IsCoolingDevice);
        }

        /// <summary>
        /// Adds the heating generators of all listed heating generation systems to the devices in
        /// calculated rooms that generate heat locally. For example, two systems with 2 and 1 such
        /// generators plus 3 local devices give 6.
        /// </summary>
        public int GetHeatingGeneratorsCount()
        {
            return
                this.GenerationSystemsHeating
                    .SelectMany(GetHeatingGenerators)
                    .Count()
                + this.RoomSystems
                    .SelectMany(x => x.Devices)
                    .Count(x => x.HasLocalHeatGeneration);
        }

        /// <summary>
        /// Same count for cooling, using cooling generators and devices with local cold generation.
        /// </summary>
        public int GetCoolingGeneratorsCount()
        {
            return
                this.GenerationSystemsCooling
                    .SelectMany(GetCoolingGenerators)
                    .Count()
                + this.RoomSystems
                    .SelectMany(x => x.Devices)
                    .Count(x => x.HasLocalColdGeneration);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Meant for after Init, since an uninitialized topology has no rooms and fails the first
        /// check. It stops at the first failing check, in order: rooms, AHUs, heating nets, cooling
        /// nets, and then every room system, including those that are not calculated.
        /// </summary>
        public void Validate()
        {
            if (!this.RoomSystems.Any())
            {
                throw new InvalidOperationException("There are no calculated rooms");
            }

            if (!this.Ahus.Any())
            {
                throw new InvalidOperationException("There is no air handling");
            }

            // Reports only the first heating net whose generation configuration check fails,
            // passing that net both as message argument and as the object the diagnostic refers
            // to.
            var faultyHeatingNet = this.DistributionNetsHeating.FirstOrDefault(x => !x.Data.CheckGenerationConfiguration());
            if ((DomainObject) faultyHeatingNet != null)
            {
                throw new DiagnosticException(BuildingSimulationErrorKeys.ThereIsAnInvalidConfigurationOfEnergyGenerationGenerationDistributionSimulationHasToBeAborted, new object[] { faultyHeatingNet }, faultyHeatingNet);
            }

            // Applies the same check and the same error key to the cooling nets, so a message
            // alone does not show which kind of net failed.
            var faultyCoolingNet = this.DistributionNetsCooling.FirstOrDefault(x => !x.Data.CheckGenerationConfiguration());
            if ((DomainObject) faultyCoolingNet != null)
            {
                throw new DiagnosticException(BuildingSimulationErrorKeys.ThereIsAnInvalidConfigurationOfEnergyGenerationGenerationDistributionSimulationHasToBeAborted, new object[] { faultyCoolingNet }, faultyCoolingNet);
            }

            foreach (var roomSystem in this._allRoomSystems.Values)
            {
                roomSystem.Validate();
            }
        }

        #endregion
    }
}
