/*
 * Builds the XML sections that describe a room's internal heat gains for the cooling need
 * calculation. AddOrganizationSections is the entry point. For each organization group it writes
 * one Schedule element per distinct occupancy schedule into the schedules element. It then adds an
 * Equipment, Lighting or Persons element to the room element, which points to that schedule by
 * number. Enum settings become the integer codes the output expects, and persons given per area
 * become a head count through the room's internal heat gain area. Problems that still allow export
 * are reported to the user; missing organization data, missing groups and unhandled enum values
 * throw.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class OrganizationExport
    {
        /// <summary>
        /// Tolerance for comparing a requested metabolic value with the standard activity values in
        /// GetActivityType. Differences within ±0.001 count as an exact match and raise no
        /// notification.
        /// </summary>
        private const double MetPrecision = 0.001;
        /// <summary>
        /// Upper limit for the exported summer clothing value. GetCloValue clamps larger values to
        /// this limit and reports the clamp.
        /// </summary>
        private const double MaxCloValue = 1.3;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomExport));
        /// <summary>
        /// Shared numbering service that hands out schedule numbers. Because it also reports
        /// whether a schedule already exists, the same schedule data is written only once and its
        /// number is reused across groups.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly RoomBase _room;
        /// <summary>
        /// Room aspect data for the calculation process given to the constructor. It is used for
        /// the organization data, for power conversion to watts and for the internal heat gain
        /// area.
        /// </summary>
        private readonly NativeRoomData _roomData;

        public OrganizationExport(UniqueNumbers uniqueNumbers, RoomBase room, CalculationProcessBase calculationProcess)
        {
            _uniqueNumbers = uniqueNumbers;
            _room = room;
            // The aspect data is fetched once here, so every section built by this instance reads
            // the same process-specific data.
            _roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
        }

        /// <summary>
        /// Requires the room's organization to carry internal heat gain data; without it the export
        /// stops with an exception instead of producing a room with no gains.
        /// </summary>
        public void AddOrganizationSections(XElement roomElement, XElement schedulesElement)
        {
            var organizationData = _roomData.Organization;
            var organizationIhg = organizationData.OrganisationIhg;
            if (organizationIhg != null)
            {
                AddOrganizationSectionsIhg(organizationIhg, roomElement, schedulesElement);
            }
            else
            {
                throw new CoolingNeedCalculationException($"Room '{_room}' has no organization data for the internal heat gains.");
            }
        }

        /// <summary>
        /// Groups are processed in collection order. Each group adds at most one section to
        /// roomElement and at most one new Schedule to schedulesElement. A null group collection is
        /// an error, while an empty one simply adds nothing.
        /// </summary>
        private void AddOrganizationSectionsIhg(OrganisationIhg organizationIhg, XElement roomElement, XElement schedulesElement)
        {
            IAssociationCollection<OrganisationGroup> groups = organizationIhg.Groups;
            if (groups != null)
            {
                foreach (OrganisationGroup group in groups)
                {
                    string name = FormattedWriter.CleanText(group.IhgName, false);
                    string typeName = ResourceEnumConverter.ConvertToString(group.IhgType).ToLower(CultureInfo.CurrentCulture);
                    var occupancyPeriod = group.OccupancyPeriod;
                    int scheduleNumber;
                    if (occupancyPeriod != null)
                    {
                        // The schedule is registered before the type-specific data is checked. A
                        // group whose equipment, lighting or persons data is missing therefore
                        // still leaves its schedule in schedulesElement, even though no section
                        // refers to it.
                        scheduleNumber = AddScheduleSection(occupancyPeriod.Data, schedulesElement);
                    }
                    else
                    {
                        Logger.NotifyUserFormat(ErrorKey.OccupancyPeriodNull, _room, typeName);
                        // A group without an occupancy period has no schedule number to refer to,
                        // so it is reported and skipped entirely.
                        continue;
                    }

                    switch (group.IhgType)
                    {
                        case IhgType.Equipment:
                            var equipment = group.IhgEquipment;
                            if (equipment != null)
                            {
                                roomElement.Add(GetEquipmentSection(equipment.Data, name, scheduleNumber));
                            }
                            else
                            {
                                Logger.NotifyUserFormat(ErrorKey.MissingRelatedProperties, _room, typeName);
                            }

                            break;
                        case IhgType.Lighting:
                            var lighting = group.IhgLighting;
                            if (lighting != null)
                            {
                                roomElement.Add(GetLightingSection(lighting.Data, name, scheduleNumber));
                            }
                            else
                            {
                                Logger.NotifyUserFormat(ErrorKey.MissingRelatedProperties, _room, typeName);
                            }

                            break;
                        case IhgType.Persons:
                            var persons = group.IhgPersons;
                            if (persons != null)
                            {
                                roomElement.Add(GetPersonsSection(persons.Data, name, scheduleNumber));
                            }
                            else
                            {
                                Logger.NotifyUserFormat(ErrorKey.MissingRelatedProperties, _room, typeName);
                            }

                            break;
                        default:
                            // Any gain type other than the three handled above aborts the whole
                            // export rather than being skipped.
                            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, group.IhgType));
                    }
                }
            }
            else
            {
                throw new CoolingNeedCalculationException($"Room '{_room}' has no organization groups for the internal heat gains.");
            }
        }

        /// <summary>
        /// Lighting power is always exported as an absolute wattage. The unit code is therefore
        /// fixed to the Watt code (2), and the count of identical items is fixed to 1.
        /// </summary>
        private XElement GetLightingSection(IhgLightingData lightingData, string lightingDataName, int scheduleNumber)
        {
            var section = new XElement("Lighting");

            section.Add(new XElement("Description", lightingDataName));
            section.Add(new XElement("Level", 2));
            var unit = GetPowerUnit(IhgPowerUnit.Watt);
            section.Add(new XElement("Unit", unit));

            section.Add(new XElement("Identical", 1));
            // GetPowerInWatt converts the stored gain into watts using the room data. This is why
            // the Watt unit can be written regardless of how the gain was entered.
            var power = _roomData.GetPowerInWatt(lightingData.Ihg);
            section.Add(new XElement("Power", power));
            section.Add(new XElement("Type", GetLightingPosition(lightingData.LightingEquipmentPosition)));
            section.Add(new XElement("CeilingLighted", lightingData.CeilingIsLighted ? 1 : 0));
            var typeExhaust = GetTypeExhaust(lightingData);
            section.Add(new XElement("TypeExhaust", typeExhaust));
            // Code 1 from GetTypeExhaust means no luminaire exhaust. The extracted air flow
            // element is only written when an exhaust path exists, so the flow amount is never
            // read for lighting without exhaust.
            if (typeExhaust != 1)
            {
                section.Add(new XElement("ExtractedAirFlow", GetExtractedAirFlow(lightingData.LightingEquipmentExhaustAmountType)));
            }

            section.Add(new XElement("ScheduleNr", scheduleNumber));
            return section;
        }

        /// <summary>
        /// Maps the exhaust flow rate per 100 W of lighting to codes 1 to 4 in increasing order of
        /// flow: 20, 30, 50 and 100 m³/h per 100 W. Any other value throws.
        /// </summary>
        private static int GetExtractedAirFlow(LightingEquipmentExhaustAmountType exhaustAmountType)
        {
            int typeExhaust;
            switch (exhaustAmountType)
            {
                case LightingEquipmentExhaustAmountType.FlowRate20Meter3PerHourPer100Watt:
                    typeExhaust = 1;
                    break;
                case LightingEquipmentExhaustAmountType.FlowRate30Meter3PerHourPer100Watt:
                    typeExhaust = 2;
                    break;
                case LightingEquipmentExhaustAmountType.FlowRate50Meter3PerHourPer100Watt:
                    typeExhaust = 3;
                    break;
                case LightingEquipmentExhaustAmountType.FlowRate100Meter3PerHourPer100Watt:
                    typeExhaust = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(exhaustAmountType));
            }

            return typeExhaust;
        }

        /// <summary>
        /// Returns 1 when the lighting has no exhaust, whatever exhaust type is stored. Otherwise
        /// the code is 2 for an insulated duct, 4 for an uninsulated duct and 3 for a plenum. The
        /// codes do not follow the enum's order.
        /// </summary>
        private static int GetTypeExhaust(IhgLightingData lightingData)
        {
            var typeExhaust = 1;
            if (lightingData.HasLightingEquipmentExhaust)
            {
                switch (lightingData.LightingEquipmentExhaustType)
                {
                    case LightingEquipmentExhaustType.ViaInsulatedDuct:
                        typeExhaust = 2;
                        break;
                    case LightingEquipmentExhaustType.ViaUnInsulatedDuct:
                        typeExhaust = 4;
                        break;
                    case LightingEquipmentExhaustType.ViaPlenum:
                        typeExhaust = 3;
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, lightingData.LightingEquipmentExhaustType));
                }
            }

            return typeExhaust;
        }

        /// <summary>
        /// Mounting codes: built-on is 1, built-in is 2 and hanging is 3. Any other position
        /// throws.
        /// </summary>
        private static int GetLightingPosition(LightingEquipmentPosition lightingEquipmentPosition)
        {
            int number;
            switch (lightingEquipmentPosition)
            {
                case LightingEquipmentPosition.BuiltOn:
                    number = 1;
                    break;
                case LightingEquipmentPosition.BuiltIn:
                    number = 2;
                    break;
                case LightingEquipmentPosition.Hanging:
                    number = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(lightingEquipmentPosition));
            }

            return number;
        }

        /// <summary>
        /// The Persons section takes one of two shapes. Wattage input writes Unit, Power and
        /// Sensible. Person-count input writes Unit, Identical, Activity and CloValueSummer. Both
        /// shapes end with ScheduleNr.
        /// </summary>
        private XElement GetPersonsSection(IhgPersonsData personsData, string personsDataName, int scheduleNumber)
        {
            var section = new XElement("Persons");

            section.Add(new XElement("Description", personsDataName));
            section.Add(new XElement("Level", 2));

            switch (personsData.Ihg.Unit)
            {
                case IhgPowerPersonsUnit.WattPerMeter2:
                    // A gain given per m² is converted to total watts and exported with the Watt
                    // unit code, not the per-area code. If the conversion fails, the user is
                    // notified and 0 W is written, so the export continues.
                    if (!_roomData.TryGetPowerInWatt(personsData.Ihg, out var watts))
                    {
                        Logger.NotifyUserFormat(_room, ErrorKey.InternalHeatGains, _room.ToString());
                        watts = 0;
                    }

                    var wattsUnit = GetPowerPersonsUnit(IhgPowerPersonsUnit.Watt);
                    section.Add(new XElement("Unit", wattsUnit));
                    section.Add(new XElement("Power", watts));
                    section.Add(new XElement("Sensible", personsData.SensibleFraction.Value));
                    break;
                case IhgPowerPersonsUnit.Watt:
                    if (!_roomData.TryGetPowerInWatt(personsData.Ihg, out var wattsSensibleLatent))
                    {
                        Logger.NotifyUserFormat(_room, ErrorKey.InternalHeatGains, _room.ToString());
                        wattsSensibleLatent = 0;
                    }

                    var wattsSensibleLatentUnit = GetPowerPersonsUnit(IhgPowerPersonsUnit.Watt);
                    section.Add(new XElement("Unit", wattsSensibleLatentUnit));
                    section.Add(new XElement("Power", wattsSensibleLatent));
                    section.Add(new XElement("Sensible", personsData.SensibleFraction.Value));
                    break;
                // The stored power value is used directly as the number of identical persons.
                // Their heat output is described through the activity code and the clothing value
                // instead of a wattage.
                case IhgPowerPersonsUnit.Persons:
                    var personsUnit = GetPowerPersonsUnit(IhgPowerPersonsUnit.Persons);
                    section.Add(new XElement("Unit", personsUnit));
                    section.Add(new XElement("Identical", personsData.Ihg.Power));
                    section.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
                    section.Add(new XElement("CloValueSummer", GetCloValue(personsData.Ihg.CloValueSummer)));
                    break;
                case IhgPowerPersonsUnit.Meter2PerPerson:
                    // Both per-area inputs are exported with the Persons unit code. The count is
                    // converted first, which avoids the exception GetPowerPersonsUnit throws for
                    // the two per-area units.
                    var areaPerPersonUnit = GetPowerPersonsUnit(IhgPowerPersonsUnit.Persons);
                    section.Add(new XElement("Unit", areaPerPersonUnit));
                    // The resulting count can be fractional. For example, 50 m² at 10 m² per
                    // person gives 5, and 50 m² at 12 m² per person gives about 4.17.
                    section.Add(new XElement("Identical", GetNumberOfPersonsFromAreaPerPerson(personsData.Ihg.Power)));
                    section.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
                    section.Add(new XElement("CloValueSummer", GetCloValue(personsData.Ihg.CloValueSummer)));
                    break;
                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    var personsPerAreaUnit = GetPowerPersonsUnit(IhgPowerPersonsUnit.Persons);
                    section.Add(new XElement("Unit", personsPerAreaUnit));
                    section.Add(new XElement("Identical", GetNumberOfPersonsFromPersonPerArea(personsData.Ihg.Power)));
                    section.Add(new XElement("Activity", GetActivityType(personsData.Ihg.ActivityValue)));
                    section.Add(new XElement("CloValueSummer", GetCloValue(personsData.Ihg.CloValueSummer)));
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, personsData.Ihg.Unit));
            }

            section.Add(new XElement("ScheduleNr", scheduleNumber));
            return section;
        }

        /// <summary>
        /// Area per person is turned into a count by dividing the room's internal heat gain area by
        /// it. Values of 0.01 or less are treated as invalid, which avoids dividing by zero or a
        /// tiny number; they are reported and give 0 persons.
        /// </summary>
        private double GetNumberOfPersonsFromAreaPerPerson(double areaPerPerson)
        {
            double personsCount;
            if (areaPerPerson > 0.01)
            {
                personsCount = _roomData.GetInternalHeatGainArea() / areaPerPerson;
            }
            else
            {
                Logger.NotifyUserFormat(_room, ErrorKey.InternalHeatGains, _room.ToString());
                personsCount = 0;
            }

            return personsCount;
        }

        /// <summary>
        /// Multiplies the internal heat gain area by the density. For example, 50 m² at 0.1 persons
        /// per m² gives 5 persons. A zero density gives 0, and no notification is raised.
        /// </summary>
        private double GetNumberOfPersonsFromPersonPerArea(double personPerArea)
        {
            return _roomData.GetInternalHeatGainArea() * personPerArea;
        }

        /// <summary>
        /// The seven standard activities are sorted by metabolic value, and the code is the 1-based
        /// position in that order. It is the first activity whose value is not more than
        /// MetPrecision below the requested value. For example, with hypothetical sorted values
        /// 0.8, 1.0 and 1.2 and a request of 1.1: the first two lie too far below, so 1.2 is chosen
        /// as code 3. Because 1.2 exceeds 1.1 by more than the tolerance, the user is told which
        /// activity was used.
        /// </summary>
        private static int GetActivityType(MetValue activityValue)
        {
            var activityTypes = new[]
            {
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.Resting), ActivityType.Resting),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.ActiveSports), ActivityType.ActiveSports),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.Typing), ActivityType.Typing),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.LightActiveSittingWork), ActivityType.LightActiveSittingWork),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.SittingDeskWork), ActivityType.SittingDeskWork),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.LightActiveStandingWork), ActivityType.LightActiveStandingWork),
                ((double)IhgPowerPersons.GetMetabolismPerPersonBasedOnActivity(ActivityType.HeavySports), ActivityType.HeavySports),
            }
            .OrderBy(x => x.Item1)
            .ToArray();

            var type = 1;
            var activityType = ActivityType.Resting;
            for (var i = 0; i < activityTypes.Length; i++)
            {
                type = i + 1;
                activityType = activityTypes[i].Item2;
                var delta = activityTypes[i].Item1 - (double)activityValue;
                // A candidate at or above the request, within the tolerance, is accepted. A
                // candidate more than the tolerance above it means the request was rounded up to
                // the next standard activity, which is worth a notification.
                if (delta >= -MetPrecision)
                {
                    if (delta > MetPrecision)
                    {
                        Logger.NotifyUserFormat(ErrorKey.ActivityType, ResourceEnumConverter.ConvertToString(activityType));
                    }

                    return type;
                }
            }

            // Reached only when the request exceeds every standard value by more than the
            // tolerance. The last and highest activity (code 7) is then used and reported.
            Logger.NotifyUserFormat(ErrorKey.ActivityType, ResourceEnumConverter.ConvertToString(activityType));
            return type;
        }

        /// <summary>
        /// Values up to and including 1.3 pass through unchanged. Anything higher is replaced by
        /// 1.3, and a notification carrying the limit is raised.
        /// </summary>
        private static double GetCloValue(CloValue cloValue)
        {
            var limit = (double)cloValue;
            if (limit <= MaxCloValue)
            {
                return limit;
            }

            Logger.NotifyUserFormat(ErrorKey.ExportCloValueLimit, new object[] { MaxCloValue });
            return MaxCloValue;
        }

        /// <summary>
        /// Equipment follows the same fixed Watt unit and single identical item as lighting. It
        /// adds a sensible fraction and has no exhaust settings.
        /// </summary>
        private XElement GetEquipmentSection(IhgEquipmentData equipmentData, string equipmentDataName, int scheduleNumber)
        {
            var section = new XElement("Equipment");

            section.Add(new XElement("Description", equipmentDataName));
            section.Add(new XElement("Level", 2));
            var unit = GetPowerUnit(IhgPowerUnit.Watt);
            section.Add(new XElement("Unit", unit));
            section.Add(new XElement("Identical", 1));
            var power = _roomData.GetPowerInWatt(equipmentData.Ihg);
            section.Add(new XElement("Power", power));
            section.Add(new XElement("Sensible", equipmentData.SensibleFraction.Value));
            section.Add(new XElement("ScheduleNr", scheduleNumber));
            return section;
        }

        /// <summary>
        /// Returns the schedule number for the data. A new Schedule element is only written when
        /// the numbering service reports that the schedule is not yet known. Otherwise the existing
        /// number is returned and nothing is added.
        /// </summary>
        private int AddScheduleSection(ScheduleData<Fraction> scheduleData, XElement schedulesElement)
        {
            var scheduleNumber = _uniqueNumbers.GetUniqueScheduleNumber(scheduleData, out var scheduleExists);
            if (!scheduleExists)
            {
                var section = new XElement("Schedule");

                section.Add(new XElement("Number", scheduleNumber));
                var hoursElement = new XElement("Hours");
                section.Add(hoursElement);
                // The array starts as zeros, so hours missing from the source stay at 0 in the
                // output and an empty schedule becomes 24 zero hours.
                var values = new double[24];
                var count = scheduleData.WeekDays.Count;
                if (count == 0)
                {
                    Logger.Warn($"Room '{_room}' has a group without schedule days.");
                }
                else if (count > 0)
                {
                    // Only the first day in WeekDays is exported. Every group is represented by a
                    // single 24-hour profile.
                    var scheduleDay = scheduleData.WeekDays[0];
                    var hourCount = scheduleDay.Hours.Count;
                    if (hourCount < 24)
                    {
                        Logger.Warn($"Room '{_room}' has a group with a schedule day with only {hourCount} hours instead of 24.");
                    }

                    for (var i = 0; i < hourCount; i++)
                    {
                        values[i] = scheduleDay.Hours[i].HourlyState.Value;
                    }
                }

                // Exactly 24 Hour elements are always written, each with an hour attribute from 0
                // to 23, whatever number of hours the source day had.
                for (var i = 0; i < 24; i++)
                {
                    var hourElement = new XElement("Hour", values[i]);
                    hourElement.SetAttributeValue("hour", i);
                    hoursElement.Add(hourElement);
                }

                schedulesElement.Add(section);
            }

            return scheduleNumber;
        }

        /// <summary>
        /// Power unit codes: per m² is 1 and watt is 2. The callers in this class only pass Watt.
        /// </summary>
        private static int GetPowerUnit(IhgPowerUnit powerUnit)
        {
            int unit;
            switch (powerUnit)
            {
                case IhgPowerUnit.WattPerMeter2:
                    unit = 1;
                    break;
                case IhgPowerUnit.Watt:
                    unit = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(powerUnit));
            }

            return unit;
        }

        /// <summary>
        /// Person power unit codes: per m² is 1, watt is 2 and persons is 3. The two per-area units
        /// throw here. GetPersonsSection therefore never passes them and maps them to the Persons
        /// code after converting them to a count.
        /// </summary>
        private int GetPowerPersonsUnit(IhgPowerPersonsUnit powerUnit)
        {
            int unit;
            switch (powerUnit)
            {
                case IhgPowerPersonsUnit.WattPerMeter2:
                    unit = 1;
                    break;
                case IhgPowerPersonsUnit.Watt:
                    unit = 2;
                    break;
                case IhgPowerPersonsUnit.Persons:
                    unit = 3;
                    break;
                case IhgPowerPersonsUnit.Meter2PerPerson:
                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    throw new CoolingNeedCalculationException("Power persons unit m2/person and persons/m2 is not yet supported for CoolingNeedCalculation");
                default:
                    throw new ArgumentOutOfRangeException(nameof(powerUnit));
            }

            return unit;
        }
    }
}
