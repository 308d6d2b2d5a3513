/*
 * Reads day-time and night-time heating curve points from an AHU XML element and stores them as
 * result data on per-point groups under the AHU group. ImportResults walks the day list first and
 * then the night list. Each point's nr attribute selects or creates a point group, and one data
 * object per group collects both the day and the night values. The _results dictionary keeps that
 * object across both passes, so the night pass fills the same instance the day pass attached.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class AhuTemperatureCurveResultsImport
    {
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Remembers the data object already attached to each point group, so a later list updates
        /// it instead of attaching a second one.
        /// </summary>
        private readonly Dictionary<GroupBase, AhuTemperatureCurvePointData> _results = new Dictionary<GroupBase, AhuTemperatureCurvePointData>();

        public AhuTemperatureCurveResultsImport(ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement ahuElement, GroupBase ahuGroup)
        {
            ReadTemperatureCurveData(ahuElement, "./HeatingCurve/DayTime/point", ahuGroup, true);
            ReadTemperatureCurveData(ahuElement, "./HeatingCurve/NightTime/point", ahuGroup, false);
        }

        private void ReadTemperatureCurveData(XElement ahuElement, string pointExpression, GroupBase ahuGroup, bool isDayTime)
        {
            foreach (var pointElement in ahuElement.GetChildElements(pointExpression))
            {
                AddPointData(pointElement, ahuGroup, isDayTime);
            }
        }

        private void AddPointData(XElement pointElement, GroupBase ahuGroup, bool isDayTime)
        {
            int index = pointElement.GetInt("./@nr");

            var pointGroup = _module.GetOrCreateGroupDefinition<AhuTemperatureCurvePointGroupDefinition>().GetOrCreateGroup(_module, index, ahuGroup);
            AhuTemperatureCurvePointData pointData;
            // SetResultData runs only the first time a group is met. For example, point nr 3 in
            // DayTime attaches a new object, and nr 3 in NightTime gets the same group back,
            // reuses that object and sets only the night fields.
            if (!_results.TryGetValue(pointGroup, out pointData))
            {
                pointData = new AhuTemperatureCurvePointData();

                _results[pointGroup] = pointData;
                pointGroup.SetResultData(pointData, _calculationProcess);
            }

            // A point that appears in only one list leaves the other pair of fields as the new
            // object created them.
            var ambientTemperature = pointElement.GetDouble("AmbientTemperature");
            var supplyTemperature = pointElement.GetDouble("SupplyTemperature");
            if (isDayTime)
            {
                pointData.OutsideTemperatureDay = ambientTemperature;
                pointData.SupplyTemperatureDay = supplyTemperature;
            }
            else
            {
                pointData.OutsideTemperatureNight = ambientTemperature;
                pointData.SupplyTemperatureNight = supplyTemperature;
            }
        }
    }
}
