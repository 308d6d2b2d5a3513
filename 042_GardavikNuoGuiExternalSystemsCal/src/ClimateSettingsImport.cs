/*
 * Adds the climate file name and the simulation end date to the ProjectInformation section of an
 * existing simulation report, taking both from the climate settings passed in. The climate data
 * are read and checked before the report is touched, so a missing summary throws
 * BuildingSimulationException and leaves the report unchanged.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ClimateSettingsImport
    {
        private readonly ClimateBuildingSimulation _climate;

        public ClimateSettingsImport(ClimateBuildingSimulation climate)
        {
            _climate = climate;
        }

        public void AddClimateSettings(XDocument xmlReport)
        {
            string climateName;
            DateTime periodEnd;
            GetClimateData(out climateName, out periodEnd);

            // The report must already contain this path, with a SimulationPeriod child under it.
            // XPathSelectElement returns null otherwise, and the later Add then fails.
            XElement projectInformationElement =
                xmlReport.XPathSelectElement(
                    "/BuildingSimulation/OutputOfInput/GeneralInformation/ProjectInformation");

            AddClimateDescriptionSection(projectInformationElement, climateName);
            AddSimulationEndDate(projectInformationElement, periodEnd);
        }

        private void AddClimateDescriptionSection(XElement projectInformationElement, string climateName)
        {
            XElement xmlClimateSection = new XElement("DescriptionClimateFile", climateName);
            projectInformationElement.Add(xmlClimateSection);
        }

        private void AddSimulationEndDate(XElement projectInformationElement, DateTime periodEnd)
        {
            XElement xmlSimulationPeriodSection = projectInformationElement.XPathSelectElement("SimulationPeriod");
            // The end date is split into separate day, month and year elements, appended after
            // whatever SimulationPeriod already holds.
            xmlSimulationPeriodSection.Add(
                new XElement("Enddate_Day", periodEnd.Day),
                new XElement("Enddate_Month", periodEnd.Month),
                new XElement("Enddate_Year", periodEnd.Year));
        }

        private void GetClimateData(out string climateName, out DateTime periodEnd)
        {
            ClimateSummary climateSummary = _climate.Summary;

            if (climateSummary != null)
            {
                climateName = climateSummary.Name;
                periodEnd = _climate.PeriodEnd;
            }
            else
            {
                throw new BuildingSimulationException("Climate data for building simulation are not defined", this);
            }
        }
    }
}
