/*
 * Checks whether a habitable space, a group of rooms, gets enough supply air, and stores the
 * outcome on the group. CheckVentilation needs at least one habitable room, every room habitable,
 * and the rooms either all residential or all non-residential; any other group is reported as an
 * error. It then sums each room's minimum supply flow from the room-level calculation and the
 * natural plus mechanical supply and exhaust flows. Negative flows are folded into the opposite
 * direction, and supply is compared with the requirement. Missing data stops a sum at the first
 * room lacking it and reports that room instead of writing a result.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    internal class HabitableSpaceVentilationCheckCalculation
    {
        #region Fields

        /// <summary>
        /// Receives the error messages; when it is null, ReportError only marks the process.
        /// </summary>
        private readonly ModuleTraceSource _logger;
        /// <summary>
        /// The process given at construction. ReportError marks this one, while the checks read
        /// room data through the process passed to CheckVentilation.
        /// </summary>
        private readonly CalculationProcessBase _process;

        /// <summary>
        /// Gives each room's minimum supply flow rate; the group's requirement is the sum of these
        /// values.
        /// </summary>
        private readonly RoomVentilationCheckCalculation _roomLevelVentilationCheck;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of <see cref="HabitableSpaceVentilationCheckCalculation"/>.
        /// </summary>
        public HabitableSpaceVentilationCheckCalculation(ModuleTraceSource logger, CalculationProcessBase process)
            : this(logger, process, new RoomVentilationCheckCalculation(true, logger, process))
        {
        }

        /// <summary>
        /// Lets a caller provide the room-level calculation; the public constructor builds one from
        /// the same logger and process.
        /// </summary>
        internal HabitableSpaceVentilationCheckCalculation(ModuleTraceSource logger, CalculationProcessBase process,
            RoomVentilationCheckCalculation roomVentilationCheckCalculation)
        {
            _logger = logger;
            _process = process;
            _roomLevelVentilationCheck = roomVentilationCheckCalculation;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes a HabitableSpaceVentilationCheck to the group only when every check passes and
        /// all three sums are found. A group with no habitable room, including an empty group, is
        /// left with no result and no error.
        /// </summary>
        public virtual void CheckVentilation(GroupBase habitableSpace, CalculationProcessBase calculationProcess)
        {
            if (habitableSpace == null)
            {
                throw new ArgumentNullException(nameof(habitableSpace));
            }

            // check if the dataContainers is actually a habitable space
            if (IsHabitableSpace(habitableSpace, calculationProcess))
            {
                // Check ventilation on the basis of the rooms inside the habitable space.
                // The minimum flows are the sum of the minimum flows of the rooms

                if (CheckHabitableSpaceRooms(habitableSpace, calculationProcess))
                {
                    // The && chain stops at the first sum that fails, so a group reports at most
                    // one missing-data error and the later sums are not attempted.
                    if (TryGetSupplyFlowRequirement(habitableSpace, calculationProcess, out double minimumSupplyFlowRate) &&
                        TryGetSupplyFlow(habitableSpace, calculationProcess, out double totalSupplyFlowRate) &&
                        TryGetExhaustFlow(habitableSpace, calculationProcess, out double totalExhaustFlowRate))
                    {
                        // Negative supply flow rate should be 0 and negative exhaust flow rate should be added to positive supply flow rate
                        if (totalSupplyFlowRate < 0)
                        {
                            // Example: supply -20 and exhaust 50 become supply 0 and exhaust 70.
                            totalExhaustFlowRate -= totalSupplyFlowRate;
                            totalSupplyFlowRate = 0;
                        }

                        if (totalExhaustFlowRate < 0)
                        {
                            // Example: supply 30 and exhaust -10 give supply 40; exhaust stays
                            // negative but is not used after this. If both are negative, for
                            // example -20 and -50, the first step gives 0 and -30 and this step
                            // gives supply 30.
                            totalSupplyFlowRate -= totalExhaustFlowRate;
                        }

                        // An exact match counts as compliant.
                        bool isCompliant = totalSupplyFlowRate >= minimumSupplyFlowRate;

                        var result = new HabitableSpaceVentilationCheck
                        {
                            SupplyFlowRateRequirement = minimumSupplyFlowRate,
                            SupplyFlowRate = totalSupplyFlowRate,
                            IsCompliant = isCompliant
                        };
                        habitableSpace.SetResultData(result, calculationProcess);
                        return;
                    }
                }
                else
                {
                    // non-habitable rooms or mixed usage are found in this habitable space.                    
                    ReportError(KnownErrors.Error_IncorrectHabitableSpace, habitableSpace);
                }
            }
        }

        private static bool IsHabitableSpace(GroupBase habitableSpace, CalculationProcessBase calculationProcess)
        {
            // Cast throws if a data container is not a RoomBase. A room without organization data
            // counts as not habitable here.
            return habitableSpace.GetDataContainers().Cast<RoomBase>().Any(x =>
                x.TryGetAspectData(calculationProcess, out RoomOrganizationDataBase organizationData) &&
                IsHabitableRoom(organizationData));
        }

        private static bool CheckHabitableSpaceRooms(GroupBase habitableSpace, CalculationProcessBase calculationProcess)
        {
            // check the rest of the dataContainers in the habitable space all are habitable rooms
            if (!CheckRoomTypes(habitableSpace, calculationProcess))
            {
                return false;
            }

            // check if either all rooms are used residentially or all are used non-residentially
            if (!CheckUsageFunctions(habitableSpace, calculationProcess))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs every room to have organization data with a habitable type. IsHabitableSpace has
        /// already found at least one room, so when called from CheckVentilation, All never runs on
        /// an empty group.
        /// </summary>
        private static bool CheckRoomTypes(GroupBase habitableSpace, CalculationProcessBase calculationProcess)
        {
            //  check the rest of the dataContainers in the habitable space all are habitable rooms
            return habitableSpace.GetDataContainers().Cast<RoomBase>()
                .All(x =>
                    x.TryGetAspectData(calculationProcess, out RoomOrganizationDataBase organizationData) &&
                    IsHabitableRoom(organizationData));
        }

        private static bool IsHabitableRoom(RoomOrganizationDataBase organizationData)
        {
            // Only these two room types count as habitable.
            return organizationData.RoomType == RoomType.HabitableRoom ||
                   organizationData.RoomType == RoomType.HabitableRoomWithCookingFacility;
        }

        private static bool CheckUsageFunctions(GroupBase habitableSpace, CalculationProcessBase calculationProcess)
        {
            // The rooms are read into an array once, so both All passes below see the same rooms.
            var dataContainers = habitableSpace.GetDataContainers().Cast<RoomBase>().ToArray();
            // A room without organization data fails both this test and the non-residential one,
            // so its group is rejected.
            if (dataContainers.All(x => x.TryGetAspectData(calculationProcess, out RoomOrganizationDataBase organizationData) && IsResidential(organizationData)))
            {
                return true;
            }

            return dataContainers.All(x => x.TryGetAspectData(calculationProcess, out RoomOrganizationDataBase organizationData) && !IsResidential(organizationData));
        }

        private static bool IsResidential(RoomOrganizationDataBase organizationData)
        {
            return organizationData.UsageFunction == UsageFunction.Residential;
        }

        private bool TryGetSupplyFlowRequirement(GroupBase habitableSpace, CalculationProcessBase calculationProcess, out double minimumSupplyFlowRate)
        {
            // Example: rooms needing 25 and 35 give a requirement of 60. If a room has no value,
            // the loop stops, the partial sum stays in the out value, and false tells the caller
            // to ignore it.
            minimumSupplyFlowRate = 0.0;
            bool result = true;
            foreach (RoomBase dataContainer in habitableSpace.GetDataContainers().Cast<RoomBase>())
            {
                if (_roomLevelVentilationCheck.TryGetMinimumSupplyFlowRate(dataContainer, calculationProcess, out double roomMinimum))
                {
                    minimumSupplyFlowRate += roomMinimum;
                }
                else
                {
                    ReportError(KnownErrors.Error_RoomDataNotFoundFormat, dataContainer);
                    result = false;
                    break;
                }
            }

            return result;
        }

        private bool TryGetSupplyFlow(GroupBase habitableSpace, CalculationProcessBase calculationProcess, out double supplyFlowRate)
        {
            supplyFlowRate = 0.0;
            bool result = true;
            foreach (RoomBase dataContainer in habitableSpace.GetDataContainers().Cast<RoomBase>())
            {
                RoomVentilationDataBase ventilationData = null;
                // Both the natural and the mechanical value must be present; for example, 30
                // natural plus 15 mechanical adds 45 for this room.
                if (dataContainer.TryGetAspectData(calculationProcess, out ventilationData) &&
                    ventilationData.SupplyFlowRateNaturalHeatLoss != null &&
                    ventilationData.SupplyFlowRateMechanicalHeatLoss != null)
                {
                    supplyFlowRate +=
                        ventilationData.SupplyFlowRateNaturalHeatLoss.Value +
                        ventilationData.SupplyFlowRateMechanicalHeatLoss.Value;
                }
                else
                {
                    ReportError(KnownErrors.Error_RoomDataNotFoundFormat, dataContainer);
                    result = false;
                    break;
                }
            }

            return result;
        }

        private bool TryGetExhaustFlow(GroupBase habitableSpace, CalculationProcessBase calculationProcess, out double exhaustFlowRate)
        {
            exhaustFlowRate = 0.0;
            bool result = true;
            foreach (RoomBase dataContainer in habitableSpace.GetDataContainers().Cast<RoomBase>())
            {
                RoomVentilationDataBase ventilationData = null;
                // Same rule as the supply sum, using the room's exhaust values.
                if (dataContainer.TryGetAspectData(calculationProcess, out ventilationData) &&
                    ventilationData.ExhaustFlowRateNaturalHeatLoss != null &&
                    ventilationData.ExhaustFlowRateMechanicalHeatLoss != null)
                {
                    exhaustFlowRate +=
                        ventilationData.ExhaustFlowRateNaturalHeatLoss.Value +
                        ventilationData.ExhaustFlowRateMechanicalHeatLoss.Value;
                }
                else
                {
                    ReportError(KnownErrors.Error_RoomDataNotFoundFormat, dataContainer);
                    result = false;
                    break;
                }
            }

            return result;
        }

        private void ReportError(string messageFormat, DataContainerBase dataContainer)
        {
            // The room is passed as the format argument for the message.
            _logger?.NotifyUser(TraceEventType.Error, messageFormat, dataContainer);
            _process?.ReportError();
        }
        #endregion
    }
}
