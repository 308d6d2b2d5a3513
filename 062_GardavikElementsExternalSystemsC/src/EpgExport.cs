/*
 * Builds the "EnergyPerformance" XML element by appending the info, settings, project data and
 * building sections in that order. Each section comes from a helper that is given this exporter or
 * the parent export's current project. A null building section makes the whole result null.
 */
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    internal class EpgExport
    {
        public EpgExport(ModelExport parentExport)
        {
            this.ParentExport = parentExport;
        }

        public ModelExport ParentExport { get; private set; }

        public XElement GetEpgSection(out string resultsFilePath, out string errorFilePath)
        {
            XElement epgSection = new XElement("EnergyPerformance");

            var infoExport = new InfoExport(this);
            epgSection.Add(infoExport.GetInfoSection());

            var settingsExport = new SettingsExport(this);
            // Both output paths are set here, before the building check, so callers get them even
            // when the method returns null.
            epgSection.Add(settingsExport.GetSettingsSection(out resultsFilePath, out errorFilePath));

            var projectDataExport = new ProjectDataExport(this.ParentExport.Calculation.CurrentProject);
            epgSection.Add(projectDataExport.GetProjectDataSection());

            var buildingExport = new BuildingExport(this);
            var buildingSection = buildingExport.GetBuildingSection();
            // Returning null drops the info, settings and project sections already added to the
            // element.
            if (buildingSection == null)
            {
                return null;
            }

            epgSection.Add(buildingSection);

            return epgSection;
        }
    }
}
