/*
 * Supplies the shared schedule import with week-day groups owned by one room, created or reused
 * through the module's room week-day group definition, keyed by week-day number and that room.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class RoomScheduleImport : ScheduleImportBase
    {
        private readonly ModuleBase _module;
        private readonly RoomBase _room;

        public RoomScheduleImport(ModuleBase module, CalculationProcessBase calculationProcess, RoomBase room) : base(calculationProcess)
        {
            _module = module;
            _room = room;
        }

        protected override GroupBase GetWeekDayGroup(int weekDayNumber)
        {
            return _module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>().GetOrCreateGroup(_module, weekDayNumber, _room);
        }
    }
}
