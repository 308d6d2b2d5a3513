/*
 * Declares WeekDayIhgEquipmentData as a temporary result type with its own fixed TypeId and
 * caption, coupled through RoomWeekDayGroupDefinition, the same group type used by the lighting,
 * persons, counting-hours and room-operation results.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class WeekDayIhgEquipmentResultsDefinition : TemporaryResultDefinition<WeekDayIhgEquipmentData>
    {
        /// <summary>
        /// A new Guid is parsed on each read, but always from the same string, so the id never
        /// changes.
        /// </summary>
        public override Guid TypeId => new Guid("965FCA8F-1D45-472F-8870-65E0B844BBBB");

        public WeekDayIhgEquipmentResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }

        public override string Caption => Properties.Resources.WeekDayIhgEquipmentResultsCaption;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
