/*
 * Supplies the shared schedule import with week-day groups owned by one AHU group, created or
 * reused through the module's AHU week-day group definition.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    class AhuScheduleImport : ScheduleImportBase
    {
        private readonly ModuleBase _module;
        private readonly GroupBase _ahu;

        public AhuScheduleImport(ModuleBase module, CalculationProcessBase calculationProcess, GroupBase ahu) : base(calculationProcess)
        {
            _module = module;
            _ahu = ahu;
        }

        /// <summary>
        /// Keyed by week-day number together with the AHU group, so the same number for different
        /// AHUs gives distinct groups.
        /// </summary>
        protected override GroupBase GetWeekDayGroup(int weekDayNumber)
        {
            return _module.GetOrCreateGroupDefinition<AhuWeekDayGroupDefinition>().GetOrCreateGroup(_module, weekDayNumber, _ahu);
        }
    }
}
