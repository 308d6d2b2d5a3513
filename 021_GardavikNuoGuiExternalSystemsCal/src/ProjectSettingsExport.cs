/*
 * Builds the "ProjectSettings" XML element from the environment's winter design outside
 * temperature and the chosen heat loss calculation method. CalculationType and BuildingCode2003
 * are always written as 1. VersionPublications is added only for methods other than Method2023.
 * OutsideTemperature is added only when the climate does not use the default winter temperature.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class ProjectSettingsExport
    {
        private readonly Environment _environment;
        private readonly HeatLossCalculationMethod _calculationMethod;

        public ProjectSettingsExport(Environment environment, HeatLossCalculationMethod calculationMethod)
        {
            _calculationMethod = calculationMethod;
            // A null environment fails here at construction rather than later, when the section is
            // built.
            _environment = environment ?? throw new ArgumentNullException(nameof(environment));
        }

        public XElement GetProjectSettingsSection()
        {
            // Every value written below comes from this climate object, read each time the section
            // is built.
            var climateHeatLossCalculation = _environment.Climate.ClimateHeatLossCalculation;

            var hasDefaultDesignOutsideTemperatureWinter = climateHeatLossCalculation.HasDefaultDesignOutsideTemperatureWinter;
            var designOutsideTemperatureWinter = hasDefaultDesignOutsideTemperatureWinter
                ? ClimateHeatLossCalculation.DefaultDesignOutsideTemperatureWinter
                : climateHeatLossCalculation.DesignOutsideTemperatureWinter;

            var projectSettings = new XElement("ProjectSettings");
            // Method2023 skips VersionPublications because GetCalculationMethod has no mapping for
            // it and would throw.
            if (_calculationMethod != HeatLossCalculationMethod.Method2023)
            {
                projectSettings.Add(new XElement("VersionPublications", GetCalculationMethod(_calculationMethod)));
            }
            projectSettings.Add(new XElement("CalculationType", 1));
            projectSettings.Add(new XElement("BuildingCode2003", 1));
            // A 1 tells the engine to use its standard temperature and no OutsideTemperature
            // element follows. A 0 is always followed by an explicit OutsideTemperature.
            projectSettings.Add(new XElement("StandardOutsideTemperature", hasDefaultDesignOutsideTemperatureWinter ? 1 : 0));
            if (!hasDefaultDesignOutsideTemperatureWinter)
            {
                projectSettings.Add(new XElement("OutsideTemperature", designOutsideTemperatureWinter.Value));
            }
            return projectSettings;
        }

        /// <summary>
        /// Maps Method2017 to 1 and Method2012 to 0. Any other value, Method2023 included, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int GetCalculationMethod(HeatLossCalculationMethod calculationMethod)
        {
            switch (calculationMethod)
            {
                case HeatLossCalculationMethod.Method2017:
                    return 1;
                case HeatLossCalculationMethod.Method2012:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException(nameof(calculationMethod), calculationMethod, null);
            }
        }
    }
}
