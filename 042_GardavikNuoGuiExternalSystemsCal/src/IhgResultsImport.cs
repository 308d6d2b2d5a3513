/*
 * Reads internal heat gain inputs for each room from the CasualGains section of the calculation
 * output into the room's data, covering people, equipment and lighting in that order. The room and
 * its RoomData come from RoomsInputResultsImport. Each category is skipped when its power is zero
 * or negative. Otherwise its integer unit code is mapped to an enum, the power is stored in the
 * field that matches that unit, the category's fractions are read, and a weekly schedule is
 * imported through a new RoomScheduleImport. Unknown unit or control codes throw
 * InvalidOperationException.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Import IHG results.
    /// </summary>
    internal class IhgResultsImport
    {
        /// <summary>
        /// Supplies the room and its RoomData for each room element, so both this import and the
        /// room input import work on the same data.
        /// </summary>
        private readonly RoomsInputResultsImport _roomsInputResultsImport;
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;

        public IhgResultsImport(RoomsInputResultsImport roomsInputResultsImport, ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _roomsInputResultsImport = roomsInputResultsImport;
            _module = module;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Every room element under CasualGains is processed; the three categories are read
        /// independently for each room.
        /// </summary>
        public void ImportResults(XElement outputOfInputElement)
        {
            var casualGainsElement = outputOfInputElement.GetChildElement("./CasualGains");
            foreach (var roomElement in casualGainsElement.GetChildElements("room"))
            {
                ImportRoomIhg(roomElement);
            }
        }

        /// <summary>
        /// The three category imports are independent; one category being skipped for zero power
        /// does not affect the others.
        /// </summary>
        private void ImportRoomIhg(XElement roomElement)
        {
            (var room, var data) = _roomsInputResultsImport.GetRoomData(roomElement);
            ImportRoomIhgPersons(roomElement, room, data);
            ImportRoomIhgEquipment(roomElement, room, data);
            ImportRoomIhgLighting(roomElement, room, data);
        }

        private void ImportRoomIhgPersons(XElement roomElement, RoomBase room, RoomData data)
        {
            var peopleElement = roomElement.GetChildElement("./People");
            var power = peopleElement.GetDouble("./Power");
            // A power of zero or below returns before the unit, fractions and schedule are read,
            // so the RoomData keeps its previous values for this category.
            if (power <= 0)
            {
                return;
            }

            // The unit code is mapped by GetIhgPowerUnitPersons and stored before the switch, so
            // the unit and the matching value field always agree.
            var powerUnit = peopleElement.GetValue("./Unit", GetIhgPowerUnitPersons);
            data.IhgPowerUnitPersons = powerUnit;
            // Only the field matching the unit receives the power. For example, unit code 4 maps
            // to PersonsPerMeter2, so a power of 0.1 goes to IhgSpecificNumberOfPersons and the
            // other person fields are untouched.
            switch (powerUnit)
            {
                case IhgPowerPersonsUnit.Persons:
                    data.IhgNumberOfPersons = power;
                    break;

                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    data.IhgSpecificNumberOfPersons = power;
                    break;

                case IhgPowerPersonsUnit.Meter2PerPerson:
                    data.IhgAreaPerPerson = power;
                    break;

                case IhgPowerPersonsUnit.Watt:
                    data.IhgPowerPersons = power;
                    break;

                case IhgPowerPersonsUnit.WattPerMeter2:
                    data.IhgSpecificPowerPersons = power;
                    break;

                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, powerUnit));
            }

            data.CloValueSummer = peopleElement.GetDouble("./CalculationPeopleForCloValue_Summer");
            data.CloValueWinter = peopleElement.GetDouble("./CalculationPeopleForCloValue_Winter");
            data.MetabolismValue = peopleElement.GetDouble("./CalculationPeopleForMetabolism");

            // The latent and sensible fractions are read only when this flag is true; otherwise
            // the RoomData keeps its existing values.
            if (peopleElement.GetBool("./People_LatentPart_Calculated"))
            {
                data.IhgLatentFractionPersons = peopleElement.GetDouble("./People_LatentPart");
                data.IhgSensibleFractionPersons = peopleElement.GetDouble("./People_SensiblePart");
            }

            // A new schedule importer is created for each category and room, and reads the
            // GainsByPeople schedule below the People element.
            var scheduleImport = new RoomScheduleImport(_module, _calculationProcess, room);
            scheduleImport.ImportSchedule<WeekDayIhgPersonsData>(peopleElement, "./GainsByPeople");
        }

        /// <summary>
        /// int.Parse throws a FormatException for non-numeric text; codes 1 to 5 map in order to
        /// Watt, WattPerMeter2, Persons, PersonsPerMeter2 and Meter2PerPerson.
        /// </summary>
        private static IhgPowerPersonsUnit GetIhgPowerUnitPersons(string value)
        {
            var enumValue = int.Parse(value);
            switch (enumValue)
            {
                case 1:
                    return IhgPowerPersonsUnit.Watt;
                case 2:
                    return IhgPowerPersonsUnit.WattPerMeter2;
                case 3:
                    return IhgPowerPersonsUnit.Persons;
                case 4:
                    return IhgPowerPersonsUnit.PersonsPerMeter2;
                case 5:
                    return IhgPowerPersonsUnit.Meter2PerPerson;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, enumValue));
            }
        }

        private void ImportRoomIhgEquipment(XElement roomElement, RoomBase room, RoomData data)
        {
            var equipmentElement = roomElement.GetChildElement("./Equipment");
            var power = equipmentElement.GetDouble("./Power");
            if (power <= 0)
            {
                return;
            }

            // Equipment and lighting share GetIhgPowerUnit, which accepts only codes 1 (Watt) and
            // 2 (WattPerMeter2).
            var powerUnit = equipmentElement.GetValue("./Unit", GetIhgPowerUnit);
            data.IhgPowerUnitEquipment = powerUnit;
            switch (powerUnit)
            {
                case IhgPowerUnit.WattPerMeter2:
                    data.IhgSpecificPowerEquipment = power;
                    break;

                case IhgPowerUnit.Watt:
                    data.IhgPowerEquipment = power;
                    break;

                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, powerUnit));
            }
            // Equipment reads its latent, sensible and convective fractions without a guarding
            // flag, unlike people.
            data.IhgLatentFractionEquipment = equipmentElement.GetDouble("./Equipment_LatentPart");
            data.IhgSensibleFractionEquipment = equipmentElement.GetDouble("./Equipment_SensiblePart");
            data.IhgConvectiveFractionEquipment = equipmentElement.GetDouble("./Equipment_SensiblePart_Convective");

            var scheduleImport = new RoomScheduleImport(_module, _calculationProcess, room);
            scheduleImport.ImportSchedule<WeekDayIhgEquipmentData>(equipmentElement, "./GainsByEquipment");
        }

        private static IhgPowerUnit GetIhgPowerUnit(string value)
        {
            var enumValue = int.Parse(value);
            switch (enumValue)
            {
                case 1:
                    //Period and continued equipment power are in the simulator not distinguished anymore.
                    return IhgPowerUnit.Watt;
                case 2:
                    //Period and continued equipment power are in the simulator not distinguished anymore.
                    return IhgPowerUnit.WattPerMeter2;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, enumValue));
            }
        }

        private void ImportRoomIhgLighting(XElement roomElement, RoomBase room, RoomData data)
        {
            var lightingElement = roomElement.GetChildElement("./Lighting");
            var power = lightingElement.GetDouble("./Power");
            if (power <= 0)
            {
                return;
            }

            var powerUnit = lightingElement.GetValue("./Unit", GetIhgPowerUnit);
            data.IhgPowerUnitLighting = powerUnit;
            switch (powerUnit)
            {
                case IhgPowerUnit.WattPerMeter2:
                    data.IhgSpecificPowerLighting = power;
                    break;

                case IhgPowerUnit.Watt:
                    data.IhgPowerLighting = power;
                    break;

                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, powerUnit));
            }

            // The control type is parsed with its own code table and stored even when it has no
            // setpoints.
            var controlType = lightingElement.GetValue("./Control", GetLightingControlType);
            // Only the two daylight-based control types carry switch levels; each other known type
            // returns false, so the levels below are not read for it.
            bool HasLightingSetpoints()
            {
                switch (controlType)
                {
                    case LightingControlType.ManualControl:
                    case LightingControlType.CentralControl:
                    case LightingControlType.SweepPulse:
                    case LightingControlType.RoomControl:
                    case LightingControlType.RoomAndFacadeControl:
                        return false;

                    case LightingControlType.DaylightControl:
                    case LightingControlType.SweepPulseAndDaylightControl:
                        return true;

                    default:
                        throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, controlType));
                }
            }
            data.LightingControlType = controlType;
            if (HasLightingSetpoints())
            {
                var onSetpoint = lightingElement.GetDouble("./Lighting_Switch_ON_Level");
                // An ON level of 0.1 or lower is not assigned. For example, 0.05 is skipped and
                // 300 is stored in DaylightIntensityForLightingOn.
                if (onSetpoint > 0.1)
                {
                    data.DaylightIntensityForLightingOn = onSetpoint;
                }

                var offSetpoint = lightingElement.GetDouble("./Lighting_Switch_OFF_Level");
                // An OFF level of 9998.9 or higher is not assigned. For example, 9999 is skipped
                // and 500 is stored.
                if (offSetpoint < 9998.9)
                {
                    data.DaylightIntensityForLightingOff = offSetpoint;
                }
            }

            data.IhgLatentFractionLighting = lightingElement.GetDouble("./Lighting_LatentPart");
            data.IhgSensibleFractionLighting = lightingElement.GetDouble("./Lighting_SensiblePart");
            data.IhgConvectiveFractionLighting = lightingElement.GetDouble("./Lighting_SensiblePart_Convective");

            var scheduleImport = new RoomScheduleImport(_module, _calculationProcess, room);
            scheduleImport.ImportSchedule<WeekDayIhgLightingData>(lightingElement, "./GainsByLighting");
        }
        
        /// <summary>
        /// Codes 1 to 7 map in order to the seven LightingControlType values; any other number
        /// throws, and non-numeric text fails in int.Parse.
        /// </summary>
        private static LightingControlType GetLightingControlType(string value)
        {
            var enumValue = int.Parse(value);
            switch (enumValue)
            {
                case 1:
                    return LightingControlType.ManualControl;
                case 2:
                    return LightingControlType.CentralControl;
                case 3:
                    return LightingControlType.SweepPulse;
                case 4:
                    return LightingControlType.DaylightControl;
                case 5:
                    return LightingControlType.SweepPulseAndDaylightControl;
                case 6:
                    return LightingControlType.RoomControl;
                case 7:
                    return LightingControlType.RoomAndFacadeControl;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, enumValue));
            }
        }
    }
}
