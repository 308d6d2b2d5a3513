/*
 * Supplies the fixed "persons absent" text for a room. It is visible only when the room's RoomData
 * for the current calculation process has no IhgPowerUnitPersons. This is the exact complement of
 * the visibility rule in WeekDayIhgPersonsTableDefinition, so each room shows either the text or
 * the table.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    [Visible(false, "IhgPersonsAbsentTextIsVisible")]
    public class IhgPersonsAbsentTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Resources.PersonsCaption;

        public override string GetText()
        {
            return Resources.IhgPersonsAbsent;
        }

        private static bool IhgPersonsAbsentTextIsVisible(DataContainerContext dataContainerContext)
        {
            var roomBase = dataContainerContext.GetLastDataContainer<RoomBase>();
            var resultData = roomBase.GetResultData<RoomData>(dataContainerContext.CalculationProcess);
            // Null means no persons unit, which is the case in which the absence text replaces the
            // persons table.
            return resultData.IhgPowerUnitPersons == null;
        }

        public override Guid TypeId { get; } = new Guid("CCE337BE-EC3D-482B-BD4E-19F0204A9177");
    }
}
