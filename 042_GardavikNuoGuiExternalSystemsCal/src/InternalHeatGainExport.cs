/*
 * Writes one room's internal heat gain file for the building simulation engine, covering persons,
 * equipment, lighting and solar. Export opens the file and allocates the four category records. It
 * then walks the room organisation's groups: each group's yearly occupancy fractions are
 * multiplied by its power in watts and added into a 9-day by 24-hour schedule for its category.
 * The first group of each category also fixes that category's latent and convective fractions. For
 * persons and lighting, that first group also fixes the metabolism, clothing, position, activity
 * and daylight switching values held in fields. Solar gets fixed fractions and no schedule, and
 * ExportIhgData then writes fractions, person and lighting parameters and the three power
 * schedules in a fixed order.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    // used in RoomsExport for each calculated room

    // lighting intensity and e.g. dagliau is determined with the lighting control type, not with other boolean DayLightControlAvailable

    internal class InternalHeatGainExport
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (InternalHeatGainExport));

        // Seven week days, a day off and a holiday, each with 24 hourly values.
        // The number of days is taken as a constant, so zero will be stored for missing ones.
        private const int NumberOfScheduleDays = 9;
        
        // index 0 = persons, 1 = equipment, 2 = lighting, 3 = solar
        private IhgData[] _allIhgData;
        
        // some of the values may be overwritten in ProcessAndExportIhgData
        private double _personsMetabolism = (double) IhgPowerPersons.DefaultActivityValue;
        private double _personsCloValueWinter = (double) IhgPowerPersons.DefaultCloValueWinter;
        private double _personsCloValueSummer = (double) IhgPowerPersons.DefaultCloValueSummer;
        /// <summary>
        /// Position and activity codes are derived from the default activity value, so they agree
        /// with the default metabolism when no persons group is processed.
        /// </summary>
        private int _personsPosition = GetPersonsPosition(IhgPowerPersons.DefaultActivityValue);
        private int _personsActivity = GetPersonsActivity(IhgPowerPersons.DefaultActivityValue);

        // default initialization will take full intensity, when the lighting is always on
        private double _lightingAlwaysOnFraction = 1.0;
        /// <summary>
        /// Always-on lux thresholds; DetermineLightingControlData replaces them once the first
        /// lighting group is processed.
        /// </summary>
        private double _lightingLuxLevelOn = (double) DayLightControl.DayLightIntensityForLightingOnWhenAlwaysOn;
        private double _lightingLuxLevelOff = (double) DayLightControl.DayLightIntensityForLightingOffWhenAlwaysOn;

        /// <summary>
        /// Takes the shared export objects from the rooms export and resolves the room's unique
        /// number, which names the output file; the organisation used is the room's actual
        /// organisation.
        /// </summary>
        public InternalHeatGainExport(RoomsExport buildingSimulationExport, Room room)
        {
            RoomsExport = buildingSimulationExport;
            ModelExport = RoomsExport.ModelExport;
            UniqueNumbers = ModelExport.Calculation.UniqueNumbers;
            CurrentCalculation = ModelExport.Calculation;
            CurrentProject = RoomsExport.CurrentProject;
            CurrentRoom = room;
            CurrentRoomNumber = UniqueNumbers.GetUniqueRoomNumber(CurrentRoom);
            Organisation = CurrentRoom.ActualOrganisation;
        }

        public RoomsExport RoomsExport { get; private set; }
        public UniqueNumbers UniqueNumbers { get; private set; }
        public BuildingSimulation CurrentCalculation { get; private set; }
        public ModelExport ModelExport { get; private set; }
        public DomainModel.ProjectManagementModel.ProjectVersion CurrentProject { get; private set; }
        public Room CurrentRoom { get; private set; }
        public int CurrentRoomNumber { get; private set; }
        public OrganisationData Organisation { get; private set; }

        /// <summary>
        /// Persons, equipment and lighting each get a zero-filled 9 × 24 power schedule; solar gets
        /// none, matching ExportIhgData, which writes no solar schedule.
        /// </summary>
        private void InitIhgData()
        {
            _allIhgData = new IhgData[4];
            for (int i = 0; i < 3; i++)
            {
                _allIhgData[i] = new IhgData();
                _allIhgData[i].PowerSchedule = new double[NumberOfScheduleDays, 24];
            }
            // the last one is solar
            _allIhgData[3] = new IhgData();
        }

        public void Export()
        {
            // the solar IHG is exported to the same file
            string calcRuFileName = ModelExport.GetNameOfIwpRoomFile(CurrentRoomNumber, true, false);
            using (FormattedWriter fw = new FormattedWriter(calcRuFileName))
            {
                fw.WriteLine("File {0} met gegevens van pers, app, verl, zon", ModelExport.GetNameOfIwpRoomFile(CurrentRoomNumber, false, true));
                // Must run before processing, because _allIhgData is null until then and every
                // Process method indexes into it.
                InitIhgData();
                ProcessAndExportIhgData(fw);
            }
        }

        /// <summary>
        /// Schedules are processed before export because the fractions, person values and power
        /// schedules are only filled while groups are read. A missing OrganisationIhg throws and
        /// ends the room's export after only the header line has been written.
        /// </summary>
        private void ProcessAndExportIhgData(FormattedWriter fw)
        {
            OrganisationIhg organisationIhg = Organisation.OrganisationIhg;
            if (organisationIhg != null)
            {
                ProcessIhgSchedules(organisationIhg);
            }
            else
            {
                throw new BuildingSimulationException(string.Format("Room '{0}' has no organisation data for the internal heat gains", CurrentRoom.Name), this);
            }
            ProcessSolarData();
            ExportIhgData(fw);
        }

        /// <summary>
        /// Called once per export, so solar always ends with one group, latent fraction 0.0 and
        /// convective fraction 0.1.
        /// </summary>
        private void ProcessSolarData()
        {

            // Solar heat gains have only one group, fully sensible, with the convective fraction kept at 0.1
            IhgData ihgData = _allIhgData[3];

            // first time
            if (ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = 0.0;
                ihgData.ConvectiveFraction = 0.1;
            }

            ihgData.NumGroups++;
        }

        /// <summary>
        /// Groups are dispatched by type. A group without occupancy schedule data, or without the
        /// data for its type, is logged and contributes nothing. A null group list or an
        /// unrecognised type throws and stops the room's export.
        /// </summary>
        private void ProcessIhgSchedules(OrganisationIhg organisationIhg)
        {
            var groups = organisationIhg.Groups;
            if (groups != null)
            {
                foreach (OrganisationGroup group in groups)
                {
                    ScheduleData<Fraction> yearSchedule = group.OccupancyPeriod == null ? null : group.OccupancyPeriod.Data;
                    if (yearSchedule == null)
                    {
                        logger.Warn(string.Format("Room '{0}' has a group with missing schedule data; the mapping skips this group.", CurrentRoom.Name));
                        continue;
                    }

                    switch (group.IhgType)
                    {
                        case IhgType.IhgEquipment:
                            IhgEquipmentData ihgEquipmentData = group.IhgEquipment == null ? null :  group.IhgEquipment.Data;
                            if (ihgEquipmentData != null)
                            {
                                ProcessEquipmentData(ihgEquipmentData, yearSchedule);
                            }
                            else
                            {
                                logger.Warn(string.Format("Room '{0}' has a group with missing equipment data.", CurrentRoom.Name));
                            }
                            break;
                        case IhgType.IhgLighting:
                            IhgLightingData ihgLightingData = group.IhgLighting == null ? null : group.IhgLighting.Data;
                            if (ihgLightingData != null)
                            {
                                ProcessLightingData(ihgLightingData, yearSchedule);
                            }
                            else
                            {
                                logger.Warn(string.Format("Room '{0}' has a group with missing lighting data.", CurrentRoom.Name));
                            }
                            break;
                        case IhgType.IhgPersons:
                            IhgPersonsData ihgPersonsData = group.IhgPersons == null ? null : group.IhgPersons.Data;
                            if (ihgPersonsData != null)
                            {
                                ProcessPersonsData(ihgPersonsData, yearSchedule);
                            }
                            else
                            {
                                logger.Warn(string.Format("Room '{0}' has a group with missing persons data.", CurrentRoom.Name));
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else
            {
                throw new BuildingSimulationException(string.Format("Room '{0}' has no extended organisation groups for the average situation.", CurrentRoom.Name), this);
            }
        }

        private void ProcessEquipmentData(IhgEquipmentData equipmentData, ScheduleData<Fraction> scheduleData)
        {
            IhgData ihgData = _allIhgData[1];
            // first time
            if (ihgData.NumGroups < 1)
            {
                // Only the first equipment group sets the fractions; for example a sensible
                // fraction of 0.8 gives a latent fraction of 0.2.
                ihgData.LatentFraction = 1.0 - (double) equipmentData.SensibleFraction;
                ihgData.ConvectiveFraction = (double) equipmentData.ConvectiveFraction;
            }
            ihgData.NumGroups++;

            // Every equipment group, the first included, adds its power times its schedule into
            // category index 1.
            double ihgPower = (double)equipmentData.Ihg.GetPowerInWatt(CurrentRoom);
            ProcessSchedule(1, ihgPower, scheduleData);
        }

        private void ProcessPersonsData(IhgPersonsData personsData, ScheduleData<Fraction> scheduleData)
        {
            // Only the first persons group sets the fractions and the person parameters; later
            // persons groups only add power into index 0.
            IhgData ihgData = _allIhgData[0];
            // first time
            if (ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = (double) personsData.LatentFraction;
                ihgData.ConvectiveFraction = (double) personsData.ConvectiveFraction;
                if (personsData.Ihg.UnitIsBasedOnPersons)
                {
                    // when the power unit is based on persons, the default fractions apply
                    ihgData.LatentFraction = -(double) IhgPersonsData.GetLatentFraction(IhgPersonsData.DefaultSensibleFraction);
                    ihgData.ConvectiveFraction = (double) IhgPersonsData.DefaultConvectiveFraction;
                }

                // Overwrites the field defaults with this first group's metabolism, clothing
                // values and the codes classified from its activity value.
                DetermineMetabolicAndCloData(personsData, out _personsMetabolism, out _personsCloValueWinter, out _personsCloValueSummer, out _personsPosition, out _personsActivity);
            }
            ihgData.NumGroups++;

            double ihgPower = (double)personsData.Ihg.GetPowerInWatt(CurrentRoom);
            ProcessSchedule(0, ihgPower, scheduleData);
        }

        private void ProcessLightingData(IhgLightingData lightingData, ScheduleData<Fraction> scheduleData)
        {
            IhgData ihgData = _allIhgData[2];
            // first 'lighting' time
            if (ihgData.NumGroups < 1)
            {
                ihgData.LatentFraction = 0.0;
                // For example, a convection fraction of 0.4 with a reduction factor of 0.5 gives
                // 0.2.
                ihgData.ConvectiveFraction = (double) lightingData.ConvectionFraction * (double) lightingData.ConvectionFractionReductionFactor;

                // The lighting control settings of the first lighting group apply to the whole
                // room; later groups only add power into index 2.
                DetermineLightingControlData(lightingData, out _lightingAlwaysOnFraction, out _lightingLuxLevelOn, out _lightingLuxLevelOff);
            }
            ihgData.NumGroups++;

            double ihgPower = (double)lightingData.Ihg.GetPowerInWatt(CurrentRoom);
            ProcessSchedule(2, ihgPower, scheduleData);
        }

        /// <summary>
        /// Manual switch-on with daylight control, with or without dimming, gives an always-on
        /// fraction of 0.5 and the lux thresholds of the group's own DayLightControl. The other
        /// listed control types give 1.0 and the always-on threshold constants, the same values as
        /// the field initializers. Any other type throws ArgumentOutOfRangeException.
        /// </summary>
        private static void DetermineLightingControlData(IhgLightingData lightingData, out double lightingAlwaysOnFraction, out double lightingLuxLevelOn, out double lightingLuxLevelOff)
        {
            switch (lightingData.LightingControlType) 
            {
                   
                case LightingControlType.LcmanualOnWithDaylightControl:
                case LightingControlType.LcmanualOnWithDaylightControlAndWithDimming:
                    lightingAlwaysOnFraction = 0.5;
                    DayLightControl dayLightControl = lightingData.DayLightControl;
                    lightingLuxLevelOn = (double) dayLightControl.DayLightIntensityForLightingOn;
                    lightingLuxLevelOff = (double) dayLightControl.DayLightIntensityForLightingOff;
                    break;

                case LightingControlType.LcmanualOff:
                case LightingControlType.LcmanualOn:
                case LightingControlType.LcmanualOnWithPresenceSensitiveOn:
                case LightingControlType.LcpresenceSensitiveAndOff:
                case LightingControlType.LcpresenceSensitiveAndOffWithDaylight:
                    lightingAlwaysOnFraction = 1.0;
                    lightingLuxLevelOn = (double) DayLightControl.DayLightIntensityForLightingOnWhenAlwaysOn;
                    lightingLuxLevelOff = (double) DayLightControl.DayLightIntensityForLightingOffWhenAlwaysOn;
                    break;

                default: 
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Metabolism and the winter and summer clothing values are copied from the persons power
        /// settings. Position and activity are classified from its activity value by the two
        /// helpers below.
        /// </summary>
        private static void DetermineMetabolicAndCloData(IhgPersonsData personsData, out double metabolism, out double cloValueWinter, out double cloValueSummer, out int position, out int activity)
        {
            IhgPowerPersons ihgPowerPersons = personsData.Ihg;
            
            metabolism = (double) ihgPowerPersons.MetabolismBasedOnActivity;
            
            cloValueWinter = (double) ihgPowerPersons.CloValueWinter;
            
            cloValueSummer = (double) ihgPowerPersons.CloValueSummer;
            
            position = GetPersonsPosition(ihgPowerPersons.ActivityValue);
            activity =  GetPersonsActivity(ihgPowerPersons.ActivityValue);
        }

        private static int GetPersonsActivity(MetValue activityValue)
        {
            // 1 = MATIG WERKEN OP KANTOOR
            // 2 = LICHT INDUSTRIEEL WERK
            // 3 = GEMIDDELDE TOT ZWAAR WERK 
            int activity;
            // Thresholds are checked in rising order, so a value equal to a maximum falls in the
            // lower class; anything above the light assembly maximum gives 3.
            if ((double) activityValue <= (double) IhgPowerPersons.MaxActivityValueOfficeWork)
            {
                activity = 1;
            }
            else if ((double) activityValue <= (double) IhgPowerPersons.MaxActivityValueLightAssemblyWork)
            {
                activity = 2;
            }
            else
            {
                activity = 3;
            }
            return activity;
        }

        private static int GetPersonsPosition(MetValue activityValue)
        {
            // 1 = ZITTEN
            // 2 = STAAN, LOPEN, ETC.
            int position;
            // A value equal to the sitting maximum still counts as seated, giving 1.
            if ((double) activityValue <= (double) IhgPowerPersons.MaxActivityValueSittingWork)
            {
                position = 1;
            }
            else
            {
                position = 2;
            }
            return position;
        }

        /// <summary>
        /// Adds one group's power profile into its category's schedule rows. With seven week days
        /// the rows are week days 0 to 6, day off 7 and holiday 8.
        /// </summary>
        private void ProcessSchedule(int ihgCategory, double ihgPower, ScheduleData<Fraction> scheduleData)
        {
            double[,] schedule = _allIhgData[ihgCategory].PowerSchedule;

            // seven week days are expected
            int numDaysAvailable = scheduleData.WeekDays.Count;
            switch (numDaysAvailable)
            {
                case 7: break;
                // A group without any week days is logged and adds nothing, not even day off or
                // holiday values.
                case 0: 
                    logger.Warn(string.Format("Room '{0}' has an organisation group without any schedule days.", CurrentRoom.Name));
                    return;
                // Other day counts are logged but still processed; the day off and holiday then
                // take the rows directly after the last week day.
                default:
                    logger.Warn(string.Format("Room '{0}' has an organisation group with missing schedule days.", CurrentRoom.Name));
                    break;
            }
            int dayNr = -1;
            
            // non-holiday-workdays
            foreach (ScheduleDay<Fraction> scheduleDay in scheduleData.WeekDays)
            {
                ProcessScheduleDay(ihgPower, ++dayNr, scheduleDay, schedule);
            }
            
            // non-holiday-weekenddays
            ProcessScheduleDay(ihgPower, ++dayNr, scheduleData.DayOff, schedule);

            // holiday
            ProcessScheduleDay(ihgPower, ++dayNr, scheduleData.Holiday, schedule);
        }

        private void ProcessScheduleDay(double ihgPower, int dayNr, ScheduleDay<Fraction> day, double[,] schedule)
        {
            int numHoursAvailable = day.Hours.Count;
            // A short day is only logged; its available hours are still written from hour 0
            // upward.
            if (numHoursAvailable < 24)
            {
                logger.Warn(string.Format("Room '{0}' has a group with a schedule day with only {1} hours instead of {2}.", CurrentRoom.Name, numHoursAvailable, 24));
            }

            // missing hours keep a zero value
            int hourNr = -1;
            foreach (ScheduleHour<Fraction> scheduleHour in day.Hours)
            {
                hourNr++;
                // Adds rather than assigns, so groups of the same category sum. For example,
                // equipment groups of 200 W at fraction 0.5 and 100 W at fraction 1.0 give 200 W
                // in that hour.
                schedule[dayNr, hourNr] += (double) scheduleHour.HourlyState * ihgPower; 
            }
        }

        /// <summary>
        /// Output order is latent fractions, convective fractions, person parameters, lighting
        /// switching parameters, then the persons, equipment and lighting power schedules through
        /// ScheduleExportHelper.
        /// </summary>
        private void ExportIhgData(FormattedWriter fw)
        {
            fw.WriteLine("==>Mbt latent/voelbaar; convectieve deel");

            // actually it would be custom to use a matrix format here (Persons+Apparats+Lighting+Sun x Latent+Convective), but to keep import simpler, they are list
            fw.WriteLine("Latente of vochtdeel");
            // The four values follow the array order persons, equipment, lighting, solar, matching
            // the four column labels; a category without a processed group writes 0.
            fw.WriteCommentAndDataLine("VPERS\tVAPPA\tVVERL\tVZON", _allIhgData.Select(ihg=>ihg.LatentFraction).ToArray());

            fw.WriteLine("Convectieve deel");
            fw.WriteCommentAndDataLine("CPERS\tCAPPA\tCVERL\tCZON", _allIhgData.Select(ihg => ihg.ConvectiveFraction).ToArray());

            fw.WriteLine("==>Mbt de persoon in de ruimte");
            fw.WriteLine("Activiteit, Kleding, stand, arbeid");
            // These values come from the first persons group, or from the activity defaults when
            // none was processed.
            fw.WriteCommentAndDataLine("RMETA\tRCLOW\tRCLOZ\tISTND\tIARBD", _personsMetabolism, _personsCloValueWinter, _personsCloValueSummer, _personsPosition, _personsActivity);

            fw.WriteLine("==>Mbt schakelende verlichting");
            // Always-on fraction and on and off lux thresholds, taken from the first lighting
            // group or from the always-on defaults.
            fw.WriteCommentAndDataLine("RLIMIN\tDAGLIA\tDAGLIU", _lightingAlwaysOnFraction, _lightingLuxLevelOn, _lightingLuxLevelOff);

            fw.WriteLine("==>Mbt vermogens");
            fw.WriteLine("A. PERSONEN");
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[0].PowerSchedule);

            fw.WriteLine("B. APPARATEN");
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[1].PowerSchedule);

            fw.WriteLine("C. VERLICHTING");
            ScheduleExportHelper.ExportSchedule(fw, _allIhgData[2].PowerSchedule);
        }

        /// <summary>
        /// Per-category accumulator; a NumGroups of zero tells the Process methods that the
        /// fractions have not been set yet.
        /// </summary>
        private class IhgData
        {
            public int NumGroups { get; set; }
            public double LatentFraction { get; set; }
            public double ConvectiveFraction { get; set; }

            // [day, hour]
            public double[,] PowerSchedule { get; set; }
        }
    }
}
