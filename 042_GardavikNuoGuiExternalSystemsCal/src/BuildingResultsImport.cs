/*
 * Builds an "Energy" child under the given building element and fills it with three aggregated
 * sections from the hourly room and system results, in this order: a local "SubTotal", a "Central"
 * block and a combined "Total". The aggregation itself is left to HourlyResultsAggregation.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class BuildingResultsImport
    {
        public void AddResultsData(XElement xmlParent, ICollection<LocalDataHour> hourlyRoomResults, ICollection<CentralDataHour> hourlySystemResults)
        {
            AddEnergyData(xmlParent, hourlyRoomResults, hourlySystemResults);
        }

        private static void AddEnergyData(XElement buildingElement, ICollection<LocalDataHour> hourlyRoomResults, ICollection<CentralDataHour> hourlySystemResults)
        {
            var energyElement = new XElement("Energy");
            // The Energy element is attached to the building element before its sections are
            // written, so the sections land inside the parent document.
            buildingElement.Add(energyElement);
            
            HourlyResultsAggregation.AddLocalTotalEnergyData(energyElement, "SubTotal", hourlyRoomResults);
            HourlyResultsAggregation.AddCentralEnergyData(energyElement, "Central", hourlySystemResults);
            HourlyResultsAggregation.AddTotalEnergyData(energyElement, "Total", hourlyRoomResults, hourlySystemResults);
        }
    }
}
