/*
 * Default RoomsExportBase variant: its start, aggregation and end hooks do nothing, and each room
 * gets a standard internal heat gain export. It keeps its own references to the model export and
 * unique numbers because its heat gain factory needs them.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class RoomsExportStandard : RoomsExportBase
    {
        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;

        public RoomsExportStandard(
            ModelExport modelExport,
            UniqueNumbers uniqueNumbers,
            NativeProjectData projectData,
            IList<RoomBase> calculatedRooms,
            CalculationProgress calculationProgress,
            ModuleBase module,
            Func<bool> checkCancelationFunc,
            CalculationProcessBase calculationProcess)
            : base(modelExport, uniqueNumbers, projectData, calculatedRooms, calculationProgress, module, checkCancelationFunc, calculationProcess)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
        }

        protected override void StartExport()
        {
        }

        /// <summary>
        /// No building-wide figure is computed here, so unlike the July variant no average gain is
        /// passed in and no per-room user notice is issued.
        /// </summary>
        protected override InternalHeatGainExportBase CreateInternalHeatGainExport(RoomBase room, NativeRoomData roomData)
        {
            return new InternalHeatGainExportStandard(_modelExport, _uniqueNumbers, room, roomData);
        }

        protected override void AggregateRoomExportData(RoomBase room)
        {
        }

        protected override void EndExport()
        {
        }
    }
}
