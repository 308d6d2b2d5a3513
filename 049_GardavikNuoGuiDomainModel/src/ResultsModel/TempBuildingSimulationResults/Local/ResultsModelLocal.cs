/*
 * Holds the per-room hourly simulation data read from a project file. LocalData maps room numbers
 * to Room objects, and each Room maps timestamps to LocalDataHour records. A lookup by room number
 * uses the dictionary indexer and throws on a missing number, while the lookups by hour return
 * null. Room here is the class declared in this namespace, which takes precedence over the
 * imported ProjectModel Room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local {

    public class LocalData  // Complete data set from project file, belongs to BuildingSimulationResults class
    {
        public LocalData() {
            Rooms = new Dictionary<int, Room>();
        }

        public Dictionary<int, Room> Rooms { get; set; }

        public Room GetRoomByNumber(int roomNumber) {
            // Uses the indexer, so an unknown number throws KeyNotFoundException instead of
            // returning null as the hour lookups do.
            return Rooms[roomNumber];
        }
        public List<LocalDataHour> GetAllLocalDataHours() {
            // Flattens every room's hours into one new list, room after room in dictionary order.
            // With no rooms, the list is empty.
            List<LocalDataHour> list = new List<LocalDataHour>();
            foreach(Room room in Rooms.Values)
                list.AddRange(room.LocalDataHours.Values);
            return list;
        }

    }
    
    public class LocalDataHour {
        public int RoomNumber {get; set;}
        public DateTime Date { get; set; }

        public int SunOnHorizontalPlane { get; set; }
        public double OutsideTemperature { get; set; }
        public double AirTemperature { get; set; }
        public double ComfortTemperature {get; set;}
        public double AirSupplyTemperature {get; set;}

        public double AirSupplyHeating {get; set;}
        public double LocalHeating {get; set;}
        public double LocalHeatingDevice1 {get;set;}
        public double LocalHeatingDevice2 {get;set;}
        /// <summary>
        /// Adds only the air-supply and local parts, for example 1.5 + 2.0 = 3.5. The two device
        /// values are not included, and the total cannot be set.
        /// </summary>
        public double TotalHeating { get { return AirSupplyHeating + LocalHeating;} }
        
        public double AirSupplyCooling {get; set;}
        public double LocalCooling {get; set;}
        public double LocalCoolingDevice1 {get;set;}
        public double LocalCoolingDevice2 {get;set;}
        /// <summary>
        /// Follows the same rule as TotalHeating, but for cooling: AirSupplyCooling + LocalCooling
        /// only.
        /// </summary>
        public double TotalCooling { get { return AirSupplyCooling + LocalCooling; } }

        public double SolarGain { get; set; }
        public double InternalHeatingLoad { get; set; }
        public int UtilizationHour { get; set; }
        public int CountingHour { get; set; }
        public double Pmv { get; set; }
        public int BlindsPosition {get; set;}
        public double MechanicalFreshAirSupply {get; set;}
        public double NaturalVentilationSupply { get; set; }

        /// <summary>
        /// Defines thirteen names covering the heating, cooling and temperature values, including
        /// the computed totals. Each value equals the name of its property.
        /// </summary>
        public class PropertyNames {
            public const string LocalHeating = "LocalHeating";
            public const string LocalCooling = "LocalCooling";
            public const string AirSupplyHeating = "AirSupplyHeating";
            public const string AirSupplyCooling = "AirSupplyCooling";
            public const string LocalHeatingDevice1 = "LocalHeatingDevice1";
            public const string LocalCoolingDevice1 = "LocalCoolingDevice1";
            public const string LocalHeatingDevice2 = "LocalHeatingDevice2";
            public const string LocalCoolingDevice2 = "LocalCoolingDevice2";
            public const string TotalHeating = "TotalHeating";
            public const string TotalCooling = "TotalCooling";
            public const string AirTemperature = "AirTemperature";
            public const string ComfortTemperature = "ComfortTemperature";
            public const string OutsideTemperature = "OutsideTemperature";
        }
    }

    public class Room {
        public Room() {
            LocalDataHours = new Dictionary<DateTime, LocalDataHour>();
        }
        public string Name {get;set;}
        /// <summary>
        /// Read from the first hour in dictionary order, so a room with no hours throws
        /// InvalidOperationException from First. The value is not tied to the key under which
        /// LocalData stores the room.
        /// </summary>
        public int Roomnumber { get { return LocalDataHours.First().Value.RoomNumber; } }
       
        public Dictionary<DateTime, LocalDataHour> LocalDataHours { get; set; }

        public LocalDataHour GetLocalDataHour(int day, int month, int year, int hour) {
            // Builds a timestamp on the full hour with zero minutes and seconds. An invalid day,
            // month, year or hour makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return GetLocalDataHour(new DateTime(year, month, day, hour, 0, 0));
        }
        public LocalDataHour GetLocalDataHour(DateTime date) {
           // Needs an exact key match, so a time with minutes or seconds finds nothing unless an
           // hour was stored under that exact time. A missing hour returns null.
           return LocalDataHours.ContainsKey(date) ? LocalDataHours[date] : null;                
        }
        public List<LocalDataHour> GetLocalDataHoursByDateRange(DateTime start, DateTime end) {
            // Filters on each hour's Date over a half-open range, with start included and end
            // excluded. Returns a new list in dictionary order.
            return new List<LocalDataHour>(LocalDataHours.Values.Where(hour => hour.Date >= start && hour.Date < end));
        }
    }
}
