/*
 * Turns the results of one building simulation (the central system, every room, every AHU and
 * every distribution net) into overall minimum and maximum values, one pair for each quantity and
 * result group. The constructor only stores the four sources. Nothing is computed until a property
 * is read, and every read works again from those sources. Each Has flag tells whether a group
 * holds at least one hourly result. Each min/max property checks the flags it depends on and
 * returns null if any is false. Otherwise it takes the extreme per room, AHU or net, then across
 * several related quantities of the same kind.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

#pragma warning disable S3459 // Unassigned members should be removed

#pragma warning disable S1104 // Fields should not have public accessibility

#pragma warning disable S2302 // "nameof" should be used
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [SuppressMessage("ReSharper", "PossibleInvalidOperationException", Justification = "Nullable value always has a value, since it is calculated when null.")]
    public class AggregatedResults
    {
        /// <summary>
        /// May be null. A null or empty hourly series makes HasCentralSystemResults false, so no
        /// property reads its extremes.
        /// </summary>
        private readonly DetailedCentralSystemResults _centralSystemResults;
        /// <summary>
        /// These three collections may be null and are enumerated again on every property read, so
        /// a lazy query passed in here is re-run each time.
        /// </summary>
        private readonly IEnumerable<DetailedRoomResults> _allRoomResults;
        private readonly IEnumerable<DetailedAhuResults> _allAhuResults;
        private readonly IEnumerable<DetailedDistributionNetResults> _allDistributionNetResults;

        /// <summary>
        /// Stores the arguments without validating them; null arguments are allowed because every
        /// Has flag checks for null before it enumerates anything.
        /// </summary>
        public AggregatedResults(
            DetailedCentralSystemResults centralSystemResults,
            IEnumerable<DetailedRoomResults> allRoomResults,
            IEnumerable<DetailedAhuResults> allAhuResults,
            IEnumerable<DetailedDistributionNetResults> allDistributionNetResults)
        {
            _centralSystemResults = centralSystemResults;
            _allRoomResults = allRoomResults;
            _allAhuResults = allAhuResults;
            _allDistributionNetResults = allDistributionNetResults;
        }

        /// <summary>
        /// Needs both a non-null object and a non-empty HourlyResults; an object with zero hours
        /// counts as no results.
        /// </summary>
        public bool HasCentralSystemResults => _centralSystemResults != null && _centralSystemResults.HourlyResults.Any();

        /// <summary>
        /// The null-conditional yields a nullable bool for a null collection, and "== true" turns
        /// that into false. SelectMany flattens all hourly series, so rooms that exist but each
        /// have zero hours also give false.
        /// </summary>
        public bool HasRoomResults => _allRoomResults?.SelectMany(x => x.HourlyResults).Any() == true;

        /// <summary>
        /// Same rule as for rooms: true only if at least one AHU has at least one hourly result.
        /// </summary>
        public bool HasAhuResults => _allAhuResults?.SelectMany(x => x.HourlyResults).Any() == true;

        /// <summary>
        /// Same rule again, over the hourly series of all distribution nets.
        /// </summary>
        public bool HasDistributionNetResults => _allDistributionNetResults?.SelectMany(x => x.HourlyResults).Any() == true;

        public AirTemperature? MinimumTemperatureCentralSystemResults
        {
            get
            {
                // Only the central system is checked, because the value comes straight from its
                // own outside-air minimum.
                if (!HasCentralSystemResults)
                {
                    return null;
                }

                return _centralSystemResults.MinimumOutsideAirTemperature;
            }
        }

        public AirTemperature? MaximumTemperatureCentralSystemResults
        {
            get
            {
                // The maximum counterpart checks the same single flag.
                if (!HasCentralSystemResults)
                {
                    return null;
                }

                return _centralSystemResults.MaximumOutsideAirTemperature;
            }
        }

        public AirTemperature? MinimumTemperatureRoomResults
        {
            get
            {
                // AHU results are required as well, because the range includes the AHU supply-air
                // minimum. The flags also keep every Min call below from running on an empty list:
                // HasRoomResults true means at least one room exists. Example: outside -12, indoor
                // 18, comfort 19, supply air 16, floor 20 gives -12.
                if (!HasCentralSystemResults || !HasRoomResults || !HasAhuResults)
                {
                    return null;
                }

                // The outside-air minimum is part of the array, so the room range always stretches
                // down to the outdoor minimum and covers it as well as the indoor readings.
                return (new[]
                {
                    _centralSystemResults.MinimumOutsideAirTemperature,
                    _allRoomResults.Min(x => x.MinimumIndoorAirTemperature),
                    _allRoomResults.Min(x => x.MinimumComfortTemperature),
                    _allAhuResults.Min(x => x.MinimumSupplyAirTemperature),
                    _allRoomResults.Min(x => x.MinimumFloorTemperature),
                }).Min();
            }
        }

        public AirTemperature? MaximumTemperatureRoomResults
        {
            get
            {
                // Mirrors the minimum: it needs the same three groups, and outside air is part of
                // the comparison.
                if (!HasCentralSystemResults || !HasRoomResults || !HasAhuResults)
                {
                    return null;
                }

                return (new[]
                {
                    _centralSystemResults.MaximumOutsideAirTemperature,
                    _allRoomResults.Max(x => x.MaximumIndoorAirTemperature),
                    _allRoomResults.Max(x => x.MaximumComfortTemperature),
                    _allAhuResults.Max(x => x.MaximumSupplyAirTemperature),
                    _allRoomResults.Max(x => x.MaximumFloorTemperature),
                }).Max();
            }
        }

        public AirTemperature? MinimumTemperatureAhuResults
        {
            get
            {
                // Rooms are not needed here. Only the central system (for outside air) and at
                // least one AHU must have results.
                if (!HasCentralSystemResults || !HasAhuResults)
                {
                    return null;
                }

                // Combines measured supply air, the supply-air curve value and return air across
                // all AHUs with the outdoor minimum. Example: -8, 14, 15, 20 gives -8.
                return (new[]
                {
                    _centralSystemResults.MinimumOutsideAirTemperature,
                    _allAhuResults.Min(x => x.MinimumSupplyAirTemperature),
                    _allAhuResults.Min(x => x.MinimumSupplyAirTemperatureCurve),
                    _allAhuResults.Min(x => x.MinimumReturnAirTemperature),
                }).Min();
            }
        }

        public AirTemperature? MaximumTemperatureAhuResults
        {
            get
            {
                if (!HasCentralSystemResults || !HasAhuResults)
                {
                    return null;
                }

                // The same four sources as the minimum, each taken at its maximum.
                return (new[]
                {
                    _centralSystemResults.MaximumOutsideAirTemperature,
                    _allAhuResults.Max(x => x.MaximumSupplyAirTemperature),
                    _allAhuResults.Max(x => x.MaximumSupplyAirTemperatureCurve),
                    _allAhuResults.Max(x => x.MaximumReturnAirTemperature),
                }).Max();
            }
        }

        public double? MinimumTemperatureDistributionNetResults
        {
            get
            {
                // Needs the central system for outside air and at least one net with hourly
                // results.
                if (!HasCentralSystemResults || !HasDistributionNetResults)
                {
                    return null;
                }

                // Every entry is converted to a plain double, so this property returns double?
                // rather than a quantity type. The outside value is unwrapped with .Value first;
                // the central check above is what lets that read proceed.
                return new double[]
                {
                    (double)_centralSystemResults.MinimumOutsideAirTemperature.Value,
                    (double)_allDistributionNetResults.Min(x => x.MinimumSupplyWaterTemperature),
                    (double)_allDistributionNetResults.Min(x => x.MinimumSupplyWaterTemperatureCurve),
                    (double)_allDistributionNetResults.Min(x => x.MinimumReturnWaterTemperature),
                }.Min();
            }
        }

        public double? MaximumTemperatureDistributionResults
        {
            get
            {
                // Same preconditions as the minimum counterpart.
                if (!HasCentralSystemResults || !HasDistributionNetResults)
                {
                    return null;
                }

                // Takes the highest of outside air, net supply water, the supply-water curve and
                // return water, all as doubles.
                return new double[]
                {
                    (double)_centralSystemResults.MaximumOutsideAirTemperature.Value,
                    (double)_allDistributionNetResults.Max(x => x.MaximumSupplyWaterTemperature),
                    (double)_allDistributionNetResults.Max(x => x.MaximumSupplyWaterTemperatureCurve),
                    (double)_allDistributionNetResults.Max(x => x.MaximumReturnWaterTemperature),
                }.Max();
            }
        }

        public EnergyInWattHour? MinimumEnergyCentralSystemResults
        {
            get
            {
                // Depends only on the central system; room and AHU energies are reported by their
                // own properties.
                if (!HasCentralSystemResults)
                {
                    return null;
                }

                // Compares the seven central energy quantities (central, local and total cold
                // supply, the same three for heat, and solar generation) as one set. The result is
                // the single lowest figure among them, not a per-quantity minimum.
                return (new[]
                {
                    _centralSystemResults.MinimumColdSupplyCentral,
                    _centralSystemResults.MinimumColdSupplyLocal,
                    _centralSystemResults.MinimumColdSupplyTotal,
                    _centralSystemResults.MinimumHeatSupplyCentral,
                    _centralSystemResults.MinimumHeatSupplyLocal,
                    _centralSystemResults.MinimumHeatSupplyTotal,
                    _centralSystemResults.MinimumSolarEnergyGenerated,
                }
                ).Min();
            }
        }

        public EnergyInWattHour? MaximumEnergyCentralSystemResults
        {
            get
            {
                // Mirrors the minimum: the highest of the same seven central quantities.
                if (!HasCentralSystemResults)
                {
                    return null;
                }

                return (new[]
                {
                    _centralSystemResults.MaximumColdSupplyCentral,
                    _centralSystemResults.MaximumColdSupplyLocal,
                    _centralSystemResults.MaximumColdSupplyTotal,
                    _centralSystemResults.MaximumHeatSupplyCentral,
                    _centralSystemResults.MaximumHeatSupplyLocal,
                    _centralSystemResults.MaximumHeatSupplyTotal,
                    _centralSystemResults.MaximumSolarEnergyGenerated,
                })
                .Max();
            }
        }

        public EnergyInWattHour? MinimumEnergyRoomResults
        {
            get
            {
                // Only room results are needed. Example: if the lowest value over all rooms is 0
                // for one quantity and 120 for another, the result is 0.
                if (!HasRoomResults)
                {
                    return null;
                }

                // Room energy fields are read through ?.Value into doubles, so a room that lacks a
                // quantity contributes null. Min over double? skips nulls, and it returns null for
                // a quantity only when every room lacks it. The two PCM fields are passed as they
                // are, without ?.Value.
                var minimalValue = (new double?[]
                {
                    _allRoomResults.Min(x => x.MinimumLocalDevicesColdSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumLocalDevice1ColdSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumLocalDevice2ColdSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumLocalDevicesHeatSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumLocalDevice1HeatSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumLocalDevice2HeatSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumSolarGain?.Value),
                    _allRoomResults.Min(x => x.MinimumInternalHeatGain?.Value),
                    _allRoomResults.Min(x => x.MinimumInternalHeatGainPersons?.Value),
                    _allRoomResults.Min(x => x.MinimumInternalHeatGainDevices?.Value),
                    _allRoomResults.Min(x => x.MinimumInternalHeatGainLighting?.Value),
                    _allRoomResults.Min(x => x.MinimumSupplyAirHeatSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumSupplyAirColdSupply?.Value),
                    _allRoomResults.Min(x => x.MinimumHeatEmissionByPcm),
                    _allRoomResults.Min(x => x.MinimumHeatAbsorptionByPcm),
                }
                ).Min();

                // If all fifteen per-quantity minima are null, the result is null rather than a
                // zero energy.
                if (!minimalValue.HasValue)
                {
                    return null;
                }

                // Wraps the plain double back into the energy quantity type, so callers get the
                // same type as the other energy properties.
                return (EnergyInWattHour)minimalValue.Value;
            }
        }

        public EnergyInWattHour? MaximumEnergyRoomResults
        {
            get
            {
                // Same preconditions and null handling as the minimum counterpart.
                if (!HasRoomResults)
                {
                    return null;
                }

                // Fifteen per-quantity maxima across all rooms. Nulls from rooms without a value
                // are skipped by the double? Max.
                var maximumValue = (new double?[]
                {
                    _allRoomResults.Max(x => x.MaximumLocalDevicesColdSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumLocalDevice1ColdSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumLocalDevice2ColdSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumLocalDevicesHeatSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumLocalDevice1HeatSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumLocalDevice2HeatSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumSolarGain?.Value),
                    _allRoomResults.Max(x => x.MaximumInternalHeatGain?.Value),
                    _allRoomResults.Max(x => x.MaximumInternalHeatGainPersons?.Value),
                    _allRoomResults.Max(x => x.MaximumInternalHeatGainDevices?.Value),
                    _allRoomResults.Max(x => x.MaximumInternalHeatGainLighting?.Value),
                    _allRoomResults.Max(x => x.MaximumSupplyAirHeatSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumSupplyAirColdSupply?.Value),
                    _allRoomResults.Max(x => x.MaximumHeatEmissionByPcm),
                    _allRoomResults.Max(x => x.MaximumHeatAbsorptionByPcm),
                }
                ).Max();

                // Only the case in which every quantity is missing in every room leads here.
                if (!maximumValue.HasValue)
                {
                    return null;
                }

                return (EnergyInWattHour)maximumValue.Value;
            }
        }

        public EnergyInWattHour? MinimumEnergyAhuResults
        {
            get
            {
                // Only AHU results are needed. The flag guarantees that at least one AHU exists,
                // so none of the twelve Min calls runs on an empty list.
                if (!HasAhuResults)
                {
                    return null;
                }

                // Mixes heat supply, cold supply (sensible and latent parts) and fan energy into
                // one comparison. The result is the lowest of all twelve across all AHUs.
                return (new[]
                {
                    _allAhuResults.Min(x => x.MinimumHeatSupply),
                    _allAhuResults.Min(x => x.MinimumHeatingCoilHeatSupply),
                    _allAhuResults.Min(x => x.MinimumHumidifierHeatSupply),
                    _allAhuResults.Min(x => x.MinimumDehumidifierHeatSupply),
                    _allAhuResults.Min(x => x.MinimumColdSupply),
                    _allAhuResults.Min(x => x.MinimumCoolingCoilColdSupplySensible),
                    _allAhuResults.Min(x => x.MinimumCoolingCoilColdSupplyLatent),
                    _allAhuResults.Min(x => x.MinimumDehumidifierColdSupplySensible),
                    _allAhuResults.Min(x => x.MinimumDehumidifierColdSupplyLatent),
                    _allAhuResults.Min(x => x.MinimumFanEnergy),
                    _allAhuResults.Min(x => x.MinimumFanEnergySupply),
                    _allAhuResults.Min(x => x.MinimumFanEnergyDrain),
                })
                .Min();
            }
        }

        public EnergyInWattHour? MaximumEnergyAhuResults
        {
            get
            {
                // Mirrors the minimum with the same twelve AHU quantities.
                if (!HasAhuResults)
                {
                    return null;
                }

                // The highest of all twelve quantities across all AHUs, for example the largest
                // fan or coil figure.
                return (
                    new[]
                    {
                        _allAhuResults.Max(x => x.MaximumHeatSupply),
                        _allAhuResults.Max(x => x.MaximumHeatingCoilHeatSupply),
                        _allAhuResults.Max(x => x.MaximumHumidifierHeatSupply),
                        _allAhuResults.Max(x => x.MaximumDehumidifierHeatSupply),
                        _allAhuResults.Max(x => x.MaximumColdSupply),
                        _allAhuResults.Max(x => x.MaximumCoolingCoilColdSupplySensible),
                        _allAhuResults.Max(x => x.MaximumCoolingCoilColdSupplyLatent),
                        _allAhuResults.Max(x => x.MaximumDehumidifierColdSupplySensible),
                        _allAhuResults.Max(x => x.MaximumDehumidifierColdSupplyLatent),
                        _allAhuResults.Max(x => x.MaximumFanEnergy),
                        _allAhuResults.Max(x => x.MaximumFanEnergySupply),
                        _allAhuResults.Max(x => x.MaximumFanEnergyDrain),
                    }
                 ).Max();
            }
        }

        public Concentration? MinimumConcentrationRoomResults
        {
            get
            {
                // A single quantity, so no combining array is needed, only the lowest CO2 value of
                // any room.
                if (!HasRoomResults)
                {
                    return null;
                }

                // Min runs over the per-room minima, so the result is the lowest CO2 reading in
                // any room.
                return _allRoomResults.Min(x => x.MinimumCo2Concentration);
            }
        }

        public Concentration? MaximumConcentrationRoomResults
        {
            get
            {
                if (!HasRoomResults)
                {
                    return null;
                }

                // The highest CO2 reading in any room.
                return _allRoomResults.Max(x => x.MaximumCo2Concentration);
            }
        }

        public AirFlowRateInMeter3PerHour? MinimumFlowRateRoomResults
        {
            get
            {
                // Only room results are needed.
                if (!HasRoomResults)
                {
                    return null;
                }

                // Mechanical supply, mechanical exhaust and natural ventilation flows share one
                // range. Example: 0, 50 and 30 gives 0.
                return (new[]
                {
                    _allRoomResults.Min(x => x.MinimumMechanicalSupplyVentilation),
                    _allRoomResults.Min(x => x.MinimumMechanicalExhaustVentilation),
                    _allRoomResults.Min(x => x.MinimumNaturalVentilationSupplyFlowRate),
                }).Min();
            }
        }

        public AirFlowRateInMeter3PerHour? MaximumFlowRateRoomResults
        {
            get
            {
                if (!HasRoomResults)
                {
                    return null;
                }

                // The highest of the three room flow quantities across all rooms.
                return (new[]
                {
                    _allRoomResults.Max(x => x.MaximumMechanicalSupplyVentilation),
                    _allRoomResults.Max(x => x.MaximumMechanicalExhaustVentilation),
                    _allRoomResults.Max(x => x.MaximumNaturalVentilationSupplyFlowRate),
                }).Max();
            }
        }

        public AirFlowRateInMeter3PerHour? MinimumFlowRateAhuResults
        {
            get
            {
                // Only AHU results are needed.
                if (!HasAhuResults)
                {
                    return null;
                }

                // The lowest of supply and exhaust flow across all AHUs.
                return (new[]
                {
                    _allAhuResults.Min(x => x.MinimumMechanicalSupplyVentilation),
                    _allAhuResults.Min(x => x.MinimumMechanicalExhaustVentilation),
                }).Min();
            }
        }

        public AirFlowRateInMeter3PerHour? MaximumFlowRateAhuResults
        {
            get
            {
                if (!HasAhuResults)
                {
                    return null;
                }

                // The highest of supply and exhaust flow across all AHUs.
                return (new[]
                {
                    _allAhuResults.Max(x => x.MaximumMechanicalSupplyVentilation),
                    _allAhuResults.Max(x => x.MaximumMechanicalExhaustVentilation),
                }).Max();
            }
        }

        public Humidity? MinimumHumidityAhuResults
        {
            get
            {
                // Only AHU results are needed.
                if (!HasAhuResults)
                {
                    return null;
                }

                // Absolute humidity before and after the AHU share one range, so both can be shown
                // on the same scale.
                return (new[]
                {
                    _allAhuResults.Min(x => x.MinimumAbsoluteHumidityBeforeAhu),
                    _allAhuResults.Min(x => x.MinimumAbsoluteHumidityAfterAhu),
                }).Min();
            }
        }

        public Humidity? MaximumHumidityAhuResults
        {
            get
            {
                if (!HasAhuResults)
                {
                    return null;
                }

                // The highest humidity on either side of any AHU.
                return (new[]
                {
                    _allAhuResults.Max(x => x.MaximumAbsoluteHumidityBeforeAhu),
                    _allAhuResults.Max(x => x.MaximumAbsoluteHumidityAfterAhu),
                }).Max();
            }
        }

        public PmvIndex? MinimumPmvRoomResults
        {
            get
            {
                // Only room results are needed, and PMV comes from rooms alone.
                if (!HasRoomResults)
                {
                    return null;
                }

                // The lowest PMV of any room, found by taking each room's own minimum and then the
                // smallest of those.
                return _allRoomResults.Min(x => x.MinimumPmv);
            }
        }

        public PmvIndex? MaximumPmvRoomResults
        {
            get
            {
                if (!HasRoomResults)
                {
                    return null;
                }

                // The highest PMV of any room.
                return _allRoomResults.Max(x => x.MaximumPmv);
            }
        }
    }
}
