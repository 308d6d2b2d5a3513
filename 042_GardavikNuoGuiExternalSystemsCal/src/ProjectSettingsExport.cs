/*
 * Fills the macros of the alg file from project, environment, climate and room data, saves it, and
 * returns the climate summary it used. Export opens a FormattedReplacer on the full alg path, and
 * ExportGeneralSettings replaces macros in a fixed sequence. The sequence is: climate file and
 * period, temperature overrun limits, natural ventilation, the VAV and unbalance flags, flush
 * ventilation, and finally the C macro from the two checksums. A throw along the way, from an
 * undefined climate summary or an unmapped enum value, happens before Save is reached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Handles export of:
    /// - project settings
    /// - room settings
    /// - building data
    /// </summary>
    internal class ProjectSettingsExport
    {
        #region Fields

        private readonly ModelExport _modelExport;
        private readonly GroupBase _buildingGroup;

        /// <summary>
        /// Rooms whose summer comfort requirements set the overrun temperatures. They are
        /// enumerated when Export runs, not in the constructor.
        /// </summary>
        private readonly IEnumerable<RoomBase> _calculatedRooms;

        private readonly bool _hasVav;
        private readonly bool _hasMechanicalUnbalance;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Project data whose Environment and Settings are read during export.
        /// </summary>
        private readonly NativeProjectData _projectData;
        /// <summary>
        /// Cached once in the constructor, so the constructor itself dereferences
        /// projectData.Environment.Climate and fails there if any link in that chain is null.
        /// </summary>
        private readonly ClimateBuildingSimulation _climate;

        #endregion

        public ProjectSettingsExport(ModelExport modelExport, NativeProjectData projectData, GroupBase buildingGroup,
                                     IEnumerable<RoomBase> calculatedRooms, bool hasVav, bool hasMechanicalUnbalance, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _projectData = projectData;
            _climate = _projectData.Environment.Climate.ClimateBuildingSimulation;
            _buildingGroup = buildingGroup;
            _calculatedRooms = calculatedRooms;
            _hasVav = hasVav;
            _hasMechanicalUnbalance = hasMechanicalUnbalance;
            _calculationProcess = calculationProcess;
        }

        public ClimateSummary Export(int checksumConstructions, int checksumSystem)
        {
            // Opens the alg file by its full lower-case path; nothing is saved until fr.Save
            // below.
            FormattedReplacer fr = new FormattedReplacer(_modelExport.GetNameOfAlgFile(true, false));
            ClimateSummary result = ExportGeneralSettings(fr, checksumConstructions, checksumSystem);
            fr.Save();

            return result;
        }

        private ClimateSummary ExportGeneralSettings(FormattedReplacer fr, int checksumConstructions, int checksumSystem)
        {
            // Climate comes first, so a missing climate summary throws before any other macro is
            // filled.
            ClimateSummary climateSummary = ExportClimateSettings(fr);
            
            ExportTemperatureOverrunSettings(fr);

            ExportNaturalVentilationSettings(fr);
            ExportVentilationSettings(fr);
            ExportFlushVentilationSettings(fr);
            // The checksum macro is filled last, using whatever Engine.CCs returns for the
            // construction and system checksums.
            fr.ReplaceMacro("C", Engine.CCs(checksumConstructions, checksumSystem));

            return climateSummary;
        }

        private void ExportNaturalVentilationSettings(FormattedReplacer fr)
        {
            // The calculation type is always written as 0 here, whatever the environment data
            // says.
            fr.ReplaceMacro("NaturalVentilationCalculationType", 0);
            
            var environmentData = _projectData.Environment;

            int environmentType = GetEnvironmentType(environmentData.EnvironmentType);
            fr.ReplaceMacro("EnvironmentType", environmentType);

            int shelterLevel = GetShelterLevel(environmentData.ShelterLevel);
            fr.ReplaceMacro("ShelterLevel", shelterLevel);

            // Height comes from the building group's NativeBuildingData for this calculation
            // process, not from the environment data.
            double buildingHeight = GetBuildingHeight();
            fr.ReplaceMacro("BuildingHeight", buildingHeight);
        }

        private double GetBuildingHeight()
        {
            var buildingData = _buildingGroup.GetAspectData<NativeBuildingData>(_calculationProcess);
            return buildingData.Height;
        }
        /// <summary>
        /// Maps City to 1, Open to 2 and Rough to 3. Any other value, including an undefined cast
        /// integer, throws ArgumentOutOfRangeException and stops the export.
        /// </summary>
        private static int GetEnvironmentType(EnvironmentType environmentType)
        {
            int environmentTypeValue;
            switch (environmentType)
            {
                case EnvironmentType.City:
                    environmentTypeValue = 1;
                    break;
                case EnvironmentType.Open:
                    environmentTypeValue = 2;
                    break;
                case EnvironmentType.Rough:
                    environmentTypeValue = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("environmentType");
            }
            return environmentTypeValue;
        }

        /// <summary>
        /// Same pattern: Unsheltered maps to 1, Normal to 2 and Sheltered to 3, and anything else
        /// throws.
        /// </summary>
        private static int GetShelterLevel(ShelterLevel shelterLevel)
        {
            int shelterLevelValue;
            switch (shelterLevel)
            {
                case ShelterLevel.Unsheltered:
                    shelterLevelValue = 1;
                    break;
                case ShelterLevel.Normal:
                    shelterLevelValue = 2;
                    break;
                case ShelterLevel.Sheltered:
                    shelterLevelValue = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("shelterLevel");
            }
            return shelterLevelValue;
        }
        
        private void ExportVentilationSettings(FormattedReplacer fr)
        {
            fr.ReplaceMacro("HasVav", _hasVav ? 1 : 0);
            fr.ReplaceMacro("HasMechanicalUnbalance", _hasMechanicalUnbalance ? 1 : 0);
        }

        private void ExportFlushVentilationSettings(FormattedReplacer fr)
        {
            // Only the HasFlushVentilation flag is read from the building simulation settings.
            var settings = _projectData.Settings.BuildingSimulationSettings;
            bool hasFlushVentilation = settings.HasFlushVentilation;
            fr.ReplaceMacro("HasFlushVentilation", hasFlushVentilation ? 1 : 0);
        }

        private void ExportTemperatureOverrunSettings(FormattedReplacer fr)
        {
            AirTemperature overrunTemperature1;
            AirTemperature overrunTemperature2;

            DetermineOverrunTemperatures(out overrunTemperature1, out overrunTemperature2);

            // Only the numeric Value of each AirTemperature is written into the file.
            fr.ReplaceMacro("OverrunTemperature1", overrunTemperature1.Value);
            fr.ReplaceMacro("OverrunTemperature2", overrunTemperature2.Value);
        }

        private void DetermineOverrunTemperatures(out AirTemperature overrunTemperature1, out AirTemperature overrunTemperature2)
        {
            // Forwards to the overload using the rooms captured in the constructor.
            DetermineOverrunTemperatures(_calculatedRooms, out overrunTemperature1, out overrunTemperature2);
        }

        private void DetermineOverrunTemperatures(IEnumerable<RoomBase> calculatedRooms, out AirTemperature overrunTemperature1, out AirTemperature overrunTemperature2)
        {
            // determine overrun temperatures as lowest setpoint temperatures from actual rooms
            var roomRequirementsModels = calculatedRooms
                .Select(room => room.GetAspectData<NativeRoomData>(_calculationProcess).Requirements.Requirements);
            // ToArray materializes the filtered requirements, so Any and the two Min calls do not
            // each rerun the aspect lookups over every room.
            var requirements = roomRequirementsModels.Where(r => r.HasSummerComfortRequirement).Select(r => r.SummerComfortRequirement).Where(req => req.Type == SummerComfortRequirementType.TemperatureOverrun).ToArray();

            if (requirements.Any())
            {
                // Each minimum is taken independently, so the pair can come from different rooms:
                // requirements (25, 28) and (26, 27) give 25 and 27.
                overrunTemperature1 = requirements.Min(req => req.Temperature1);
                overrunTemperature2 = requirements.Min(req => req.Temperature2);
            }
            else
            {
                // When no room has a TemperatureOverrun summer comfort requirement, including when
                // the room list is empty, the class defaults are used.
                overrunTemperature1 = SummerComfortRequirement.DefaultTemperature1;
                overrunTemperature2 = SummerComfortRequirement.DefaultTemperature2;
            }
        }

        private ClimateSummary ExportClimateSettings(FormattedReplacer fr)
        {
            ClimateSummary summary = GetClimateSummary();
            // The climate file name is upper-cased before being written.
            string climateDataFile = ClimateBuildingSimulation.GetClimateDataFile(summary).ToUpper();
            fr.ReplaceMacro("ClimateFile", climateDataFile);
            fr.ReplaceMacro("ClimateFileDescription", summary.Name);

            DateTime periodStart = GetPeriodStart();
            DateTime periodEnd = GetPeriodEnd();
            // Period length comes from ClimateSummary.CalculatePeriodLength on the same start and
            // end dates that are written as StartDate and EndDate.
            int periodLength = ClimateSummary.CalculatePeriodLength(periodStart, periodEnd);
            int startDay = periodStart.Day;
            int startMonth = periodStart.Month;
            int startYear = periodStart.Year;
            // Dates are passed as separate day, month and year integers rather than as one
            // formatted string.
            fr.ReplaceMacro("StartDate", startDay, startMonth, startYear);
            fr.ReplaceMacro("NumDays", periodLength);
            // The daylight saving value is the constant 2, independent of the climate data.
            fr.ReplaceMacro("DayLightSaving", 2);
            int endDay = periodEnd.Day;
            int endMonth = periodEnd.Month;
            int endYear = periodEnd.Year;
            fr.ReplaceMacro("EndDate", endDay, endMonth, endYear);

            string windCoefficientsFile = GetWindCoefficientsFile(ClimateBuildingSimulation.ClimateFilesDirectory);
            fr.ReplaceMacro("WindCoeffsFile", windCoefficientsFile);

            return summary;
        }

        private static string GetWindCoefficientsFile(string directory)
        {
            // The whole combined path is upper-cased, directory included.
            return Path.Combine(directory, "CDWIND.DAT").ToUpper();
        }

        private ClimateSummary GetClimateSummary()
        {
            // A null summary throws BuildingSimulationException. Because climate is exported
            // first, no macro has been replaced at that point.
            if (_climate.Summary == null)
            {
                throw new BuildingSimulationException("Climate data for building simulation are not defined");
            }
            return _climate.Summary;
        }

        private DateTime GetPeriodStart()
        {
            // Period dates come straight from the cached climate settings, with no check here that
            // start precedes end.
            return _climate.PeriodStart;
        }

        private DateTime GetPeriodEnd()
        {
            return _climate.PeriodEnd;
        }
    }
}
