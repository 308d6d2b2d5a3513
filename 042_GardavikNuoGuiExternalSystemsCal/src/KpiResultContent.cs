/*
 * Copies per-room result values into separate KPI result objects for one calculation process,
 * handling rooms one at a time. Nine hour counts, for CO2, radiation asymmetry and floor
 * temperature in classes A to C each, come from AggregatedResultsPerRoom. Two RGD-weighted hour
 * values come from DetailedRoomResults and are rounded to two decimals. Each source is optional,
 * so a room that lacks one set of results still gets the KPIs from the other.
 */
using Gardavik.Elements.PluginHost;
using System;
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.Plugin.Framework;
using Math = System.Math;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class KpiResultContent
    {
        /// <summary>
        /// The number of decimals for the rounded RGD values; the hour counts are copied without
        /// rounding.
        /// </summary>
        private static readonly int DecimalPlaces = 2;
        private readonly HostBase _host;
        private readonly CalculationProcessBase _calculationProcess;

        public KpiResultContent(HostBase host, CalculationProcessBase calculationProcess)
        {
            _host = host;
            _calculationProcess = calculationProcess;
        }

        public void Transfer()
        {
            // Rooms are processed sequentially on the calling thread.
            TransferAllKpiContent(_host.Rooms);
        }

        private void TransferAllKpiContent(ReadOnlyObservableCollection<RoomBase> rooms)
        {
            foreach (var room in rooms)
            {
                // Both transfers run for every room. They read different result types and write
                // different KPI types, so their order does not change the outcome.
                TransferAggregatedRoomDataToKpi(room, _calculationProcess);
                TransferDetailedRoomDataToKpi(room, _calculationProcess);
            }
        }

        private static void TransferAggregatedRoomDataToKpi(RoomBase room, CalculationProcessBase calculationProcess)
        {
            var aggregatedResults = room.GetResultData<AggregatedResultsPerRoom>(calculationProcess);
            // Without aggregated results none of the nine hour-count KPIs is written for this
            // room, but the detailed transfer still runs.
            if (aggregatedResults == null)
            {
                return;
            }
            // Each KPI is its own result type holding one Value, copied as it is from the matching
            // aggregated field.
            room.SetResultData(
                new KpiNumbersOfHoursOutsideNprCr1752Co2ClassA
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideNprCr1752Co2ClassA,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideNprCr1752Co2ClassB
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideNprCr1752Co2ClassB,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideNprCr1752Co2ClassC
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideNprCr1752Co2ClassC,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideRadiationAsymmetryClassA
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideRadiationAsymmetryClassA,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideRadiationAsymmetryClassB
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideRadiationAsymmetryClassB,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideRadiationAsymmetryClassC
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideRadiationAsymmetryClassC,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideFloorTemperatureClassA
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideFloorTemperatureClassA,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideFloorTemperatureClassB
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideFloorTemperatureClassB,
                },
                calculationProcess);

            room.SetResultData(
                new KpiNumbersOfHoursOutsideFloorTemperatureClassC
                {
                    Value = aggregatedResults.NumbersOfHoursOutsideFloorTemperatureClassC,
                },
                calculationProcess);
        }

        private static void TransferDetailedRoomDataToKpi(
            RoomBase room,
            CalculationProcessBase calculationProcess)
        {
            var detailedRoomResults = room.GetResultData<DetailedRoomResults>(calculationProcess);
            // Without detailed results no RGD KPI is set for this room.
            if (detailedRoomResults != null)
            {
                // Math.Round with a digits argument rounds midpoints to even, so 1.125 becomes
                // 1.12, not 1.13.
                room.SetResultData(
                    new KpiRgdWeighedHoursAboveThreshold
                    {
                        Value = Math.Round(detailedRoomResults.GetRgdWeighedHoursAboveThreshold(), DecimalPlaces),
                    },
                    calculationProcess);
                room.SetResultData(
                    new KpiRgdWeighedHoursBelowThreshold
                    {
                        Value = Math.Round(detailedRoomResults.GetRgdWeighedHoursBelowThreshold(), DecimalPlaces),
                    },
                    calculationProcess);
            }
        }
    }
}
