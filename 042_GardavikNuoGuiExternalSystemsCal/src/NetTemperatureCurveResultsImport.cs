/*
 * Imports the supply temperature curve of one distribution net from XML, reading day points first
 * and then night points. Each point number maps to a curve point group under the net's group.
 * _results keeps one NetTemperatureCurvePointData per group, so a point number that appears in
 * both lists fills the day and night fields of a single object instead of creating two.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class NetTemperatureCurveResultsImport
    {
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// The cache lives as long as the instance, so a group seen again, even in a later
        /// ImportResults call, reuses and overwrites its existing data object.
        /// </summary>
        private readonly Dictionary<GroupBase, NetTemperatureCurvePointData> _results = new Dictionary<GroupBase, NetTemperatureCurvePointData>();

        public NetTemperatureCurveResultsImport(ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement distributionNetElement, GroupBase distributionNetGroup)
        {
            ReadTemperatureCurveData(distributionNetElement, "./DayTime/point", distributionNetGroup, isDayTime: true);
            ReadTemperatureCurveData(distributionNetElement, "./NightTime/point", distributionNetGroup, isDayTime: false);
        }

        private void ReadTemperatureCurveData(XElement distributionNetElement, string pointExpression, GroupBase distributionNetGroup, bool isDayTime)
        {
            foreach (var pointElement in distributionNetElement.GetChildElements(pointExpression))
            {
                AddPointData(pointElement, distributionNetGroup, isDayTime);
            }
        }

        private void AddPointData(XElement pointElement, GroupBase distributionNetGroup, bool isDayTime)
        {
            var pointNumber = pointElement.GetInt("./@nr");
            var temperatureCurvePointGroup = _module.GetOrCreateGroupDefinition<NetTemperatureCurvePointGroupDefinition>().GetOrCreateGroup(_module, pointNumber, distributionNetGroup);

            NetTemperatureCurvePointData temperatureCurvePointData;
            // Only the first occurrence of a group creates and registers its data object. Later
            // occurrences just update the fields.
            if (!_results.TryGetValue(temperatureCurvePointGroup, out temperatureCurvePointData))
            {
                temperatureCurvePointData = new NetTemperatureCurvePointData();
                _results[temperatureCurvePointGroup] = temperatureCurvePointData;
                temperatureCurvePointGroup.SetResultData(temperatureCurvePointData, _calculationProcess);
            }

            // Both temperatures are read as plain doubles, not nullable ones, unlike the device
            // importer.
            var ambientTemperature = pointElement.GetDouble("AmbientTemperature");
            var supplyTemperature = pointElement.GetDouble("SupplyTemperature");
            // The isDayTime flag passed by ImportResults decides whether the point fills the day
            // fields or the night fields.
            if (isDayTime)
            {
                temperatureCurvePointData.OutsideTemperatureDay = ambientTemperature;
                temperatureCurvePointData.SupplyTemperatureDay = supplyTemperature;
            }
            else
            {
                temperatureCurvePointData.OutsideTemperatureNight = ambientTemperature;
                temperatureCurvePointData.SupplyTemperatureNight = supplyTemperature;
            }
        }
    }
}
