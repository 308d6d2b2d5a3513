/*
 * Builds the XML results block for one room and appends it to a parent element. The constructor
 * fixes the room, the unique-number source and two overrun temperatures. AddResultsData writes the
 * room keys and description, then the General, Geometry, Energy, Temperatures and OverheatingHours
 * sections in that order. General and Geometry come from the room model, and geometry work is
 * handed to BuildingPartImport for each building part. Energy and temperature figures come from
 * HourlyResultsAggregation, and the comfort counts are computed here from the hourly PMV and air
 * temperature values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using Gardavik.NuoGui.DomainModel.Aspects;

using Gardavik.NuoGui.DomainModel.GeneralModel;

using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Every instance serves the single room given to its constructor, so a new import is created
	/// per room.
	/// </summary>
	internal class RoomResultsImport
	{
		private readonly Room _room;
		private readonly UniqueNumbers _uniqueNumbers;
		/// <summary>
		/// Thresholds for the two overheating-hour counts; they are also written out as-is so the
		/// reader sees which limits applied.
		/// </summary>
		private readonly AirTemperature _overrunTemperature1;
		private readonly AirTemperature _overrunTemperature2;
		/// <summary>
		/// Symmetric PMV bands: a limit of 0.5 counts hours above +0.5 as overheating and below
		/// -0.5 as underheating.
		/// </summary>
		private const double Pmv2Limit = 0.2;
		private const double Pmv5Limit = 0.5;
		private const double Pmv7Limit = 0.7;

		public RoomResultsImport(Room room, UniqueNumbers uniqueNumbers, AirTemperature overrunTemperature1, AirTemperature overrunTemperature2)
		{
			_room = room;
			_uniqueNumbers = uniqueNumbers;
			_overrunTemperature1 = overrunTemperature1;
			_overrunTemperature2 = overrunTemperature2;
		}

		/// <summary>
		/// The room element is attached to xmlParent before it is filled, so the sections appear
		/// under it in the order of the calls below. The lookups are only passed through to the
		/// geometry export.
		/// </summary>
		public void AddResultsData(XElement xmlParent, int internalRoomNumber, ICollection<LocalDataHour> hourlyResults, Dictionary<int, int> internalRoomNumberLookup, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup)
		{
			var roomElement = new XElement("room");
			roomElement.SetAttributeValue("roomnr", internalRoomNumber); // Internal key
			int uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);
			roomElement.SetAttributeValue("roomunr", uniqueRoomNumber); // Exported unique key
			xmlParent.Add(roomElement);

			roomElement.Add(new XElement("Number", internalRoomNumber));
			roomElement.Add(new XElement("UNumber", uniqueRoomNumber));
			roomElement.Add(new XElement("Description", FormattedWriter.CleanText(_room.ToString(), false)));
			
			AddGeneralData(roomElement);

			AddGeometryData(roomElement, internalRoomNumberLookup, internalConstructionNumberLookup);

			AddEnergyData(roomElement, hourlyResults);

			AddTemperatureData(roomElement, hourlyResults);

			AddComfortData(roomElement, hourlyResults);
		}

		private void AddGeneralData(XElement roomElement)
		{
			var generalElement = new XElement("General");
			roomElement.Add(generalElement);

			AddUsageFunction(generalElement);

			AddRoomType(generalElement);

			AddFloorArea(generalElement);

			AddVolume(generalElement);

			AddTimeSchedule(generalElement);

			AddPersonsIhgData(generalElement);
		}

		private void AddUsageFunction(XElement generalElement)
		{
			var data = new XElement("BuildingFunction", GetUsageFunction(_room.ActualOrganisation));
			generalElement.Add(data);
		}

		/// <summary>
		/// Several usage functions need a detail field to pick the code. For example, Health with
		/// DetailedHealthCareFunction.Accommodation gives 6, and any other health detail gives 5.
		/// An unlisted usage function throws InvalidOperationException, while an unlisted assembly
		/// or temporary-accommodation detail throws ArgumentOutOfRangeException, so new enum
		/// members must be added here before export.
		/// </summary>
		private static int GetUsageFunction(OrganisationData organisationData)
		{
			int usageFunction;
			switch (organisationData.UsageFunction)
			{
				case UsageFunction.Residence:
				case UsageFunction.ResidenceGroup:
					usageFunction = 1;
					break;
				case UsageFunction.Office:
					usageFunction = 2;
					break;
				case UsageFunction.Education:
					usageFunction = 7;
					break;
				case UsageFunction.Health:
					usageFunction = organisationData.DetailedHealthCareFunction == DetailedHealthCareFunction.Accommodation
						                ? 6
						                : 5;
					break;
				case UsageFunction.Morgues:
					usageFunction = 15;
					break;
				case UsageFunction.Industry:
					usageFunction = 8;
					break;
				case UsageFunction.Assembly:
					switch (organisationData.DetailedAssemblyFunction)
					{
						case DetailedAssemblyFunction.ThirdMonument:
						case DetailedAssemblyFunction.EventLocation:
						case DetailedAssemblyFunction.ConferenceCongress:
						case DetailedAssemblyFunction.Nightlife:
							usageFunction = 3;
							break;
						case DetailedAssemblyFunction.Sport:
							usageFunction = 4;
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					break;
				case UsageFunction.Sports:
					usageFunction = organisationData.DetailedSportsFunction == DetailedSportsFunction.Accommodation
						                ? 12
						                : 11;
					break;
				case UsageFunction.TemporaryAccommodation:
					switch (organisationData.DetailedTemporaryAccommodationFunction)
					{
						case DetailedTemporaryAccommodationFunction.Cell:
							usageFunction = 9;
							break;
						case DetailedTemporaryAccommodationFunction.ProttotypeCell:
							usageFunction = 10;
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					break;
				case UsageFunction.Retail:
					usageFunction = 13;
					break;
				case UsageFunction.Lodging:
					usageFunction = 14;
					break;
				default:
					var message = string.Format(
						CultureInfo.InvariantCulture,
						Resources.Exception_ValueNotHandledFormat,
						organisationData.UsageFunction);
					throw new InvalidOperationException(message);
			}
			return usageFunction;
		}

		private void AddRoomType(XElement generalElement)
		{
			var data = new XElement("Type", GetRoomType(_room.ActualOrganisation.RoomType));
			generalElement.Add(data);
		}

		/// <summary>
		/// The mapping is many-to-one: Occupying and All both give 1, Industry and EventLocation
		/// give 2, and Medical and Accommodation give 3. Any value not listed throws, so the whole
		/// room export fails.
		/// </summary>
		private static int GetRoomType(RoomType roomType)
		{
			int internalRoomType;
			switch (roomType)
			{
				case RoomType.Occupying: 
				case RoomType.All:
					internalRoomType = 1;
					break;
				case RoomType.Industry:
				case RoomType.EventLocation:
					internalRoomType = 2;
					break;
				case RoomType.Medical:
				case RoomType.Accommodation:
					internalRoomType = 3;
					break;
				case RoomType.Education:	
					internalRoomType = 7;
					break;
				case RoomType.Nightlife:
					internalRoomType = 8;
					break;
				case RoomType.Restaurant:
					internalRoomType = 11;
					break;
				case RoomType.Office:
					internalRoomType = 12;
					break;
				case RoomType.Sports:
					internalRoomType = 13;
					break;
				case RoomType.Misc:
					internalRoomType = 4;
					break;
				case RoomType.Traffic:
					internalRoomType = 5;
					break;
				case RoomType.Storage:
					internalRoomType = 6;
					break;
				case RoomType.Installations:
					internalRoomType = 10;
					break;
				case RoomType.Residential:
					internalRoomType = 9;
					break;
				default:
					throw new ArgumentOutOfRangeException("roomType");
			}
			return internalRoomType;
		}

		private void AddFloorArea(XElement generalElement)
		{
			var data = new XElement("FloorArea", _room.GetFloorArea().Value);
			generalElement.Add(data);
		}

		private void AddVolume(XElement generalElement)
		{
			var data = new XElement("Volume", _room.GetVolume().Value);
			generalElement.Add(data);
		}

		private void AddTimeSchedule(XElement generalElement)
		{
			LibraryItem<ScheduleData<bool>> schedule = _room.ActualRoomRequirements.Requirements.RequirementsSchedule;
			// A room with no requirements schedule still gets a TimeSchedule element, holding the
			// resource text instead of a name.
			string scheduleName = schedule != null ? schedule.Name : Resources.RoomResultsImport_EmptyTimeSchedule;
			var data = new XElement("TimeSchedule", scheduleName);
			generalElement.Add(data);
		}

		/// <summary>
		/// Values start as the library defaults and are replaced only when the room has a Persons
		/// group with IhgPersons set. If several Persons groups exist, only the first one is used.
		/// </summary>
		private void AddPersonsIhgData(XElement generalElement)
		{
			var activityValue = (double)IhgPowerPersons.DefaultActivityValue;
			var cloValueWinter = (double)IhgPowerPersons.DefaultCloValueWinter;
			var cloValueSummer = (double)IhgPowerPersons.DefaultCloValueSummer;

			OrganisationGroup personIhgGroup = _room.ActualOrganisation.OrganisationIhg.Groups.FirstOrDefault(g => g.IhgType == IhgType.Persons);
			if (personIhgGroup != null && personIhgGroup.IhgPersons != null)
			{
				activityValue = (double)personIhgGroup.IhgPersons.Data.Ihg.MetabolismBasedOnActivity;
				cloValueWinter = (double)personIhgGroup.IhgPersons.Data.Ihg.CloValueWinter;
				cloValueSummer = (double)personIhgGroup.IhgPersons.Data.Ihg.CloValueSummer;
			}

			var metabolism = new XElement("Metabolism", activityValue);
			generalElement.Add(metabolism);
			
			var clothingWinter = new XElement("CloWinter", cloValueWinter);
			generalElement.Add(clothingWinter);
			
			var clothingSummer = new XElement("CloSummer", cloValueSummer);
			generalElement.Add(clothingSummer);
		}

		private void AddGeometryData(XElement roomElement, Dictionary<int, int> internalRoomNumberLookup, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup)
		{
			var geometryElement = new XElement("Geometry");
			roomElement.Add(geometryElement);

			// The local numbering is built once, over all parts of the room, before any part is
			// exported, so each BuildingPartImport can resolve references to any other part of the
			// same room.
			Dictionary<int, int> internalBuildingPartNumberLookup = GetInternalBuildingPartNumbers();
			foreach (BuildingPart buildingPart in _room.GetBuildingParts())
			{
				var buildingPartImport = new BuildingPartImport(buildingPart, _room, _uniqueNumbers);
				buildingPartImport.AddBuildingPartData(geometryElement, internalRoomNumberLookup, internalConstructionNumberLookup, internalBuildingPartNumberLookup);
			}
		}

		/// <summary>
		/// Maps unique numbers to a 1-based sequence in the order GetBuildingParts returns the
		/// parts. A framed window uses two numbers, its frame first. For example, a wall and then a
		/// framed window give wall→1, frame→2, window→3. A repeated unique number is overwritten
		/// with the later value, but the counter still advances, which leaves a gap.
		/// </summary>
		private Dictionary<int, int> GetInternalBuildingPartNumbers()
		{
			var lookup = new Dictionary<int, int>();

			var number = 1;
			foreach (BuildingPart buildingPart in _room.GetBuildingParts())
			{
				if (buildingPart.IsWindowWithFrame)
				{
					int uniqueFrameNumber = _uniqueNumbers.GetUniqueFrameNumber(buildingPart);
					lookup[uniqueFrameNumber] = number++;
				}
				int uniqueBuildingPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
				lookup[uniqueBuildingPartNumber] = number++;
			}
			return lookup;
		}

		/// <summary>
		/// Each aggregation call adds its own named child under Energy, and the names are the
		/// labels passed in.
		/// </summary>
		private static void AddEnergyData(XElement roomElement, ICollection<LocalDataHour> hourlyResults)
		{
			var energyElement = new XElement("Energy");
			roomElement.Add(energyElement);

			HourlyResultsAggregation.AddLocalTotalEnergyData(energyElement, "Total", hourlyResults);
			HourlyResultsAggregation.AddCentralEnergyData(energyElement, "Central", hourlyResults);
			HourlyResultsAggregation.AddLocalDevice1EnergyData(energyElement, "Local1", hourlyResults);
			HourlyResultsAggregation.AddLocalDevice2EnergyData(energyElement, "Local2", hourlyResults);
			HourlyResultsAggregation.AddTotalEnergyData(energyElement, "RoomTotal", hourlyResults);
		}

		/// <summary>
		/// TotalPeriod, over all hours, is written before CountingPeriod, which keeps only hours
		/// with CountingHour above zero.
		/// </summary>
		private static void AddTemperatureData(XElement roomElement, ICollection<LocalDataHour> hourlyResults)
		{
			var temperaturesElement = new XElement("Temperatures");
			roomElement.Add(temperaturesElement);

			AddTemperatureData(temperaturesElement, hourlyResults, false);
			AddTemperatureData(temperaturesElement, hourlyResults, true);
		}

		private static void AddTemperatureData(XElement temperaturesElement, ICollection<LocalDataHour> hourlyResults, bool forCountingHours)
		{
			var tempElement = new XElement(forCountingHours ? "CountingPeriod" : "TotalPeriod");
			temperaturesElement.Add(tempElement);

			HourlyResultsAggregation.AddAirTemperatureData(tempElement, hourlyResults, forCountingHours);
			HourlyResultsAggregation.AddComfortTemperatureData(tempElement, hourlyResults, forCountingHours);
			HourlyResultsAggregation.AddOutsideTemperatureData(tempElement, hourlyResults, forCountingHours);
		}

		/// <summary>
		/// Every count here is restricted to counting hours. Each call re-runs a LINQ query over
		/// hourlyResults, so the collection is enumerated once per element.
		/// </summary>
		private void AddComfortData(XElement roomElement, ICollection<LocalDataHour> hourlyResults)
		{
			var comfortElement = new XElement("OverheatingHours");
			roomElement.Add(comfortElement);

			comfortElement.Add(new XElement("OverheatingTO1", _overrunTemperature1.Value));
			comfortElement.Add(new XElement("OverheatingTO2", _overrunTemperature2.Value));

			comfortElement.Add(new XElement("OverheatingHoursTO1", GetOverheatingHoursCount(hourlyResults, _overrunTemperature1, true)));
			comfortElement.Add(new XElement("OverheatingHoursTO2", GetOverheatingHoursCount(hourlyResults, _overrunTemperature2, true)));

			comfortElement.Add(new XElement("OverheatingHoursGTO", GetWeighedOverheatingHours(hourlyResults, true, true)));
			comfortElement.Add(new XElement("UnderheatingHoursGTO", GetWeighedOverheatingHours(hourlyResults, false, true)));

			comfortElement.Add(new XElement("OverheatingHoursPMV2", GetPmvHoursCount(hourlyResults, Pmv2Limit, true, true)));
			comfortElement.Add(new XElement("UnderheatingHoursPMV2", GetPmvHoursCount(hourlyResults, Pmv2Limit, false, true)));

			comfortElement.Add(new XElement("OverheatingHoursPMV5", GetPmvHoursCount(hourlyResults, Pmv5Limit, true, true)));
			comfortElement.Add(new XElement("UnderheatingHoursPMV5", GetPmvHoursCount(hourlyResults, Pmv5Limit, false, true)));

			comfortElement.Add(new XElement("OverheatingHoursPMV7", GetPmvHoursCount(hourlyResults, Pmv7Limit, true, true)));
			comfortElement.Add(new XElement("UnderheatingHoursPMV7", GetPmvHoursCount(hourlyResults, Pmv7Limit, false, true)));
		}

		/// <summary>
		/// The comparison is strict: with an overrun temperature of 25, an hour at exactly 25 is
		/// not counted and one at 25.1 is.
		/// </summary>
		private static int GetOverheatingHoursCount(IEnumerable<LocalDataHour> hourlyResults, AirTemperature overrunTemperature, bool forCountingHours)
		{
			return hourlyResults
				.Where(dataHour => (!forCountingHours || dataHour.CountingHour > 0))
				.Where(dataHour => dataHour.AirTemperature > (double)overrunTemperature)
				.Count();
		}

		/// <summary>
		/// Always selects hours by the 0.5 band, whatever the PMV limits used elsewhere, then sums
		/// a weight per selected hour, not a count. An hour at PMV -0.6 therefore counts toward
		/// underheating with the same weight as one at +0.6.
		/// </summary>
		private static double GetWeighedOverheatingHours(IEnumerable<LocalDataHour> hourlyResults, bool forOverrun, bool forCountingHours)
		{
			return GetPmvHours(hourlyResults, Pmv5Limit, forOverrun, forCountingHours)
				.Sum(dataHour => CalculateWeighedOverheatingHours(dataHour.Pmv));
		}

		/// <summary>
		/// The polynomial is in |PMV|, so the sign does not matter. At PMV 0.6 it gives 0.47 +
		/// 0.132 + 0.468 + 0.2095 - 0.0505 ≈ 1.229. It already gives 0.47 at PMV 0, but hours only
		/// reach it after the ±0.5 filter.
		/// </summary>
		private static double CalculateWeighedOverheatingHours(double pmv)
		{
			double absolutePmv = Math.Abs(pmv);
			return 0.47 + 0.22 * absolutePmv + 1.3 * Math.Pow(absolutePmv, 2) + 0.97 * Math.Pow(absolutePmv, 3) - 0.39 * Math.Pow(absolutePmv, 4);
		}

		private static int GetPmvHoursCount(IEnumerable<LocalDataHour> hourlyResults, double pmvLimit, bool forOverrun, bool forCountingHours)
		{
			return GetPmvHours(hourlyResults, pmvLimit, forOverrun, forCountingHours)
				.Count();
		}

		/// <summary>
		/// Returns a deferred query, so filtering happens again each time the caller counts or
		/// sums. Both bounds are strict: with limit 0.5, a PMV of exactly 0.5 or -0.5 falls in
		/// neither group.
		/// </summary>
		private static IEnumerable<LocalDataHour> GetPmvHours(IEnumerable<LocalDataHour> hourlyResults, double pmvLimit, bool forOverrun, bool forCountingHours)
		{
			return hourlyResults
				.Where(dataHour => (!forCountingHours || dataHour.CountingHour > 0))
				.Where(dataHour => forOverrun ? dataHour.Pmv > pmvLimit : dataHour.Pmv < -pmvLimit);
		}
	}
}
