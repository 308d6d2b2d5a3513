/*
 * Bundles the per-room and central hourly simulation data read from a project file, and derives
 * the simulated period from the keys of the central hours.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults {
    public class BuildingSimulationResults {

        /// <summary>
        /// Both parts start empty rather than null, although the setters allow them to be replaced.
        /// </summary>
        public BuildingSimulationResults() {
            LocalData = new Local.LocalData();
            CentralData = new Central.CentralData();
        }

        public Local.LocalData LocalData { get; set; }
        public Central.CentralData CentralData { get; set; }

        public DateTime StartDate {
            // Scans all keys on every call. If CentralDataHours is empty, Min and Max throw
            // InvalidOperationException.
            get { return (CentralData.CentralDataHours.Min(hour => hour.Key)); }
        }

        public DateTime EndDate {
            get { return (CentralData.CentralDataHours.Max(hour => hour.Key)); }
        }
    }
}
