/*
 * Holds the building-wide hourly simulation values keyed by timestamp, and offers lookup of one
 * hour or of a time range. CentralData owns the dictionary. Each CentralDataHour carries the
 * temperatures and the heating, cooling and moisture values for one hour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;


namespace Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central {

    public class CentralData // Complete data set from project file, belongs to BuildingSimulationResults class
    {
        public CentralData() {
            CentralDataHours = new Dictionary<DateTime, CentralDataHour>();
        }   
        
        public Dictionary<DateTime, CentralDataHour> CentralDataHours { get; set; }

        public List<CentralDataHour> GetCentralDataHoursByDateRange(DateTime start, DateTime end) {
            // Filters on each hour's Date rather than the dictionary key, over the half-open range
            // start <= Date < end. For start 00:00 and end 03:00 on the same day, it returns the
            // 00:00, 01:00 and 02:00 hours. The result is a new list in dictionary enumeration
            // order.
            return new List<CentralDataHour>(CentralDataHours.Values.Where(hour => hour.Date >= start && hour.Date < end));
        }
        public CentralDataHour GetCentralDataHour(DateTime date) {
            // Needs an exact key match. A missing hour gives null, not an exception.
            return CentralDataHours.ContainsKey(date) ? CentralDataHours[date] : null;
        }
    }

    public class CentralDataHour 
    {
        public DateTime Date { get; set; }

        public double OutsideTemperature {get; set;}
        public double ReturnTemperature { get; set; }
        public double AirSupplyTemperature { get; set; }

        public double HeaterOutside {get; set;}
        public double HeaterBattery { get; set; }
        public double CoolingOutside {get; set;}
        public double CoolingBattery { get; set; }
        public double Dissipation { get; set; }
        public double OutsideCoolingMoisture { get; set; }
        public double InsideCoolingMoisture { get; set; }
        public double HeaterHumidification {get; set;}
        public double HeaterDehumidification {get; set;}
        public double CoolingDehumidification { get; set; }
        public double CoolerCentral { get; set; }
        public double HeaterCentral { get; set; }

        /// <summary>
        /// Only two property names are defined, and each value equals the name of the matching
        /// property.
        /// </summary>
        public class PropertyNames {
            public const string HeaterCentral = "HeaterCentral";
            public const string CoolerCentral = "CoolerCentral";
        }
    }
}
