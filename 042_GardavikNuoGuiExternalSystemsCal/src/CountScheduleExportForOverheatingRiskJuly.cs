/*
 * Supplies the count schedule for the July overheating-risk export, setting all 24 hours of all 9
 * day types to 1 for any room; everything else is inherited from CountScheduleExport.
 */
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    class CountScheduleExportForOverheatingRiskJuly : CountScheduleExport
    {
        public CountScheduleExportForOverheatingRiskJuly(ModelExport modelExport, UniqueNumbers uniqueNumbers, RoomBase room, CalculationProcessBase calculationProcess)
            : base(modelExport, uniqueNumbers, room, calculationProcess) { }

        protected override int[,] DetermineCountScheduleRoom(RoomBase room)
        {
            // Rows are the 9 day types and columns the 24 hours of the day.
            int[,] counts = new int[9, 24];
            for (int dayType = 0; dayType < 9; dayType++)
            {
                for (int hour = 0; hour < 24; hour++)
                {
                    counts[dayType, hour] = 1;
                }
            }

            return counts;
        }
    }
}
