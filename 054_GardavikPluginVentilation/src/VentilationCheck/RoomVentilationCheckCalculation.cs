/*
 * Checks whether a room's supplied and exhausted air meet required minimums and stores the outcome
 * as a RoomVentilationCheck result on the room. CheckVentilation reads the room's organization and
 * ventilation aspect data, totals the natural and mechanical flow rates, and compares them against
 * minimums from TryGetMinimumSupplyFlowRate and TryGetMinimumExhaustFlowRate. Each minimum is the
 * largest of several candidates taken from CSV-backed requirement matrices keyed by room type and
 * usage function. Each matrix is loaded once per instance, on first use. In habitable-space mode,
 * non-habitable room types are rejected, and two of the supply tables are read from different
 * files.
 */
using System;
using System.Diagnostics;
using System.Linq;

using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.Properties;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    internal class RoomVentilationCheckCalculation
    {
        #region Private fields

        /// <summary>
        /// Optional; when null, errors are not shown to the user.
        /// </summary>
        private readonly ModuleTraceSource _logger;
        /// <summary>
        /// Optional; when null, errors are not reported to the process.
        /// </summary>
        private readonly CalculationProcessBase _process;
        /// <summary>
        /// Set once in the constructor; selects the habitable-space tables and makes
        /// ValidateRoomType reject other room types.
        /// </summary>
        private readonly bool _forHabitableSpace;

        /// <summary>
        /// Requirement matrices stay null until their getter first needs them; the getter then
        /// builds the matrix and calls Init before any lookup.
        /// </summary>
        private RequirementsMatrix _areaRequirements;
        private RequirementsMatrix _personDensityRequirements;
        private RequirementsMatrix _supplyPerAreaRequirements;
        private RequirementsMatrix _supplyPerPersonRequirements;
        private RequirementsMatrix _minimumSupplyRequirements;
        private RequirementsMatrix _exhaustRequirements;
        private RequirementsMatrix _exhaustPerAreaRequirements;

        #endregion Private fields

        /// <summary>
        /// Builds a general (non-habitable-space) check.
        /// </summary>
        public RoomVentilationCheckCalculation(ModuleTraceSource logger, CalculationProcessBase process)
            : this(false, logger, process)
        {
        }

        public RoomVentilationCheckCalculation(bool forHabitableSpace, ModuleTraceSource logger, CalculationProcessBase process)
        {
            _forHabitableSpace = forHabitableSpace;
            _logger = logger;
            _process = process;
        }

        #region Continuous Mechanical Ventilation

        /// <summary>
        /// Writes a result only when both aspect records, all four flow-rate values and both
        /// minimums are available; any gap falls through to a single "room data not found" error
        /// and leaves no result. An ArgumentOutOfRangeException from ValidateRoomType is not caught
        /// here.
        /// </summary>
        public virtual void CheckVentilation(RoomBase room, CalculationProcessBase calculationProcess)
        {
            if (room == null) throw new ArgumentNullException(nameof(room));

            if (room.TryGetAspectData<RoomOrganizationDataBase>(calculationProcess, out var organizationData) &&
                room.TryGetAspectData<RoomVentilationDataBase>(calculationProcess, out var ventilationData))
            {
                if (ventilationData.SupplyFlowRateNaturalHeatLoss.HasValue)
                {
                    if (ventilationData.SupplyFlowRateMechanicalHeatLoss.HasValue)
                    {
                        if (ventilationData.ExhaustFlowRateNaturalHeatLoss.HasValue)
                        {
                            if (ventilationData.ExhaustFlowRateMechanicalHeatLoss.HasValue && TryGetMinimumSupplyFlowRate(room, calculationProcess, out var minimumSupplyFlowRate) &&
                                TryGetMinimumExhaustFlowRate(room, calculationProcess, out var minimumExhaustFlowRate))
                            {
                                var roomType = organizationData.RoomType;
                                var usageFunction = organizationData.UsageFunction;
                                var supplyFlowRate = ventilationData.SupplyFlowRateNaturalHeatLoss.Value + ventilationData.SupplyFlowRateMechanicalHeatLoss.Value;
                                var exhaustFlowRate = ventilationData.ExhaustFlowRateNaturalHeatLoss.Value + ventilationData.ExhaustFlowRateMechanicalHeatLoss.Value;

                                // A negative total is moved to the other side so that neither
                                // reported flow is below zero, e.g. supply -20 and exhaust 50
                                // become supply 0 and exhaust 70.
                                if (supplyFlowRate < 0)
                                {
                                    exhaustFlowRate -= supplyFlowRate;
                                    supplyFlowRate = 0;
                                }

                                // Runs after the supply correction, so if both were negative
                                // (supply -10, exhaust -5) the exhaust becomes 5 and this branch
                                // is skipped.
                                if (exhaustFlowRate < 0)
                                {
                                    supplyFlowRate -= exhaustFlowRate;
                                    exhaustFlowRate = 0;
                                }

                                // Both sides must reach their minimum; a shortfall on either makes
                                // the room non-compliant.
                                var isCompliant = supplyFlowRate >= minimumSupplyFlowRate && exhaustFlowRate >= minimumExhaustFlowRate;
                                var roomVentilationCheck = new RoomVentilationCheck
                                {
                                    UsageFunction = usageFunction,
                                    RoomType = roomType,
                                    SupplyFlowRateRequirement = minimumSupplyFlowRate,
                                    SupplyFlowRate = supplyFlowRate,
                                    ExhaustFlowRateRequirement = minimumExhaustFlowRate,
                                    ExhaustFlowRate = exhaustFlowRate,
                                    IsCompliant = isCompliant
                                };

                                room.SetResultData(roomVentilationCheck, calculationProcess);

                                return;
                            }
                        }
                    }
                }
            }

            ReportError(KnownErrors.Error_RoomDataNotFoundFormat, room);
        }

        /// <summary>
        /// Returns false, with a minimum of 0, unless both ventilation and organization data are
        /// found. The person count comes from the ventilation data, and the area comes from the
        /// room's usage area.
        /// </summary>
        public virtual bool TryGetMinimumSupplyFlowRate(RoomBase room, CalculationProcessBase calculationProcess, out double minimumSupplyFlowRate)
        {
            if (room == null) throw new ArgumentNullException(nameof(room));

            // Declared up front because the second lookup is skipped when the first fails, and the
            // return statement still needs a definite value.
            RoomOrganizationDataBase organizationData = null;

            minimumSupplyFlowRate = 0;

            if (room.TryGetAspectData<RoomVentilationDataBase>(calculationProcess, out var ventilationData) &&
                room.TryGetAspectData(calculationProcess, out organizationData))
            {
                var roomType = organizationData.RoomType;
                var usage = organizationData.UsageFunction;
                var area = (double)room.GetUsageArea(calculationProcess);
                var numberOfPersons = ventilationData.NumberOfPersons;

                minimumSupplyFlowRate = GetMinimumSupplyFlowRate(area, numberOfPersons, roomType, usage);
            }

            return ventilationData != null && organizationData != null;
        }

        /// <summary>
        /// Rooms smaller than the area threshold for their type and usage need no supply at all
        /// (result 0). Otherwise the result is the largest of four candidates. For example, with a
        /// fixed 10, a per-area rate of 1.2 × 20 = 24, a per-person rate of 7 × 2 = 14 and a
        /// density of 0.1 × 20 = 2 persons → 14, the result is 24.
        /// </summary>
        private double GetMinimumSupplyFlowRate(double area, double numberOfPersons, RoomType roomType, UsageFunction usageFunction)
        {
            ValidateRoomType(roomType);

            var minimumArea = GetMinimumAreaForSupplyCheck(roomType, usageFunction);
            var requireSupplyCheck = (area >= minimumArea);

            var result = 0.0;

            if (requireSupplyCheck)
            {
                result = new[]
                {
                    GetMinimumSupply(roomType, usageFunction),
                    GetMinimumSupplyBasedOnArea(roomType, usageFunction, area),
                    GetMinimumSupplyBasedOnPersons(roomType, usageFunction, numberOfPersons),
                    GetMinimumSupplyBasedOnPersonDensity(roomType, usageFunction, area)
                }.Max();
            }

            return result;
        }

        /// <summary>
        /// Only active in habitable-space mode, where any type other than the two habitable room
        /// types throws. The exception propagates out of the public Try methods.
        /// </summary>
        private void ValidateRoomType(RoomType roomType)
        {
            if (_forHabitableSpace && !IsHabitableRoom(roomType))
            {
                throw new ArgumentOutOfRangeException(nameof(roomType));
            }
        }

        private static bool IsHabitableRoom(RoomType roomType)
        {
            return roomType == RoomType.HabitableRoom || roomType == RoomType.HabitableRoomWithCookingFacility;
        }

        /// <summary>
        /// Needs only organization data, unlike the supply lookup. Returns false with a minimum of
        /// 0 when that data is missing.
        /// </summary>
        internal virtual bool TryGetMinimumExhaustFlowRate(RoomBase room, CalculationProcessBase calculationProcess, out double minimumExhaustFlowRate)
        {
            if (room == null) throw new ArgumentNullException(nameof(room));

            minimumExhaustFlowRate = 0;

            if (room.TryGetAspectData<RoomOrganizationDataBase>(calculationProcess, out var organizationData))
            {
                var roomType = organizationData.RoomType;
                var usageFunction = organizationData.UsageFunction;
                var area = (double)room.GetUsageArea(calculationProcess);

                minimumExhaustFlowRate = GetMinimumExhaustFlowRate(area, roomType, usageFunction);
            }

            return organizationData != null;
        }

        /// <summary>
        /// The result is the larger of a fixed exhaust requirement and a per-area rate times the
        /// area, e.g. max(15, 0.5 × 40 = 20) = 20.
        /// </summary>
        private double GetMinimumExhaustFlowRate(double area, RoomType roomType, UsageFunction usageFunction)
        {
            ValidateRoomType(roomType);

            return new[]
            {
                GetMinimumExhaust(roomType, usageFunction),
                GetMinimumExhaustBasedOnArea(roomType, usageFunction, area)
            }.Max();
        }

        private double GetMinimumAreaForSupplyCheck(RoomType roomType, UsageFunction usageFunction)
        {
            if (_areaRequirements == null)
            {
                _areaRequirements = new RequirementsMatrix("AreaRequirements.csv");

                _areaRequirements.Init();
            }

            return _areaRequirements.GetRequirement(roomType, usageFunction);
        }

        private double GetMinimumSupplyBasedOnArea(RoomType roomType, UsageFunction usageFunction, double area)
        {
            if (_supplyPerAreaRequirements == null)
            {
                // The only supply tables that switch files in habitable-space mode are this one
                // and the fixed-minimum table.
                _supplyPerAreaRequirements = new RequirementsMatrix(_forHabitableSpace ? "SupplyPerAreaRequirementsHabitableSpace.csv" : "SupplyPerAreaRequirements.csv");
                _supplyPerAreaRequirements.Init();
            }

            return _supplyPerAreaRequirements.GetRequirement(roomType, usageFunction) * area;
        }

        private double GetMinimumSupplyBasedOnPersons(RoomType roomType, UsageFunction usageFunction, double numberOfPersons)
        {
            if (_supplyPerPersonRequirements == null)
            {
                _supplyPerPersonRequirements = new RequirementsMatrix("SupplyPerPersonRequirements.csv");

                _supplyPerPersonRequirements.Init();
            }

            return _supplyPerPersonRequirements.GetRequirement(roomType, usageFunction) * numberOfPersons;
        }

        /// <summary>
        /// Turns a density into an estimated head count (e.g. 0.05 × 40 = 2 persons). That count is
        /// then priced with the same per-person rate as the actual occupancy, so both candidates
        /// share one table.
        /// </summary>
        private double GetMinimumSupplyBasedOnPersonDensity(RoomType roomType, UsageFunction usageFunction, double area)
        {
            if (_personDensityRequirements == null)
            {
                _personDensityRequirements = new RequirementsMatrix("PersonDensityRequirements.csv");

                _personDensityRequirements.Init();
            }

            var numberOfPersons = _personDensityRequirements.GetRequirement(roomType, usageFunction) * area;
            return GetMinimumSupplyBasedOnPersons(roomType, usageFunction, numberOfPersons);
        }

        private double GetMinimumSupply(RoomType roomType, UsageFunction usageFunction)
        {
            if (_minimumSupplyRequirements == null)
            {
                _minimumSupplyRequirements = new RequirementsMatrix(_forHabitableSpace ? "MinimumSupplyRequirementsHabitableSpace.csv" : "MinimumSupplyRequirements.csv");

                _minimumSupplyRequirements.Init();
            }

            return _minimumSupplyRequirements.GetRequirement(roomType, usageFunction);
        }

        private double GetMinimumExhaust(RoomType roomType, UsageFunction usageFunction)
        {
            if (_exhaustRequirements == null)
            {
                _exhaustRequirements = new RequirementsMatrix("ExhaustRequirements.csv");

                _exhaustRequirements.Init();
            }

            return _exhaustRequirements.GetRequirement(roomType, usageFunction);
        }

        private double GetMinimumExhaustBasedOnArea(RoomType roomType, UsageFunction usageFunction, double area)
        {
            if (_exhaustPerAreaRequirements == null)
            {
                _exhaustPerAreaRequirements = new RequirementsMatrix("ExhaustPerAreaRequirements.csv");

                _exhaustPerAreaRequirements.Init();
            }

            return _exhaustPerAreaRequirements.GetRequirement(roomType, usageFunction) * area;
        }

        #endregion Continuous Mechanical Ventilation

        #region ReportError

        /// <summary>
        /// Both targets are optional. The user message is formatted with the affected container,
        /// and the process is separately flagged as having an error.
        /// </summary>
        private void ReportError(string messageFormat, DataContainerBase dataContainer)
        {
            _logger?.NotifyUser(TraceEventType.Error, messageFormat, dataContainer);

            _process?.ReportError();
        }

        #endregion ReportError
    }
}
