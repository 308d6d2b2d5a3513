/*
 * Writes one room's internal heat gain file, with four categories: persons, equipment, lighting
 * and solar. Export opens the room's file and resets the four category slots. It then calls the
 * subclass's ProcessIhgData, which feeds organisation groups through ProcessIhgScheduleForGroups,
 * and adds the solar defaults before writing. For each category, the first accepted group fixes
 * the fractions, the power and its unit, plus the person or lighting settings. Every accepted
 * group adds its hourly watts into that category's 9×24 schedule. All of this is instance state,
 * so InitIhgData must run before any processing, and the export reads whatever the processing left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal abstract class InternalHeatGainExportBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(InternalHeatGainExportBase));

        /// <summary>
        /// Supplies the per-room file names used by Export.
        /// </summary>
        private readonly ModelExport _modelExport;
        /// <summary>
        /// Gives the room's unique number, which goes into the file name.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly RoomBase _room;
        /// <summary>
        /// Converts each group's Ihg power setting into watts for the schedules.
        /// </summary>
        private readonly HostPluginModule.NativeRoomData _roomData;

        protected InternalHeatGainExportBase(ModelExport modelExport, UniqueNumbers uniqueNumbers, RoomBase room, HostPluginModule.NativeRoomData roomData)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _room = room;
            _roomData = roomData;
        }

        /// <summary>
        /// The same room number is used for the path that is opened and for the name printed in the
        /// header, so both refer to the same file.
        /// </summary>
        public void Export()
        {
            int roomNr = _uniqueNumbers.GetUniqueRoomNumber(_room);
            using(var fw = new FormattedWriter(_modelExport.GetNameOfIwpRoomFile(roomNr, true, false)))
            {
                fw.WriteLine("File {0} met gegevens van pers, app, verl, zon", _modelExport.GetNameOfIwpRoomFile(roomNr, false, true));

                InitIhgData();
                ProcessAndExportIhgData(fw);
            }
        }

        /// <summary>
        /// Runs after InitIhgData, so the category slots and their schedule arrays already exist.
        /// Implementations fill the slots, and ProcessIhgScheduleForGroups is the protected entry
        /// shown for that.
        /// </summary>
        protected abstract void ProcessIhgData();

        /// <summary>
        /// These person settings are written even when the room has no persons group. They keep
        /// these defaults unless the first persons group replaces them in ProcessPersonsData.
        /// </summary>
        private double _personsMetabolism = (double)IhgPowerPersons.DefaultActivityValue;
        private double _personsCloValueWinter = (double)IhgPowerPersons.DefaultCloValueWinter;
        private double _personsCloValueSummer = (double)IhgPowerPersons.DefaultCloValueSummer;
        private int _personsPosition = GetPersonsPosition(IhgPowerPersons.DefaultActivityValue);
        private int _personsActivity = GetPersonsActivity(IhgPowerPersons.DefaultActivityValue);

        /// <summary>
        /// These lighting defaults are the same values that DetermineLightingControlData and
        /// GetLightingControlType give for manual control (fraction 1, always-on lux levels, code
        /// 1). Only the first lighting group replaces them.
        /// </summary>
        private double _lightingAlwaysOnFraction = 1.0;
        private double _lightingLuxLevelOn = (double)DayLightControl.DayLightIntensityForLightingOnWhenAlwaysOn;
        private double _lightingLuxLevelOff = (double)DayLightControl.DayLightIntensityForLightingOffWhenAlwaysOn;
        private int _lightingControl = 1;

        /// <summary>
        /// NumGroups counts the groups merged into the category. A value below 1 marks the slot as
        /// not yet configured, so only the first group sets the fractions, Power and PowerUnit.
        /// </summary>
        private class IhgData
        {
            public int NumGroups { get; set; }

            public double LatentFraction { get; set; }

            public double ConvectiveFraction { get; set; }

            public double Power { get; set; }

            public int PowerUnit { get; set; }

            /// <summary>
            /// Rows 0–6 hold the week days in the schedule's order, row 7 the holiday and row 8 the
            /// day off. Values are summed watts.
            /// </summary>
            public double[,] PowerSchedule { get; set; } // 9 days, 24 hours
        }

        /// <summary>
        /// Index 0 holds persons, 1 equipment, 2 lighting and 3 solar. This order matches the four
        /// columns in ExportIhgData and the fixed indexes used by the Process methods.
        /// </summary>
        private IhgData[] _allIhgData;

        private void InitIhgData()
        {
            _allIhgData = new IhgData[4];

            for(int i = 0; i < 3; i++)
            {
                _allIhgData[i] = new IhgData();
                _allIhgData[i].PowerSchedule = new double[9, 24];
            }
            // The solar slot gets no schedule array, and ExportIhgData writes no schedule for it.
            _allIhgData[3] = new IhgData(); // Solar(do not use schedule data)
        }

        private void ProcessAndExportIhgData(FormattedWriter fw)
        {
            ProcessIhgData();
            // Runs after the subclass processing and adds one solar group every time. After a
            // fresh InitIhgData its NumGroups is 0, so the fractions below are set and NumGroups
            // becomes 1. Power and PowerUnit stay 0.
            ProcessSolarData();

            ExportIhgData(fw);
        }

        private void ProcessSolarData()
        {
            IhgData ihgData = _allIhgData[3];
            if(ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = 0.0;
                ihgData.ConvectiveFraction = 0.1;
            }

            ihgData.NumGroups++;
        }

        protected void ProcessIhgScheduleForGroups(IEnumerable<OrganisationGroup> organizationGroups)
        {
            foreach(OrganisationGroup organizationGroup in organizationGroups)
            {
                // The lowercase localized type name is used only in the user notifications below.
                string ihgTypeName = ResourceEnumConverter.ConvertToString(organizationGroup.IhgType).ToLower(CultureInfo.CurrentCulture);
                DomainModel.GeneralModel.ScheduleData<Fraction> occupancyPeriod = organizationGroup.OccupancyPeriod?.Data;
                // A group without an occupancy schedule is skipped before the type switch. It is
                // never counted in NumGroups and adds nothing to any schedule.
                if(occupancyPeriod == null)
                {
                    Logger.NotifyUserFormat(ErrorKey.IhgExport_ScheduleWithoutValue, _room, ihgTypeName);
                    continue;
                }

                switch(organizationGroup.IhgType)
                {
                    case IhgType.Equipment:
                        IhgEquipmentData equipmentData = organizationGroup.IhgEquipment?.Data;
                        // A missing data block is reported and the group is skipped in the same
                        // way. This check is repeated for each type.
                        if(equipmentData != null)
                        {
                            ProcessEquipmentData(equipmentData, occupancyPeriod);
                        }
                        else
                        {
                            Logger.NotifyUserFormat(ErrorKey.IhgExport_GroupWithoutValue, _room, ihgTypeName);
                        }
                        break;
                    case IhgType.Lighting:
                        IhgLightingData lightingData = organizationGroup.IhgLighting?.Data;
                        if(lightingData != null)
                        {
                            ProcessLightingData(lightingData, occupancyPeriod);
                        }
                        else
                        {
                            Logger.NotifyUserFormat(ErrorKey.IhgExport_GroupWithoutValue, _room, ihgTypeName);
                        }
                        break;
                    case IhgType.Persons:
                        IhgPersonsData personsData = organizationGroup.IhgPersons?.Data;
                        if(personsData != null)
                        {
                            ProcessPersonsData(personsData, occupancyPeriod);
                        }
                        else
                        {
                            Logger.NotifyUserFormat(ErrorKey.IhgExport_GroupWithoutValue, _room, ihgTypeName);
                        }
                        break;
                    default:
                        // Any IhgType other than the three handled here stops the whole export
                        // with an exception.
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, organizationGroup.IhgType));
                }
            }
        }

        private void ProcessEquipmentData(IhgEquipmentData equipmentData, ScheduleData<Fraction> scheduleData)
        {
            IhgData ihgData = _allIhgData[1];
            if(ihgData.NumGroups < 1)
            {
                // The file takes the latent part as the complement of the sensible fraction, for
                // example sensible 0.8 gives latent 0.2.
                ihgData.LatentFraction = 1.0 - (double)equipmentData.SensibleFraction;
                ihgData.ConvectiveFraction = (double)equipmentData.ConvectiveFraction;
                ihgData.Power = equipmentData.Ihg.Power;
                ihgData.PowerUnit = GetPowerUnit(equipmentData.Ihg.Unit);
            }

            ihgData.NumGroups++;

            // Every equipment group adds its own power in watts to the schedule. The Power written
            // to the file comes only from the first group and is kept in its original unit.
            double powerInWatt = _roomData.GetPowerInWatt(equipmentData.Ihg);
            ProcessSchedule(1, powerInWatt, scheduleData);
        }

        /// <summary>
        /// The returned codes match the legend in the file, 1=W and 2=W/m2. Other units throw.
        /// </summary>
        private static int GetPowerUnit(IhgPowerUnit powerUnit)
        {
            switch(powerUnit)
            {
                case IhgPowerUnit.WattPerMeter2:
                    return 2;
                case IhgPowerUnit.Watt:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(powerUnit), powerUnit, null);
            }
        }

        private void ProcessPersonsData(IhgPersonsData personsData, ScheduleData<Fraction> scheduleData)
        {
            IhgData ihgData = _allIhgData[0];
            if(ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = (double)personsData.LatentFraction;
                ihgData.ConvectiveFraction = (double)personsData.ConvectiveFraction;

                // For person-based units, the group's fractions are replaced. The latent fraction
                // becomes the negated value derived from the default sensible fraction, and the
                // convective fraction takes the default.
                if(personsData.Ihg.UnitIsBasedOnPersons)
                {
                    ihgData.LatentFraction = -(double)IhgPersonsData.GetLatentFraction(IhgPersonsData.DefaultSensibleFraction);
                    ihgData.ConvectiveFraction = (double)IhgPersonsData.DefaultConvectiveFraction;
                }
                ihgData.Power = personsData.Ihg.Power;
                ihgData.PowerUnit = GetPowerPersonsUnit(personsData.Ihg.Unit);

                // Activity, clothing, position and activity class are taken from the first persons
                // group only.
                var personsMetCloData = DetermineMetabolicAndCloData(personsData);
                _personsMetabolism = personsMetCloData.Metabolism;
                _personsCloValueWinter = personsMetCloData.CloValueWinter;
                _personsCloValueSummer = personsMetCloData.CloValueSummer;
                _personsPosition = personsMetCloData.Position;
                _personsActivity = personsMetCloData.Activity;
            }

            ihgData.NumGroups++;

            double powerInWatt;
            // If the conversion fails, the user is notified and the group still counts, but it
            // contributes 0 W to every hour.
            if(!_roomData.TryGetPowerInWatt(personsData.Ihg, out powerInWatt))
            {
                Logger.NotifyUserFormat(_room, ErrorKey.PersonsEquipmentConversion_FractionValueError, _room.ToString());
                powerInWatt = 0;
            }

            ProcessSchedule(0, powerInWatt, scheduleData);
        }

        /// <summary>
        /// Codes 3–5 for the person-based units, with 1 and 2 for the power units, match the legend
        /// line written in ExportIhgData.
        /// </summary>
        private static int GetPowerPersonsUnit(IhgPowerPersonsUnit powerUnit)
        {
            switch(powerUnit)
            {
                case IhgPowerPersonsUnit.Persons:
                    return 3;
                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    return 4;
                case IhgPowerPersonsUnit.Meter2PerPerson:
                    return 5;
                case IhgPowerPersonsUnit.Watt:
                    return 1;
                case IhgPowerPersonsUnit.WattPerMeter2:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(powerUnit), powerUnit, null);
            }
        }

        private void ProcessLightingData(IhgLightingData lightingData, ScheduleData<Fraction> scheduleData)
        {
            IhgData ihgData = _allIhgData[2];
            if(ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = 0.0;
                // The convective share is the product of the two factors, for example 0.4 × 0.5 =
                // 0.2. Lighting has no latent part.
                ihgData.ConvectiveFraction = (double)lightingData.ConvectionFraction * (double)lightingData.ConvectionFractionReductionFactor;
                ihgData.Power = lightingData.Ihg.Power;
                ihgData.PowerUnit = GetPowerUnit(lightingData.Ihg.Unit);

                // The lux limits and the control code are fixed by the first lighting group. Later
                // groups only add to the schedule.
                var lightingControlData = DetermineLightingControlData(lightingData);
                _lightingAlwaysOnFraction =  lightingControlData.AlwaysOnFraction;
                _lightingLuxLevelOn = lightingControlData.LuxLevelOn;
                _lightingLuxLevelOff = lightingControlData.LuxLevelOff;
                _lightingControl = GetLightingControlType(lightingData.LightingControlType);
            }

            ihgData.NumGroups++;

            double powerInWatt = _roomData.GetPowerInWatt(lightingData.Ihg);
            ProcessSchedule(2, powerInWatt, scheduleData);
        }

        /// <summary>
        /// The two daylight-based types return fraction 0.5 and the group's own switch-on and
        /// switch-off lux levels. The other listed types return 1 and the always-on constants. Any
        /// unlisted type throws.
        /// </summary>
        private static (double AlwaysOnFraction, double LuxLevelOn, double LuxLevelOff) DetermineLightingControlData(IhgLightingData lightingData)
        {
            switch (lightingData.LightingControlType)
            {
                case LightingControlType.DaylightControl:
                case LightingControlType.SweepPulseAndDaylightControl:
                    return (0.5, (double)lightingData.DayLightControl.DayLightIntensityForLightingOn, (double)lightingData.DayLightControl.DayLightIntensityForLightingOff);
                case LightingControlType.ManualControl:
                case LightingControlType.CentralControl:
                case LightingControlType.SweepPulse:
                case LightingControlType.RoomControl:
                case LightingControlType.RoomAndFacadeControl:
                    return (1, (double)DayLightControl.DayLightIntensityForLightingOnWhenAlwaysOn, (double)DayLightControl.DayLightIntensityForLightingOffWhenAlwaysOn);
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, lightingData.LightingControlType));
            }
        }      

        /// <summary>
        /// These numbers are the codes in the "Regeling" line of the file, so
        /// RoomControl maps to 6 and not to the next number in sequence.
        /// </summary>
        private static int GetLightingControlType(LightingControlType lightingControlType)
        {
            // Any type not listed here throws ArgumentOutOfRangeException.
            switch(lightingControlType)
            {
                case LightingControlType.ManualControl:
                    return 1;
                case LightingControlType.CentralControl:
                    return 2;
                case LightingControlType.SweepPulse:
                    return 3;
                case LightingControlType.RoomControl:
                    return 6;
                case LightingControlType.DaylightControl:
                    return 4;
                case LightingControlType.SweepPulseAndDaylightControl:
                    return 5;
                case LightingControlType.RoomAndFacadeControl:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException(nameof(lightingControlType));
            }
        }

        private static (double Metabolism, double CloValueWinter, double CloValueSummer, int Position, int Activity) DetermineMetabolicAndCloData(IhgPersonsData personsData)
        {
            IhgPowerPersons ihg = personsData.Ihg;
            return (
                       Metabolism: (double)ihg.ActivityValue,
                       CloValueWinter: (double)ihg.CloValueWinter,
                       CloValueSummer: (double)ihg.CloValueSummer,
                       Position: GetPersonsPosition(ihg.ActivityValue),
                       Activity: GetPersonsActivity(ihg.ActivityValue));
        }

        /// <summary>
        /// The thresholds are checked in order. A value at or below the office-work maximum gives
        /// 1. Otherwise, a value at or below the light-assembly maximum gives 2. Anything higher
        /// gives 3.
        /// </summary>
        private static int GetPersonsActivity(MetValue activityValue)
        {
            if((double)activityValue <= (double)IhgPowerPersons.MaxActivityValueOfficeWork)
            {
                return 1;
            }

            if((double)activityValue <= (double)IhgPowerPersons.MaxActivityValueLightAssemblyWork)
            {
                return 2;
            }

            return 3;
        }

        /// <summary>
        /// A value at or below the sitting-work maximum gives position 1, and any higher value
        /// gives 2.
        /// </summary>
        private static int GetPersonsPosition(MetValue activityValue)
        {
            if((double)activityValue <= (double)IhgPowerPersons.MaxActivityValueSittingWork)
            {
                return 1;
            }

            return 2;
        }

        /// <summary>
        /// Every group of the category adds into the same array, so overlapping hours are summed.
        /// For example, two equipment groups of 500 W and 200 W, at fractions 1.0 and 0.5 in the
        /// same hour, give 500 + 100 = 600 W.
        /// </summary>
        private void ProcessSchedule(int ihgCategory, double ihgPower, ScheduleData<Fraction> scheduleData)
        {
            double[,] schedule = _allIhgData[ihgCategory].PowerSchedule;
            int nrOfWeekDays = scheduleData.WeekDays.Count;
            switch(nrOfWeekDays)
            {
                case 7:
                    // alright
                    break;
                // With no week days the whole schedule is ignored, including holiday and day off.
                // The group still counts in NumGroups.
                case 0:
                    Logger.Warn("Room '" + _room.Name + "' has an organization group without any schedule days.");
                    return;
                // With fewer days than 7 the rows shift. For example, 5 week days fill rows 0–4,
                // the holiday goes to row 5 and the day off to row 6, and rows 7 and 8 stay
                // unchanged.
                default:
                    Logger.Warn("Room '" + _room.Name + "' has an organization group with missing schedule days.");
                    break;
            }

            // dayNr starts at -1 so that the pre-increment gives 0 for the first week day. The
            // same counter continues into the holiday and day-off rows.
            int dayNr = -1;
            foreach(ScheduleDay<Fraction> scheduleDay in scheduleData.WeekDays)
            {
                ProcessScheduleDay(ihgPower, ++dayNr, scheduleDay, schedule);
            }
            ProcessScheduleDay(ihgPower, ++dayNr, scheduleData.Holiday, schedule);
            ProcessScheduleDay(ihgPower, ++dayNr, scheduleData.DayOff, schedule);
        }

        private void ProcessScheduleDay(double ihgPower, int dayNr, ScheduleDay<Fraction> day, double[,] schedule)
        {
            int dayCount = day.Hours.Count;
            // A short day only produces a warning. The missing trailing hours get no contribution
            // and keep their earlier sums.
            if(dayCount < 24)
            {
                Logger.Warn(string.Format("Room '{0}' has a group with a schedule day with only {1} hours instead of {2}.", _room.Name, dayCount, 24));
            }
            int hourNr = -1;
            foreach(ScheduleHour<Fraction> hour in day.Hours)
            {
                hourNr++;
                // HourlyState scales the group's watts for that hour. A fraction of 0.25 of 400 W
                // adds 100 W.
                schedule[dayNr, hourNr] += (double)hour.HourlyState * ihgPower;
            }
        }

        private void ExportIhgData(FormattedWriter fw)
        {
            fw.WriteLine("==>Mbt latent/voelbaar; convectieve deel");

            fw.WriteLine("Latente of vochtdeel");
            // Each data line has one value per slot, in index order, matching the four column
            // labels.
            fw.WriteCommentAndDataLine("VPERS\tVAPPA\tVVERL\tVZON", _allIhgData.Select(ihg => ihg.LatentFraction).ToArray());

            fw.WriteLine("Convectieve deel");
            fw.WriteCommentAndDataLine("CPERS\tCAPPA\tCVERL\tCZON", _allIhgData.Select(ihg => ihg.ConvectiveFraction).ToArray());

            fw.WriteLine("==>Mbt de persoon in de ruimte");
            // This writes the first persons group's configured Power in its own unit code, not the
            // summed schedule in watts.
            fw.WriteCommentAndDataLine("Vermogen, eenheid vermogen (1=W, 2=W/m2, 3=pers, 4=pers/m2, 5=m2/pers)", _allIhgData[0].Power, _allIhgData[0].PowerUnit);
            fw.WriteLine("Activiteit, Kleding, stand, arbeid");
            fw.WriteCommentAndDataLine("RMETA\tRCLOW\tRCLOZ\tISTND\tIARBD", _personsMetabolism, _personsCloValueWinter, _personsCloValueSummer, _personsPosition, _personsActivity);

            fw.WriteLine("==>Mbt apparaten in de ruimte");
            fw.WriteCommentAndDataLine("Vermogen, eenheid vermogen (1=W, 2=W/m2)", _allIhgData[1].Power, _allIhgData[1].PowerUnit);

            fw.WriteLine("==>Mbt schakelende verlichting");
            fw.WriteCommentAndDataLine("Vermogen, eenheid vermogen (1=W, 2=W/m2)", _allIhgData[2].Power, _allIhgData[2].PowerUnit);
            fw.WriteCommentAndDataLine("Regeling (1=hand, 2=centraal, 3=veegpuls, 4=daglicht, 5=veegpuls en daglicht, 6=ruimte, 7=gevel en ruimte)", _lightingControl);
            // These are the always-on fraction and the switch-on and switch-off lux levels chosen
            // for the first lighting group, or the defaults if there was none.
            fw.WriteCommentAndDataLine("RLIMIN\tDAGLIA\tDAGLIU", _lightingAlwaysOnFraction, _lightingLuxLevelOn, _lightingLuxLevelOff);

            fw.WriteLine("==>Mbt vermogens");
            fw.WriteLine("A. PERSONEN");
            // Only the first three categories have schedules. Solar is written only through its
            // fractions.
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[0].PowerSchedule);

            fw.WriteLine("B. APPARATEN");
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[1].PowerSchedule);

            fw.WriteLine("C. VERLICHTING");
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[2].PowerSchedule);
        }
    }
}
