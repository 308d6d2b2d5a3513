using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Schedule import for the whole project: weekday groups hang off the module with no room or
    /// air-handler parent.
    /// </summary>
    internal class ProjectScheduleImport : ScheduleImportBase
    {
        private readonly ModuleBase _module;

        public ProjectScheduleImport(ModuleBase module, CalculationProcessBase calculationProcess) : base(calculationProcess)
        {
            _module = module;
        }

        /// <summary>
        /// Get-or-create, so importing twice reuses the same weekday group rather than adding a
        /// duplicate.
        /// </summary>
        protected override GroupBase GetWeekDayGroup(int weekDayNumber)
        {
            return _module.GetOrCreateGroupDefinition<ProjectWeekDayGroupDefinition>().GetOrCreateGroup(_module, weekDayNumber);
        }
    }
}
