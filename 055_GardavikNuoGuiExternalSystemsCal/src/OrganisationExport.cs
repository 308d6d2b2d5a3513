/*
 * Builds the cooling-need calculation XML for one room's internal heat gains. The room export
 * creates one instance per organisation. Calling AddOrganisationSections walks each heat-gain
 * group in order. For each group it first registers the group's occupancy schedule in the shared
 * schedules element, then appends an Equipment, Lighting or Persons element to the room element
 * that refers to the schedule by number. Schedule numbers come from a UniqueNumbers object held by
 * the calculation, so each distinct schedule is written once and later groups reuse its number.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
	/// <summary>
	/// Turns one room's organisation data into XML. It reads only the domain objects and writes
	/// into the XElements passed in by the caller.
	/// </summary>
	internal class OrganisationExport
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(RoomExport));

		/// <summary>
		/// Copies the room from the parent export. UniqueNumbers is taken from the calculation at
		/// the top of a four-level parent chain, so schedule numbering is not local to this room or
		/// organisation.
		/// </summary>
		public OrganisationExport(RoomExport parentExport, OrganisationData organisation)
		{
			ParentExport = parentExport;
			UniqueNumbers = ParentExport.ParentExport.ParentExport.ParentExport.Calculation.UniqueNumbers;
			Organisation = organisation;
			Room = ParentExport.Room;
		}

		public RoomExport ParentExport { get; private set; }
		public UniqueNumbers UniqueNumbers { get; private set; }
		public OrganisationData Organisation { get; private set; }
		public Room Room { get; private set; }

		/// <summary>
		/// Public entry point. A room without internal heat gain organisation data stops the export
		/// with a CoolingNeedCalculationException instead of writing an empty room.
		/// </summary>
		public void AddOrganisationSections(XElement roomElement, XElement schedulesElement)
		{
			OrganisationIhg organisationIhg = Organisation.OrganisationIhg;

			if (organisationIhg != null)
			{
				AddOrganisationSectionsIhg(organisationIhg, roomElement, schedulesElement);
			}
			else
			{
				throw new CoolingNeedCalculationException(string.Format("Room '{0}' has no organisation data for the internal heat gains.", Room), this);
			}
		}

		/// <summary>
		/// A null group collection is an error. An empty collection writes nothing.
		/// </summary>
		private void AddOrganisationSectionsIhg(OrganisationIhg organisationIhg, XElement roomElement, XElement schedulesElement)
		{
			var groups = organisationIhg.Groups;

			if (groups != null)
			{
				foreach (OrganisationGroup ihgGroup in groups)
				{
					var ihgGroupName = FormattedWriter.CleanText(ihgGroup.Name, false);

					// A group without an occupancy period keeps schedule number 0. Its section is
					// still written, but this class adds no Schedule element numbered 0.
					int scheduleNumber = 0;
					var occupancyPeriod = ihgGroup.OccupancyPeriod;
					if (occupancyPeriod != null)
					{
						// The schedule is added before the section, so its number is known when
						// the section is built.
						scheduleNumber = AddScheduleSection(occupancyPeriod.Data, schedulesElement);
					}
					else
					{
						logger.Warn(string.Format("Room '{0}' has a group with missing schedule data.", Room));
					}

					// When a group's type-specific data is missing, only a warning is logged and
					// no section is written. Any schedule registered above stays in the schedules
					// element.
					switch (ihgGroup.IhgType)
					{
						case IhgType.Equipment:
							var ihgEquipment = ihgGroup.IhgEquipment;
							if (ihgEquipment != null)
							{
								roomElement.Add(GetEquipmentSection(ihgEquipment.Data, ihgGroupName, scheduleNumber));
							}
							else
							{
								logger.Warn(string.Format("Room '{0}' has a group with missing equipment data.", Room));
							}
							break;
						case IhgType.Lighting:
							var ihgLighting = ihgGroup.IhgLighting;
							if (ihgLighting != null)
							{
								roomElement.Add(GetLightingSection(ihgLighting.Data, ihgGroupName, scheduleNumber));
							}
							else
							{
								logger.Warn(string.Format("Room '{0}' has a group with missing lighting data.", Room));
							}
							break;
						case IhgType.Persons:
							var ihgPersons = ihgGroup.IhgPersons;
							if (ihgPersons != null)
							{
								roomElement.Add(GetPersonsSection(ihgPersons.Data, ihgGroupName, scheduleNumber));
							}
							else
							{
								logger.Warn(string.Format("Room '{0}' has a group with missing persons data.", Room));
							}
							break;
						default:
							// An IhgType value outside the three handled cases aborts the whole
							// export.
							throw new ArgumentOutOfRangeException();
					}
				}
			}
			else
			{
				throw new CoolingNeedCalculationException(string.Format("Room '{0}' has no organisation groups for the internal heat gains.", Room), this);
			}
		}

		/// <summary>
		/// The Power value is the group's gain converted by GetPowerInWatt for this room, written
		/// as a double.
		/// </summary>
		private XElement GetLightingSection(IhgLightingData lightingData, string lightingDataName, int scheduleNumber)
		{
			var lightingSection = new XElement("Lighting");

			lightingSection.Add(new XElement("Description", lightingDataName));

			// 2 == fly solver
			lightingSection.Add(new XElement("Level", 2));

			// 2 is always power per m2? see project_settings in .gbr xml
			var unit = GetPowerUnit(IhgPowerUnit.WattsPerSquareMeter);
			lightingSection.Add(new XElement("Unit", unit));

			// 1 means is not used.
			lightingSection.Add(new XElement("Identical", 1));

			var power = (double)lightingData.Ihg.GetPowerInWatt(Room);
			lightingSection.Add(new XElement("Power", power));

			// position of lighting on 2 == Suspend off the ceiling.
			lightingSection.Add(new XElement("Type", GetLightingPosition(lightingData.LightingEquipmentPosition)));
			lightingSection.Add(new XElement("CeilingLighted", lightingData.CeilingIsLighted ? 1 : 0));

			// TypeExhaust 1 stands for no lighting exhaust. ExtractedAirFlow is written only for
			// the exhaust types 2 to 4.
			int typeExhaust = GetTypeExhaust(lightingData);
			lightingSection.Add(new XElement("TypeExhaust", typeExhaust));

			if (typeExhaust != 1)
			{
				lightingSection.Add(new XElement("ExtractedAirFlow", GetExtractedAirFlow(lightingData.LightingEquipmentExhaustAmountType)));
			}

			lightingSection.Add(new XElement("ScheduleNr", scheduleNumber));

			return lightingSection;
		}

		/// <summary>
		/// Maps the exhaust amount to codes 1 to 4, from less than half of the space's required air
		/// up to the full amount. Any other value throws.
		/// </summary>
		private static int GetExtractedAirFlow(LightingEquipmentExhaustAmountType exhaustAmountType)
		{
			switch (exhaustAmountType)
			{
				case LightingEquipmentExhaustAmountType.LessThanHalfTheAirRequiredByTheSpace:
					return 1;
				case LightingEquipmentExhaustAmountType.EqualToHalfTheAirRequiredByTheSpace:
					return 2;
				case LightingEquipmentExhaustAmountType.MoreThanHalfTheAirRequiredBySpace:
					return 3;
				case LightingEquipmentExhaustAmountType.TheAmountOfAirRequiredByTheSpace:
					return 4;
				default:
					throw new ArgumentOutOfRangeException("exhaustAmountType");
			}
		}

		/// <summary>
		/// Starts at 1 and only changes when the lighting has an exhaust. The code mapping is
		/// OnThroughAdditionalPower 2, RecirculateToSpace 3 and Off 4, which does not follow the
		/// order of the case labels.
		/// </summary>
		private static int GetTypeExhaust(IhgLightingData lightingData)
		{
			int exhaust = 1;
			if (lightingData.HasLightingEquipmentExhaust)
			{
				switch (lightingData.LightingEquipmentExhaustType)
				{
					case LightingEquipmentExhaustType.OnThroughAdditionalPower:
						exhaust = 2;
						break;
					case LightingEquipmentExhaustType.Off:
						exhaust = 4;
						break;
					case LightingEquipmentExhaustType.RecirculateToSpace:
						exhaust = 3;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return exhaust;
		}

		/// <summary>
		/// Mounting position codes are Recessed 1, SuspendedOffTheCeiling 2 and Tube 3. Any other
		/// value throws.
		/// </summary>
		private static int GetLightingPosition(LightingEquipmentPosition lightingEquipmentPosition)
		{
			switch (lightingEquipmentPosition)
			{
				case LightingEquipmentPosition.Recessed:
					return 1;
				case LightingEquipmentPosition.SuspendedOffTheCeiling:
					return 2;
				case LightingEquipmentPosition.Tube:
					return 3;
				default:
					throw new ArgumentOutOfRangeException("lightingEquipmentPosition");
			}
		}

		/// <summary>
		/// The elements after Unit depend on the entered unit. Power-based units write Power and
		/// Sensible. Person-based units write Identical, Activity and CloValueSummer.
		/// </summary>
		private XElement GetPersonsSection(IhgPersonsData personsData, string personsDataName, int scheduleNumber)
		{
			var personsElement = new XElement("Persons");
			personsElement.Add(new XElement("Description", personsDataName));
			personsElement.Add(new XElement("Level", 2));

			switch (personsData.Ihg.Unit)
			{
				case IhgPowerPersonsUnit.WattsTotal:
					{
						var power = (double)personsData.Ihg.GetPowerInWatt(Room);
						var unit = GetPowerPersonsUnit(IhgPowerPersonsUnit.WattsPerSquareMeter);
						personsElement.Add(new XElement("Unit", unit));
						personsElement.Add(new XElement("Power", power));
						personsElement.Add(new XElement("Sensible", personsData.SensibleFraction.Value));
						break;
					}
				case IhgPowerPersonsUnit.WattsPerSquareMeter:
					{
						var power = (double)personsData.Ihg.GetPowerInWatt(Room);
						var unit = GetPowerPersonsUnit(IhgPowerPersonsUnit.WattsPerSquareMeter);
						personsElement.Add(new XElement("Unit", unit));
						personsElement.Add(new XElement("Power", power));
						personsElement.Add(new XElement("Sensible", personsData.SensibleFraction.Value));
						break;
					}
				// Identical receives the entered Power value unchanged.
				case IhgPowerPersonsUnit.WattsPerPerson:
					{
						var unit = GetPowerPersonsUnit(IhgPowerPersonsUnit.WattsPerPerson);
						personsElement.Add(new XElement("Unit", unit));
						personsElement.Add(new XElement("Identical", personsData.Ihg.Power));
						personsElement.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
						personsElement.Add(new XElement("CloValueSummer", personsData.Ihg.CloValueSummer.Value));
						break;
					}
				// Converts area per person into a count by dividing the heat-gain area. For
				// example, 100 m² at 10 m²/person gives 10. The unit code requested is
				// WattsPerPerson, so GetPowerPersonsUnit does not reach its throwing case here.
				case IhgPowerPersonsUnit.SquareMetersPerPerson:
					{
						var unit = GetPowerPersonsUnit(IhgPowerPersonsUnit.WattsPerPerson);
						personsElement.Add(new XElement("Unit", unit));
						personsElement.Add(new XElement("Identical", (double)Room.GetInternalHeatGainArea()/personsData.Ihg.Power));
						personsElement.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
						personsElement.Add(new XElement("CloValueSummer", personsData.Ihg.CloValueSummer.Value));
						break;
					}
				case IhgPowerPersonsUnit.PersonsPerSquareMeter:
					{
						var unit = GetPowerPersonsUnit(IhgPowerPersonsUnit.WattsPerPerson);
						personsElement.Add(new XElement("Unit", unit));
						// Multiplies the heat-gain area by the density. For example, 100 m² at 0.1
						// persons/m² gives 10.
						personsElement.Add(new XElement("Identical", (double)Room.GetInternalHeatGainArea()*personsData.Ihg.Power));
						personsElement.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
						personsElement.Add(new XElement("CloValueSummer", personsData.Ihg.CloValueSummer.Value));
						break;
					}
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Every branch ends with the schedule reference, which is 0 when the group had no
			// occupancy period.
			personsElement.Add(new XElement("ScheduleNr", scheduleNumber));

			return personsElement;
		}

		/// <summary>
		/// Returns a 1-based activity class. The value is 1 plus the number of allowed metabolic
		/// rates that are strictly below the given value, so the result ranges from 1 to 9.
		/// </summary>
		private static int GetActivityType(MetValue activityValue)
		{
			// The rates are sorted ascending so the loop below can stop at the first rate that is
			// not exceeded.
			var allowedActivities = new[]
			{
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.Seated),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.DeskWorkPersonalComputer),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.LightWork),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.SittingStanding),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.WalkingHorizontally5),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.WalkingHorizontally10),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.AverageOfficeWork),
				(double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.IntenseOfficeWork)
			}.OrderBy(met => met).ToArray();

			// Worked example with sorted rates a < b < c: a value equal to a breaks at index 0 and
			// gives 1. A value between b and c gives 2, then 3, then breaks at c, so the result is
			// 3. A value above all eight rates gives 9.
			int activityType = 1;
			for (int index = 0; index < allowedActivities.Length; index++)
			{
				if ((double)activityValue <= allowedActivities[index])
				{
					break;
				}
				activityType = index + 2;
			}

			return activityType;
		}

		/// <summary>
		/// Writes the same Level, Unit and Identical constants as the lighting section, followed by
		/// the gain in watts and its sensible fraction.
		/// </summary>
		private XElement GetEquipmentSection(IhgEquipmentData equipmentData, string equipmentDataName, int scheduleNumber)
		{
			var equipmentSection = new XElement("Equipment");

			equipmentSection.Add(new XElement("Description", equipmentDataName));

			// 2 == fly solver
			equipmentSection.Add(new XElement("Level", 2));

			// 2 is always power per m2? see project_settings in .gbr xml
			var unit = GetPowerUnit(IhgPowerUnit.WattsPerSquareMeter);
			equipmentSection.Add(new XElement("Unit", unit));

			// 1 means is not used.
			equipmentSection.Add(new XElement("Identical", 1));

			var power = (double)equipmentData.Ihg.GetPowerInWatt(Room);
			equipmentSection.Add(new XElement("Power", power));

			// the sensible fraction
			equipmentSection.Add(new XElement("Sensible", equipmentData.SensibleFraction.Value));

			equipmentSection.Add(new XElement("ScheduleNr", scheduleNumber));

			return equipmentSection;
		}

		/// <summary>
		/// Returns the schedule number for the given data. The Schedule element is only written the
		/// first time UniqueNumbers reports that data as new, so groups that share a schedule
		/// reference a single element.
		/// </summary>
		private int AddScheduleSection(ScheduleData<Fraction> scheduleData, XElement schedulesElement)
		{
			bool alreadyAdded;
			int scheduleNumber = UniqueNumbers.GetUniqueScheduleNumber(scheduleData, out alreadyAdded);
			
			if (!alreadyAdded)
			{
				var scheduleElement = new XElement("Schedule");

				scheduleElement.Add(new XElement("Number", scheduleNumber));

				var hoursElement = new XElement("Hours");
				scheduleElement.Add(hoursElement);

				// The array starts zero-filled, so missing hours are exported as 0.
				double[] hours = new double[24];

				// Only the first week day is exported as a single 24-hour profile. Any other week
				// days are ignored.
				var weekDaysCount = scheduleData.WeekDays.Count;
				if (weekDaysCount > 0)
				{
					// 1 day schedule
					var scheduleDay = scheduleData.WeekDays[0];

					var scheduleDayHours = scheduleDay.Hours.Count;
					if (scheduleDayHours < 24)
					{
						logger.Warn(string.Format("Room '{0}' has a group with a schedule day with only {1} hours instead of 24.", Room, scheduleDayHours));
					}

					// Copies as many hours as the day holds. The loop assumes no more than 24
					// entries, because the array has exactly 24 slots.
					for (int hour = 0; hour < scheduleDayHours; hour++)
					{
						hours[hour] = scheduleDay.Hours[hour].HourlyState.Value;
					}
				}
				else
				{
					logger.Warn(string.Format("Room '{0}' has a group without schedule days.", Room));
				}

				// Always writes exactly 24 Hour elements, each tagged with its 0-based hour
				// attribute.
				for (int hour = 0; hour < 24; hour++)
				{
					var hourElement = new XElement("Hour", hours[hour]);
					hourElement.SetAttributeValue("hour", hour);
					hoursElement.Add(hourElement);
				}

				schedulesElement.Add(scheduleElement);
			}
			// The number is returned whether or not a new element was added.
			return scheduleNumber;
		}

		/// <summary>
		/// Codes are Watts 1 and WattsPerSquareMeter 2. Any other unit throws.
		/// </summary>
		private static int GetPowerUnit(IhgPowerUnit powerUnit)
		{
			switch (powerUnit)
			{
				case IhgPowerUnit.Watts:
					return 1;
				case IhgPowerUnit.WattsPerSquareMeter:
					return 2;
				default:
					throw new ArgumentOutOfRangeException("powerUnit");
			}
		}

		/// <summary>
		/// Codes are total watts 1, W/m² 2 and W/person 3. Area and density units have no code and
		/// raise a CoolingNeedCalculationException, which is why the persons section converts them
		/// to per-person values before calling this method.
		/// </summary>
		private int GetPowerPersonsUnit(IhgPowerPersonsUnit powerUnit)
		{
			switch (powerUnit)
			{
				case IhgPowerPersonsUnit.WattsTotal:
					return 1;
				case IhgPowerPersonsUnit.WattsPerSquareMeter:
					return 2;
				case IhgPowerPersonsUnit.WattsPerPerson:
					return 3;
				case IhgPowerPersonsUnit.SquareMetersPerPerson:
				case IhgPowerPersonsUnit.PersonsPerSquareMeter:
					throw new CoolingNeedCalculationException("Power persons unit m2/person and persons/m2 is not yet supported for CoolingNeedCalculation", this);
				default:
					throw new ArgumentOutOfRangeException("powerUnit");
			}
		}
	}
}
