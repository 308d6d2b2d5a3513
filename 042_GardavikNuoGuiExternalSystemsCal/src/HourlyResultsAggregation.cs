/*
 * Summarizes hourly simulation results into XML. For each quantity, an entry method picks getters
 * from LocalDataHour or CentralDataHour by property name. It passes them to a private
 * AddEnergyTypeData or AddTemperatureTypeData overload, which appends a named child to the
 * caller's element and then fills it through AddEnergyData or AddTemperatureData with totals,
 * peaks and the times of those peaks. No state is kept between calls, so entry methods can run in
 * any order, but each call appends one more child: calling twice with the same name gives two
 * siblings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Holds only static helpers. Callers own the parent XElement, and these methods change it by
	/// appending children to it.
	/// </summary>
	class HourlyResultsAggregation
	{
		internal static void AddLocalTotalEnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyResults)
		{
			// Property names are resolved at runtime, so a renamed LocalHeating or LocalCooling
			// still compiles but fails here: GetProperty returns null and the GetGetMethod call
			// throws. CreateDelegate also needs the property to return exactly double, or it
			// throws ArgumentException.
			Func<LocalDataHour, double> methodHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalHeating").GetGetMethod());
			Func<LocalDataHour, double> methodCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalCooling").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}

		/// <summary>
		/// Same pattern as the local-total method, but reads the air-supply values of each room
		/// hour. The compiler picks this overload when a LocalDataHour collection is passed.
		/// </summary>
		internal static void AddCentralEnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyResults)
		{
			Func<LocalDataHour, double> methodHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("AirSupplyHeating").GetGetMethod());
			Func<LocalDataHour, double> methodCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("AirSupplyCooling").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}

		/// <summary>
		/// Differs from the previous overload only by its collection type, which decides which
		/// AddCentralEnergyData a call binds to.
		/// </summary>
		internal static void AddCentralEnergyData(XElement energyElement, string energyType, ICollection<CentralDataHour> hourlyResults)
		{
			Func<CentralDataHour, double> methodHeatingGet = (Func<CentralDataHour, double>)Delegate.CreateDelegate(typeof(Func<CentralDataHour, double>), typeof(CentralDataHour).GetProperty("HeaterCentral").GetGetMethod());
			Func<CentralDataHour, double> methodCoolingGet = (Func<CentralDataHour, double>)Delegate.CreateDelegate(typeof(Func<CentralDataHour, double>), typeof(CentralDataHour).GetProperty("CoolerCentral").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}

		/// <summary>
		/// Device1 and Device2 follow the same shape, so each device gets its own energy child
		/// under the name the caller passes.
		/// </summary>
		internal static void AddLocalDevice1EnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyResults)
		{
			Func<LocalDataHour, double> methodHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalHeatingDevice1").GetGetMethod());
			Func<LocalDataHour, double> methodCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalCoolingDevice1").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}

		internal static void AddLocalDevice2EnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyResults)
		{
			Func<LocalDataHour, double> methodHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalHeatingDevice2").GetGetMethod());
			Func<LocalDataHour, double> methodCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalCoolingDevice2").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}

		/// <summary>
		/// Reads TotalHeating and TotalCooling straight from each room hour, unlike the
		/// four-argument overload below, which adds local and central values itself.
		/// </summary>
		internal static void AddTotalEnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyResults)
		{
			Func<LocalDataHour, double> methodHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("TotalHeating").GetGetMethod());
			Func<LocalDataHour, double> methodCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("TotalCooling").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodHeatingGet, methodCoolingGet, hourlyResults);
		}
        
		/// <summary>
		/// Combines room and system data hour by hour: room LocalHeating/LocalCooling plus central
		/// HeaterCentral/CoolerCentral. Peaks are therefore found on the summed load, not on either
		/// part alone.
		/// </summary>
		internal static void AddTotalEnergyData(XElement energyElement, string energyType, ICollection<LocalDataHour> hourlyRoomResults, ICollection<CentralDataHour> hourlySystemResults)
		{
			Func<LocalDataHour, double> methodLocalHeatingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalHeating").GetGetMethod());
			Func<LocalDataHour, double> methodLocalCoolingGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("LocalCooling").GetGetMethod());
			Func<CentralDataHour, double> methodCentralHeatingGet = (Func<CentralDataHour, double>)Delegate.CreateDelegate(typeof(Func<CentralDataHour, double>), typeof(CentralDataHour).GetProperty("HeaterCentral").GetGetMethod());
			Func<CentralDataHour, double> methodCentralCoolingGet = (Func<CentralDataHour, double>)Delegate.CreateDelegate(typeof(Func<CentralDataHour, double>), typeof(CentralDataHour).GetProperty("CoolerCentral").GetGetMethod());

			AddEnergyTypeData(energyElement, energyType, methodLocalHeatingGet, methodLocalCoolingGet, hourlyRoomResults, methodCentralHeatingGet, methodCentralCoolingGet, hourlySystemResults);
		}

		private static void AddEnergyTypeData(XElement energyElement, string energyType, Func<LocalDataHour, double> methodHeatingGet, Func<LocalDataHour, double> methodCoolingGet, ICollection<LocalDataHour> hourlyResults)
		{
			// XElement turns energyType into an XName, so it must be a valid XML element name or
			// the constructor throws.
			XElement energyTypeElement = new XElement(energyType);
			// The child is attached before its values are computed. If an aggregate below throws
			// on empty input, the parent keeps an empty child.
			energyElement.Add(energyTypeElement);

			// Energy is the sum of the hourly values scaled by 0.001; hours of 1500 and 2500 give
			// 4.0. An empty collection gives 0 here, but the unseeded Aggregate below throws
			// InvalidOperationException.
			double totalHeatingEnergy = hourlyResults.Sum(res => methodHeatingGet(res) * 0.001);
			// Aggregate without a seed starts from the first hour. The strict > keeps the earlier
			// hour on ties, and the null check only lets a null first item be replaced.
			LocalDataHour hourlyResultHeatingPowerMax = hourlyResults.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || methodHeatingGet(dataHour) > methodHeatingGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			// The peak is the raw hourly value, not scaled by 0.001.
			double maxHeatingPower = methodHeatingGet(hourlyResultHeatingPowerMax);

			// Cooling is negated, so negative cooling readings add up to positive energy: hours of
			// -2000 and -500 give 2.5.
			double totalCoolingEnergy = hourlyResults.Sum(res => -methodCoolingGet(res) * 0.001);
			// Comparing negated values picks the hour with the most negative raw cooling. Of -2000
			// and -500 it picks -2000 and reports 2000 as the peak.
			LocalDataHour hourlyResultCoolingPowerMax = hourlyResults.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || -methodCoolingGet(dataHour) > -methodCoolingGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			double maxCoolingPower = -methodCoolingGet(hourlyResultCoolingPowerMax);

			AddEnergyData(energyTypeElement, totalHeatingEnergy, maxHeatingPower, hourlyResultHeatingPowerMax.Date, totalCoolingEnergy, maxCoolingPower, hourlyResultCoolingPowerMax.Date);
		}

		/// <summary>
		/// Repeats the LocalDataHour overload step by step for CentralDataHour, including the 0.001
		/// scaling, cooling negation and tie rule.
		/// </summary>
		private static void AddEnergyTypeData(XElement energyElement, string energyType, Func<CentralDataHour, double> methodHeatingGet, Func<CentralDataHour, double> methodCoolingGet, ICollection<CentralDataHour> hourlyResults)
		{
			XElement energyTypeElement = new XElement(energyType);
			energyElement.Add(energyTypeElement);

			double totalHeatingEnergy = hourlyResults.Sum(res => methodHeatingGet(res) * 0.001);
			CentralDataHour hourlyResultHeatingPowerMax = hourlyResults.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || methodHeatingGet(dataHour) > methodHeatingGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			double maxHeatingPower = methodHeatingGet(hourlyResultHeatingPowerMax);

			double totalCoolingEnergy = hourlyResults.Sum(res => -methodCoolingGet(res) * 0.001);
			CentralDataHour hourlyResultCoolingPowerMax = hourlyResults.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || -methodCoolingGet(dataHour) > -methodCoolingGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			double maxCoolingPower = -methodCoolingGet(hourlyResultCoolingPowerMax);

			AddEnergyData(energyTypeElement, totalHeatingEnergy, maxHeatingPower, hourlyResultHeatingPowerMax.Date, totalCoolingEnergy, maxCoolingPower, hourlyResultCoolingPowerMax.Date);
		}

		private static void AddEnergyTypeData(XElement energyElement, string energyType,
			Func<LocalDataHour, double> methodLocalHeatingGet, Func<LocalDataHour, double> methodLocalCoolingGet, IEnumerable<LocalDataHour> hourlyRoomResults,
			Func<CentralDataHour, double> methodCentralHeatingGet, Func<CentralDataHour, double> methodCentralCoolingGet, IEnumerable<CentralDataHour> hourlySystemResults)
		{
			XElement energyTypeElement = new XElement(energyType);
			energyElement.Add(energyTypeElement);

			// Room hours are grouped by Date and inner-joined to system hours on Date, so a date
			// missing on either side is left out of every total and peak. A system hour pairs with
			// the whole room group for its date, so two system hours sharing a date each bring
			// that group in. ToArray keeps the join from rerunning for each pass below.
			var joinedData = (from systemData in hourlySystemResults
							  join roomGroupData in hourlyRoomResults.GroupBy(res => res.Date) on systemData.Date equals roomGroupData.Key
							  select new { RoomData = roomGroupData, SystemData = systemData }).ToArray();

			// For each hour, the rooms' local values are summed and the central value added before
			// scaling. Rooms at 300 and 500 with central 1200 make 2000, which adds 2.0 to the
			// total.
			double totalHeatingEnergy = joinedData.Sum(res => (res.RoomData.Sum(methodLocalHeatingGet) + methodCentralHeatingGet(res.SystemData)) * 0.001);
			// Hour sums are recomputed in every comparison. Ties keep the earlier joined hour, and
			// an empty join throws InvalidOperationException.
			var hourlyResultHeatingPowerMax = joinedData.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || dataHour.RoomData.Sum(methodLocalHeatingGet) + methodCentralHeatingGet(dataHour.SystemData) > dataHourExtreme.RoomData.Sum(methodLocalHeatingGet) + methodCentralHeatingGet(dataHourExtreme.SystemData) ? dataHour : dataHourExtreme);
			double maxHeatingPower = hourlyResultHeatingPowerMax.RoomData.Sum(methodLocalHeatingGet) + methodCentralHeatingGet(hourlyResultHeatingPowerMax.SystemData);

			// The negation wraps the combined sum, so room and central cooling are added first and
			// then flipped: rooms -300 and -200 with central -500 contribute 1.0.
			double totalCoolingEnergy = joinedData.Sum(res => -(res.RoomData.Sum(methodLocalCoolingGet) + methodCentralCoolingGet(res.SystemData)) * 0.001);
			var hourlyResultCoolingPowerMax = joinedData.Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || -(dataHour.RoomData.Sum(methodLocalCoolingGet) + methodCentralCoolingGet(dataHour.SystemData)) > -(dataHourExtreme.RoomData.Sum(methodLocalCoolingGet) + methodCentralCoolingGet(dataHourExtreme.SystemData)) ? dataHour : dataHourExtreme);
			double maxCoolingPower = -(hourlyResultCoolingPowerMax.RoomData.Sum(methodLocalCoolingGet) + methodCentralCoolingGet(hourlyResultCoolingPowerMax.SystemData));

			// Peak dates come from the system hour, which by the join condition equals the room
			// group's key.
			AddEnergyData(energyTypeElement, totalHeatingEnergy, maxHeatingPower, hourlyResultHeatingPowerMax.SystemData.Date, totalCoolingEnergy, maxCoolingPower, hourlyResultCoolingPowerMax.SystemData.Date);
		}


        
		/// <summary>
		/// Writes eight children in a fixed order: energy, peak, weekday number and peak date for
		/// heating, then the same four for cooling. Dates use ToString("g"), the current culture's
		/// short date and short time pattern, so that text varies with culture.
		/// </summary>
		private static void AddEnergyData(XElement energyTypeElement, double totalHeatingEnergy, double maxHeatingPower, DateTime maxHeatingPowerDate, double totalCoolingEnergy, double maxCoolingPower, DateTime maxCoolingPowerDate)
		{
			energyTypeElement.Add(new XElement("HeatingEnergy", totalHeatingEnergy));
			energyTypeElement.Add(new XElement("HeatingPower", maxHeatingPower));
			// Weekday numbers run from Monday 1 to Sunday 7 through GetDayOfWeekNumber, unlike
			// DayOfWeek, where Sunday is 0.
			energyTypeElement.Add(new XElement("HeatingPowerDateDaynr", GetDayOfWeekNumber(maxHeatingPowerDate.DayOfWeek)));
			energyTypeElement.Add(new XElement("HeatingPowerDate", maxHeatingPowerDate.ToString("g")));
			energyTypeElement.Add(new XElement("CoolingEnergy", totalCoolingEnergy));
			energyTypeElement.Add(new XElement("CoolingPower", maxCoolingPower));
			energyTypeElement.Add(new XElement("CoolingPowerDateDaynr", GetDayOfWeekNumber(maxCoolingPowerDate.DayOfWeek)));
			energyTypeElement.Add(new XElement("CoolingPowerDate", maxCoolingPowerDate.ToString("g")));
		}

		/// <summary>
		/// With forCountingHours true, the min and max search only considers hours whose
		/// CountingHour is above zero; with false, every hour counts.
		/// </summary>
		internal static void AddAirTemperatureData(XElement periodElement, ICollection<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			Func<LocalDataHour, double> methodTemperatureGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("AirTemperature").GetGetMethod());

			AddTemperatureTypeData(periodElement, "Air", methodTemperatureGet, hourlyResults, forCountingHours);
		}

		internal static void AddComfortTemperatureData(XElement periodElement, ICollection<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			Func<LocalDataHour, double> methodTemperatureGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("ComfortTemperature").GetGetMethod());

			AddTemperatureTypeData(periodElement, "Comfort", methodTemperatureGet, hourlyResults, forCountingHours);
		}

		internal static void AddOutsideTemperatureData(XElement periodElement, ICollection<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			Func<LocalDataHour, double> methodTemperatureGet = (Func<LocalDataHour, double>)Delegate.CreateDelegate(typeof(Func<LocalDataHour, double>), typeof(LocalDataHour).GetProperty("OutsideTemperature").GetGetMethod());

			AddTemperatureTypeData(periodElement, "Outside", methodTemperatureGet, hourlyResults, forCountingHours);
		}

		/// <summary>
		/// Creates a child named by the caller (Air, Comfort or Outside above) and fills it with
		/// the lowest and highest value and when each occurred.
		/// </summary>
		private static void AddTemperatureTypeData(XElement periodElement, string temperatureType, Func<LocalDataHour, double> methodTemperatureGet, ICollection<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			XElement temperatureTypeElement = new XElement(temperatureType);
			periodElement.Add(temperatureTypeElement);

			// Min and max are two separate filtered passes. If filtering leaves no hours, the
			// first call throws InvalidOperationException after the empty child is already
			// appended.
			LocalDataHour hourlyResultMin = GetHourlyResultWithMinValue(methodTemperatureGet, hourlyResults, forCountingHours);
			LocalDataHour hourlyResultMax = GetHourlyResultWithMaxValue(methodTemperatureGet, hourlyResults, forCountingHours);
			AddTemperatureData(temperatureTypeElement, methodTemperatureGet(hourlyResultMin), hourlyResultMin.Date, methodTemperatureGet(hourlyResultMax), hourlyResultMax.Date);
		}

		private static LocalDataHour GetHourlyResultWithMinValue(Func<LocalDataHour, double> methodValueGet, IEnumerable<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			// The filter runs before aggregation, so with forCountingHours true an hour with
			// CountingHour 0 can never be the minimum even if it is the coldest. The strict <
			// keeps the earliest of equal minima: for 18, 16, 16 the second hour wins.
			LocalDataHour hourlyResultMin = hourlyResults.Where(dataHour => !forCountingHours || dataHour.CountingHour > 0).Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || methodValueGet(dataHour) < methodValueGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			return hourlyResultMin;
		}

		private static LocalDataHour GetHourlyResultWithMaxValue(Func<LocalDataHour, double> methodValueGet, IEnumerable<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			// Mirrors the minimum search with >, so for 22, 25, 25 the second hour is reported.
			LocalDataHour hourlyResultMax = hourlyResults.Where(dataHour => !forCountingHours || dataHour.CountingHour > 0).Aggregate(
				(dataHourExtreme, dataHour) => dataHourExtreme == null || methodValueGet(dataHour) > methodValueGet(dataHourExtreme) ? dataHour : dataHourExtreme);
			return hourlyResultMax;
		}

		/// <summary>
		/// Writes six children in the order Min, its weekday number and date, then Max, its weekday
		/// number and date, with dates in the current culture's "g" format.
		/// </summary>
		private static void AddTemperatureData(XElement temperatureTypeElement, double minTemperature, DateTime minTemperatureDate, double maxTemperature, DateTime maxTemperatureDate)
		{
			temperatureTypeElement.Add(new XElement("Min", minTemperature));
			temperatureTypeElement.Add(new XElement("DateMinDaynr", GetDayOfWeekNumber(minTemperatureDate.DayOfWeek)));
			temperatureTypeElement.Add(new XElement("DateMin", minTemperatureDate.ToString("g")));
			temperatureTypeElement.Add(new XElement("Max", maxTemperature));
			temperatureTypeElement.Add(new XElement("DateMaxDaynr", GetDayOfWeekNumber(maxTemperatureDate.DayOfWeek)));
			temperatureTypeElement.Add(new XElement("DateMax", maxTemperatureDate.ToString("g")));
		}

		/// <summary>
		/// Maps DayOfWeek to Monday-first numbering, Monday 1 through Saturday 6, with Sunday moved
		/// from 0 to 7.
		/// </summary>
		private static int GetDayOfWeekNumber(DayOfWeek dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case DayOfWeek.Sunday:
					return 7;
				case DayOfWeek.Monday:
					return 1;
				case DayOfWeek.Tuesday:
					return 2;
				case DayOfWeek.Wednesday:
					return 3;
				case DayOfWeek.Thursday:
					return 4;
				case DayOfWeek.Friday:
					return 5;
				case DayOfWeek.Saturday:
					return 6;
				// Reached only when an int outside 0 to 6 has been cast to DayOfWeek.
				default:
					throw new ArgumentOutOfRangeException("dayOfWeek");
			}
		}
	}
}
