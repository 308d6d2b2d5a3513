/*
 * Drives the per-room part of the building simulation export. For each calculated room it writes
 * mechanical ventilation, natural ventilation, internal heat gain and count schedule data, in that
 * order, and advances the shared progress indicator. The mechanical step passes its natural day
 * air flow rate to the natural ventilation step, and unbalance in any room marks the whole run.
 * Export returns false once the calculation reports cancelling, and true after all rooms.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    // intermediary class for room-by-room export

    internal class RoomsExport
    {
        public RoomsExport(BuildingSimulationExport buildingSimulationExport)
        {
            BuildingSimulationExport = buildingSimulationExport;
            ModelExport = BuildingSimulationExport.ModelExport;
            UniqueNumbers = ModelExport.Calculation.UniqueNumbers;
            CurrentCalculation = ModelExport.Calculation;
            CurrentProject = BuildingSimulationExport.CurrentProject;
            CalculatedRooms = ModelExport.CalculatedRooms;
        }

        public BuildingSimulationExport BuildingSimulationExport { get; private set; }
        public UniqueNumbers UniqueNumbers { get; private set; }
        public BuildingSimulation CurrentCalculation { get; private set; }
        public ModelExport ModelExport { get; private set; }
        public ProjectVersion CurrentProject { get; private set; }
        public IEnumerable<Room> CalculatedRooms { get; private set; }

        /// <summary>
        /// Reset at the start of Export and set when any room's mechanical ventilation export
        /// reports unbalance.
        /// </summary>
        public bool HasMechanicalUnbalance { get; private set; }

        public bool Export()
        {
            HasMechanicalUnbalance = false;
            int totalNumberOfCalculations = CalculatedRooms.Count();
            int countOfCalculatedRooms = 0;

            foreach (Room room in CalculatedRooms)
            {
                // Progress covers 0.33 to 1.0; with 3 rooms it reports about 0.553, 0.777 and 1.0.
                // The counter is incremented before dividing, so the last room reaches 1.0, and
                // with no rooms the division is never reached.
                ModelExport.Progress.UpdateProgress(0.33 + 0.67 * ((double)++countOfCalculatedRooms / totalNumberOfCalculations));
                MechanicalVentilationExport mechanicalVentilationExport = new MechanicalVentilationExport(this, room);
                mechanicalVentilationExport.Export();
                HasMechanicalUnbalance = HasMechanicalUnbalance || mechanicalVentilationExport.HasMechanicalUnbalance;

                NaturalVentilationExport naturalVentilationExport = new NaturalVentilationExport(this, room);
                // Must follow the mechanical export, whose natural day air flow rate is passed in
                // here.
                naturalVentilationExport.Export(mechanicalVentilationExport.NaturalAirFlowRateDay);

                InternalHeatGainExport internalHeatGainExport = new InternalHeatGainExport(this, room);
                internalHeatGainExport.Export();

                CountScheduleExport countScheduleExport = new CountScheduleExport(this, room);
                countScheduleExport.Export();

                // Checked only after all four exports of a room, so a cancelled run stops between
                // rooms.
                if(CurrentCalculation.ExportIsCancelling())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
