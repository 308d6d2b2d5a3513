/*
 * Builds the ProjectSettings XML element that carries project-wide climate and shading choices to
 * the cooling need engine. GetProjectSettingsSection reads the cooling need climate data from the
 * project environment, then asks GetProjectSettings for four on/off options and writes each one as
 * 1 or 0. Child elements appear in the order they are added. The instance only reads from the
 * project data it is given and changes nothing.
 */
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class ProjectSettingsExport
    {
        private readonly HostPluginModule.NativeProjectData _projectData;

        public ProjectSettingsExport(HostPluginModule.NativeProjectData projectData)
        {
            _projectData = projectData;
        }

        public XElement GetProjectSettingsSection()
        {
            var climate = _projectData.Environment.Climate;
            var climateCool = climate.ClimateCoolingNeedCalculation;
            var humidity = climateCool.AverageOutsideHumidity;
            var xClimateCool = new XElement("ProjectSettings");
            // Summertime is written as the constant 1 whatever the project data says.
            xClimateCool.Add(new XElement("Summertime", 1));
            // The enum is cast to int, so the element holds the underlying number rather than the
            // enum name.
            xClimateCool.Add(new XElement("OutsideTemperatures", (int)climateCool.DesignOutsideTemperatureType));
            xClimateCool.Add(new XElement("MoistureOutside", humidity.Value));

            // The tuple is deconstructed in the same order GetProjectSettings builds it, so the
            // names line up with the four elements below.
            var (useShadingSurroundingBuildings, useShadingBuildingParts, useShadingSunkenWindows, sunThroughInternalWindows) = GetProjectSettings();
            xClimateCool.Add(new XElement("ShadingSurroundingBuildings", useShadingSurroundingBuildings ? 1 : 0));
            xClimateCool.Add(new XElement("ShadingBuildingParts", useShadingBuildingParts ? 1 : 0));
            xClimateCool.Add(new XElement("ShadingSetbackWindows", useShadingSunkenWindows ? 1 : 0));
            xClimateCool.Add(new XElement("SunInnerWindows", sunThroughInternalWindows ? 1 : 0));

            return xClimateCool;
        }

        /// <summary>
        /// Three shading options come from the general project settings and the internal-window sun
        /// option from the cooling-need-specific settings, and all four are returned together as
        /// one tuple.
        /// </summary>
        private (bool useShadingSurroundingBuildings, bool useShadingBuildingParts, bool useShadingSunkenWindows, bool sunThroughInternalWindows) GetProjectSettings()
        {
            var genericSettings = _projectData.Settings;
            var useShadingSurroundingBuildings = genericSettings.UseShadingBySurroundingShadingStructures;
            var useShadingBuildingParts = genericSettings.UseShadingByBuildingPartShadingStructures;
            var useShadingSunkenWindows = genericSettings.UseShadingBySunkenWindows;
            var sunThroughInternalWindows = genericSettings.CoolingNeedCalculationSettings.UseSunThroughInternalWindows;
            return (useShadingSurroundingBuildings, useShadingBuildingParts, useShadingSunkenWindows, sunThroughInternalWindows);
        }
    }
}
