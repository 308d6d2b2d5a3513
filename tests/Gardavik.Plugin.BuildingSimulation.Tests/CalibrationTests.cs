/*
 * Checks how the calibration results compare a year of measured net electricity with simulated
 * lighting electricity. The measured figure is the variation equation's monthly purchase less
 * refund. Each test fills every writable month of the readings and answers the project's
 * aspect-data requests with that equation and a default simulation setup. It then calls
 * GenerateResultData and reads ResultsData.
 */
using System.Linq;
using Gardavik.Plugin.BuildingSimulation;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.Framework;
using Moq;
using Xunit;

namespace Gardavik.Plugin.BuildingSimulation.Tests
{
    public class CalibrationTests
    {
        [Fact]
        public void MeasuredNetElectricityIsComparedWithTheSimulationAsMbeAndCvRmse()
        {
            var variationEquation = new VariationEquation();
            var purchase = variationEquation.MonthlyReadings[VariationEquation.IndexOfElectricityPurchase];
            var refund = variationEquation.MonthlyReadings[VariationEquation.IndexOfElectricityRefund];
            // Every writable property of ReadingsMonthData is treated as a month, so all of them
            // get the same reading.
            foreach (var month in typeof(ReadingsMonthData).GetProperties().Where(p => p.CanWrite))
            {
                // Purchase less refund gives a measured net of 100 - 20 = 80 kWh per month.
                month.SetValue(purchase, 100.0);
                month.SetValue(refund, 20.0);
            }
            var project = new Mock<ProjectBase>();
            project.Setup(p => p.GetAspectData<VariationEquation>(It.IsAny<CalculationProcessBase>())).Returns(variationEquation);
            project.Setup(p => p.GetAspectData<BuildingSimulationSetup>(It.IsAny<CalculationProcessBase>())).Returns(new BuildingSimulationSetup());
            // Net measured 80 kWh a month; the simulation is 16 kWh higher in the first six months only.
            var simulated = Enumerable.Range(0, 12).Select(i => new MonthlyBuildingResults { EnergyUsageLightingElectricity = i < 6 ? 96 : 80 }).ToList();

            var calibration = new CalibrationResults(project.Object, simulated, null);
            calibration.GenerateResultData();

            // MBE sums the simulated minus measured values over the measured total: 6 x 16 / (12 x
            // 80) = 96 / 960 = 10 percent. A positive value means the simulation is above the
            // measurement.
            Assert.Equal(10, calibration.ResultsData.MbeElectricity.Value, 6);
            // Per month the same ratio gives 16 / 80 = 20 percent at index 0 and 0 at index 11,
            // one of the six months where the simulation matches.
            Assert.Equal(20, calibration.ResultsData.MbeElectricityPerMonth[0], 6);
            Assert.Equal(0, calibration.ResultsData.MbeElectricityPerMonth[11], 6);
            // The mean squared difference over all twelve months is 6 x 256 / 12 = 128, so
            // CV(RMSE) = 100 x sqrt(128) / 80, about 14.14 percent.
            Assert.Equal(100 * System.Math.Sqrt(128) / 80, calibration.ResultsData.CvRmseElectricity.Value, 6);
            // With no gas readings the gas measures stay null, and the total MBE equals the
            // electricity MBE.
            Assert.Equal(10, calibration.ResultsData.MbeTotal.Value, 6);
            Assert.Null(calibration.ResultsData.MbeGas);
            Assert.Null(calibration.ResultsData.CvRmseGas);
        }

        [Fact]
        public void ASimulationBelowTheMeasuredElectricityGivesANegativeMbe()
        {
            var variationEquation = new VariationEquation();
            var purchase = variationEquation.MonthlyReadings[VariationEquation.IndexOfElectricityPurchase];
            foreach (var month in typeof(ReadingsMonthData).GetProperties().Where(p => p.CanWrite))
            {
                month.SetValue(purchase, 100.0);
            }
            var project = new Mock<ProjectBase>();
            project.Setup(p => p.GetAspectData<VariationEquation>(It.IsAny<CalculationProcessBase>())).Returns(variationEquation);
            project.Setup(p => p.GetAspectData<BuildingSimulationSetup>(It.IsAny<CalculationProcessBase>())).Returns(new BuildingSimulationSetup());
            // Measured 100 kWh a month; the simulation is 90 kWh each month.
            var simulated = Enumerable.Range(0, 12).Select(i => new MonthlyBuildingResults { EnergyUsageLightingElectricity = 90 }).ToList();

            var calibration = new CalibrationResults(project.Object, simulated, null);
            calibration.GenerateResultData();

            // (90 - 100) x 12 / (100 x 12) = -10 percent.
            Assert.Equal(-10, calibration.ResultsData.MbeElectricity.Value, 6);
            Assert.Equal(-10, calibration.ResultsData.MbeTotal.Value, 6);
        }
    }
}
