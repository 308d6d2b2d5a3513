/*
 * Writes a building-simulation input model one room at a time. Export calls the StartExport hook.
 * For each calculated room it runs the ventilation, internal heat gain, schedule and thermal
 * bridge exports, fills the room's file through macro replacement, and then calls
 * AggregateRoomExportData. Every sub-export receives the same ModelExport and UniqueNumbers.
 * Natural ventilation must run after mechanical ventilation because it takes the latter's daytime
 * natural air flow rate. Cancellation is polled after each finished room, and EndExport runs only
 * when every room is done.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using DomainModel.ProjectModel.OrganisationModel;
    using Properties;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Plugin.Framework;
    using ExternalSystems.CalculationEngines.Shared;

    internal abstract class RoomsExportBase
    {
        private readonly ModelExport _modelExport;

        private readonly UniqueNumbers _uniqueNumbers;

        private readonly NativeProjectData _projectData;

        /// <summary>
        /// Export iterates this list, and it is also passed whole to each
        /// MechanicalVentilationExport, so each room's ventilation export receives the complete
        /// room list and not just the current room.
        /// </summary>
        private readonly IList<RoomBase> _calculatedRooms;

        private readonly CalculationProgress _calculationProgress;

        private readonly ModuleBase _module;

        /// <summary>
        /// Polled once per room, after that room's exports are finished; returning true stops
        /// Export at that point.
        /// </summary>
        private readonly Func<bool> _checkCancelationFunc;

        /// <summary>
        /// Used as the key for reading each room's NativeRoomData aspect, and passed on to the
        /// count and operation schedule exports.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        protected RoomsExportBase(ModelExport modelExport, UniqueNumbers uniqueNumbers, NativeProjectData projectData, IList<RoomBase> calculatedRooms, CalculationProgress calculationProgress, ModuleBase module, Func<bool> checkCancelationFunc, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _projectData = projectData;
            _calculatedRooms = calculatedRooms;
            _calculationProgress = calculationProgress;
            _module = module;
            _checkCancelationFunc = checkCancelationFunc;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Called once before the first room is processed, even when the room list is empty.
        /// </summary>
        protected abstract void StartExport();

        /// <summary>
        /// Called once per room; the returned exporter's Export runs at once, after both
        /// ventilation exports.
        /// </summary>
        protected abstract InternalHeatGainExportBase CreateInternalHeatGainExport(RoomBase room, NativeRoomData roomData);

        /// <summary>
        /// Called for each room after its room file has been saved and before the cancellation
        /// check.
        /// </summary>
        protected abstract void AggregateRoomExportData(RoomBase room);

        /// <summary>
        /// Runs only when the loop finishes without cancellation.
        /// </summary>
        protected abstract void EndExport();

        /// <summary>
        /// When cancelled, returns completed=false with the other two values reset to false and 0,
        /// dropping what earlier rooms had gathered, so callers must check completed before using
        /// the rest.
        /// </summary>
        public (bool completed, bool hasMechanicalUnbalance, int thermalBridgeDefinitionCount) Export()
        {
            var hasMechanicalUnbalance = false;
            var thermalBridgeDefinitionCount = 0;

            StartExport();
            var totalRoomCount = _calculatedRooms.Count;
            var roomIndex = 0;
            // Each room advances progress by an equal share: with 4 rooms, each report adds 0.25.
            // With zero rooms this floating-point division gives infinity, but the loop body never
            // runs, so that value is never reported.
            var progressIndicatorPerRoom = 1.0 / totalRoomCount;

            foreach (var room in _calculatedRooms)
            {
                // The pre-increment numbers rooms from 1 in the progress message, so the first
                // room is reported as 1.
                _calculationProgress.ReportProgress(progressIndicatorPerRoom, string.Format(Resources.BuildingSimulation_ProgressUpdate_ExportRoom, ++roomIndex));

                var roomData = room.GetAspectData<NativeRoomData>(_calculationProcess);

                var mechVentilationExport = new MechanicalVentilationExport(_modelExport, _uniqueNumbers, _calculatedRooms, room, roomData, _module);
                mechVentilationExport.Export();
                // Accumulates with OR, so a single unbalanced room makes the final result true.
                hasMechanicalUnbalance |= mechVentilationExport.HasMechanicalUnbalance;

                var naturalVentilationExport = new NaturalVentilationExport(_modelExport, _uniqueNumbers, room, roomData);
                // NaturalAirFlowRateDay is read after the mechanical export has run, so these two
                // exports must stay in this order.
                naturalVentilationExport.Export(mechVentilationExport.NaturalAirFlowRateDay);

                CreateInternalHeatGainExport(room, roomData).Export();

                CreateCountScheduleExport(room).Export();

                var operationScheduleExport = new OperationScheduleRoomExport(_modelExport, _uniqueNumbers, room, _calculationProcess);
                operationScheduleExport.Export();

                var thermalBridgeExport = new ThermalBridgeExport(_modelExport, _uniqueNumbers, _projectData, room);
                var currentThermalBridgeDefinitionCount = thermalBridgeExport.Export();
                // Keeps the largest count over all rooms, not the sum: counts of 2, 5 and 3 yield
                // 5.
                if (currentThermalBridgeDefinitionCount > thermalBridgeDefinitionCount)
                {
                    thermalBridgeDefinitionCount = currentThermalBridgeDefinitionCount;
                }

                ExportRoomData(room, roomData);

                AggregateRoomExportData(room);

                // Checked only after all of the room's exports and its aggregation, so
                // cancellation never stops partway through a room; a cancel after the last room
                // still skips EndExport and reports the export as incomplete.
                if (_checkCancelationFunc.Invoke())
                {
                    return (false, false, 0);
                }
            }

            EndExport();

            return (true, hasMechanicalUnbalance, thermalBridgeDefinitionCount);
        }

        /// <summary>
        /// Virtual so a subclass can supply its own count schedule exporter; the default builds a
        /// plain CountScheduleExport for the room.
        /// </summary>
        protected virtual CountScheduleExport CreateCountScheduleExport(RoomBase room) =>
            new CountScheduleExport(_modelExport, _uniqueNumbers, room, _calculationProcess);

        /// <summary>
        /// Loads the room file located through the room's unique number into a FormattedReplacer,
        /// replaces three macros with the usage code, the room type code and the mixed-data block,
        /// and saves the result.
        /// </summary>
        private void ExportRoomData(RoomBase room, NativeRoomData roomData)
        {
            // The block's content does not depend on the room, so every room file receives the
            // same text.
            var mixedRoomData = GetMixedRoomData();
            var roomNumber = _uniqueNumbers.GetUniqueRoomNumber(room);
            var formattedReplacer = new FormattedReplacer(_modelExport.GetNameOfVtrRoomFile(roomNumber, withFullPath: true, capitalized: false));
            var organizationData = roomData.Organization;
            formattedReplacer.ReplaceMacro("UsageFunction", GetUsageFunction(organizationData));
            formattedReplacer.ReplaceMacro("RoomType", GetRoomType(organizationData.RoomType));
            formattedReplacer.ReplaceMacro("RoomMixedData", mixedRoomData);
            formattedReplacer.Save();
        }

        /// <summary>
        /// Maps the organisation's usage function to the integer code written into the room file,
        /// and several usages share a code. Health care and sports choose between two codes by a
        /// detailed value: bedridden patients give 6, any other health care detail gives 5.
        /// Education and temporary accommodation throw ArgumentOutOfRangeException for detailed
        /// values they do not list, and an unlisted usage throws InvalidOperationException naming
        /// the value.
        /// </summary>
        private static int GetUsageFunction(OrganisationData organizationData)
        {
            switch (organizationData.UsageFunction)
            {
                case UsageFunction.AssemblyFunction:
                case UsageFunction.ResidentialFunctionForElderly:
                    return 1;
                case UsageFunction.DetentionFunction:
                    return 2;
                case UsageFunction.IndustrialFunction:
                    return 7;
                case UsageFunction.HealthCareFunction:
                    return organizationData.DetailedHealthCareFunction == DetailedHealthCareFunction.BedriddenPatients ? 6 : 5;
                case UsageFunction.ResidentialFunction:
                    return 15;
                case UsageFunction.OfficeFunction:
                    return 8;
                case UsageFunction.EducationFunction:
                    switch (organizationData.DetailedAssemblyFunction)
                    {
                        case DetailedAssemblyFunction.ChildCare:
                        case DetailedAssemblyFunction.OtherSpace:
                        case DetailedAssemblyFunction.AlcoholUse:
                        case DetailedAssemblyFunction.PollutingActivities:
                            return 3;
                        case DetailedAssemblyFunction.WatchingSports:
                            return 4;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                case UsageFunction.SportsFunction:
                    return organizationData.DetailedSportsFunction == DetailedSportsFunction.SportsPractice ? 12 : 11;
                case UsageFunction.TemporaryAccommodationFunction:
                    switch (organizationData.DetailedTemporaryAccommodationFunction)
                    {
                        case DetailedTemporaryAccommodationFunction.InTemporaryAccommodationBuilding:
                            return 9;
                        case DetailedTemporaryAccommodationFunction.NotInTemporaryAccommodationBuilding:
                            return 10;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                case UsageFunction.RetailFunction:
                    return 13;
                case UsageFunction.OtherFunction:
                    return 14;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, organizationData.UsageFunction));
            }
        }

        /// <summary>
        /// Maps the room type to its integer code for the room file. Some types share a code, for
        /// example four types give 2, and an unlisted type throws ArgumentOutOfRangeException
        /// naming the parameter.
        /// </summary>
        private static int GetRoomType(RoomType roomType)
        {
            switch (roomType)
            {
                case RoomType.LivingRoom:
                    return 1;
                case RoomType.WasteStorage:
                case RoomType.Bathroom:
                case RoomType.ToiletCompartment:
                case RoomType.BuildingServicesRoom:
                    return 2;
                case RoomType.CirculationRoom:
                case RoomType.CirculationRoomInApartmentBuilding:
                    return 3;
                case RoomType.HabitableRoom:
                    return 7;
                case RoomType.Kitchen:
                    return 8;
                case RoomType.HabitableSpace:
                    return 11;
                case RoomType.HabitableSpaceWithCookingFacility:
                    return 13;
                case RoomType.MeterRoom:
                    return 12;
                case RoomType.Sunspace:
                    return 17;
                case RoomType.Elevator:
                    return 4;
                case RoomType.StronglyVentilatedSpace:
                    return 5;
                case RoomType.ParkingOfMotorVehicles:
                    return 6;
                case RoomType.Other:
                    return 10;
                case RoomType.HabitableRoomWithCookingFacility:
                    return 9;
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType));
            }
        }

        /// <summary>
        /// Returns the text of ExportRoomProperties as a string by writing it into a memory stream
        /// and reading it back.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposing a memory stream multiple times is handled by the memory stream class.")]
        private static string GetMixedRoomData()
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var fw = new FormattedWriter(memoryStream))
                {
                    ExportRoomProperties(fw);
                    // Flush pushes any text the writer still holds into the stream before it is
                    // read back.
                    fw.Flush();
                    // Writing leaves the stream position at the end; it must be rewound to 0, or
                    // ReadToEnd returns an empty string.
                    memoryStream.Position = 0;
                    using (var streamReader = new StreamReader(memoryStream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a fixed block of label lines, each followed by a comment-and-data line holding
        /// constant values. Nothing here reads room state, which is why the method can be static.
        /// </summary>
        private static void ExportRoomProperties(FormattedWriter fw)
        {
            fw.WriteLine("- TIM, plafondventilatie en plenumafzuiging");
            fw.WriteLine("Gegevens van Translucente Isolatie Materialen");
            fw.WriteCommentAndDataLine("ITMP\tABSTM(1 t/m ITMP)\tABSTM(ITMP+1)", 1, 0.0, 0.0);
            fw.WriteLine("Wordt plafond op enige wijze geventileerd? IOPLF=0/1/2, IPLEN/IVNTB=0/1");
            fw.WriteCommentAndDataLine("IOPLF(IV)\tIPLEN(IV)\tIVNTB(IV)", 0, 0, 0);
            fw.WriteLine("Zo ja (IOPLF of IPLEN of IVNTB # 0) geef dan nadere gegevens");
            fw.WriteCommentAndDataLine("ILGPF\tBSPPF\tDSPPF\tVSPPF1\tVSPPF2\tVSPPF3", 2, 3.6, 0.1, 600.0, 0.0, 0.0);
            fw.WriteLine("Plenumafzuiging (IPLEN=1)?");
            fw.WriteCommentAndDataLine("FPLEN(IV)", 0.0);
        }
    }
}
