using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyCateringCalculation for the Building Simulation plugin.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyCateringCalculation : EnergyCalculationBase
  {
    /// <summary>
    /// The unregulated energy use
    /// </summary>
    private readonly UnregulatedEnergyUse _unregulatedEnergyUse;
    /// <summary>
    /// The results
    /// </summary>
    private readonly MonthlyBuildingResults _results;

    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyCateringCalculation"/> class.
    /// </summary>
    /// <param name="unregulatedEnergyUse">The unregulated energy use.</param>
    /// <param name="setup">The setup.</param>
    /// <param name="results">The results.</param>
    public EnergyCateringCalculation(UnregulatedEnergyUse unregulatedEnergyUse, BuildingSimulationSetup setup, MonthlyBuildingResults results)
      : base(setup)
    {
      _unregulatedEnergyUse = unregulatedEnergyUse;
      _results = results;
    }

    /// <summary>
    /// Calculates this instance.
    /// </summary>
    public void Calculate()
    {
      // The yearly catering use is spread evenly, so every month gets one twelfth.
      _results.EnergyUsageCateringGas = CalculateEnergyUsage(FuelType.Gas) / NumberMonths;
      _results.EnergyUsageCateringElectricity = CalculateEnergyUsage(FuelType.Electricity) / NumberMonths;

      // Only gas has a consumption figure, because electricity is already metered in kWh.
      _results.ConsumptionCateringGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageCateringGas);

      _results.Co2EmissionsCateringGas = CalculateCo2Emission(_results.EnergyUsageCateringGas, FuelType.Gas);
      _results.Co2EmissionsCateringElectricity = CalculateCo2Emission(_results.EnergyUsageCateringElectricity, FuelType.Electricity);

      _results.EnergyCostsCateringGas = CalculateEnergyCosts(_results.EnergyUsageCateringGas, FuelType.Gas);
      _results.EnergyCostsCateringElectricity = CalculateEnergyCosts(_results.EnergyUsageCateringElectricity, FuelType.Electricity);

      _results.PrimaryEnergyCateringGas = CalculatePrimaryEnergy(_results.EnergyUsageCateringGas, FuelType.Gas);
      _results.PrimaryEnergyCateringElectricity = CalculatePrimaryEnergy(_results.EnergyUsageCateringElectricity, FuelType.Electricity);
    }

    /// <summary>
    /// Calculates the energy usage.
    /// </summary>
    /// <param name="fuelType">Type of the fuel.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    internal double CalculateEnergyUsage(FuelType fuelType)
    {
      // When no catering is present, both fuels are 0, so every derived figure also becomes 0
      // instead of throwing.
      if (_unregulatedEnergyUse.IsCateringPresent())
      {
        // This is a count of meals per year (persons × meals per day per person × days in use). It
        // is multiplied by the per-meal consumption of each fuel.
        var energyCateringGas = _unregulatedEnergyUse.PersonsCatering * _unregulatedEnergyUse.MealsPerDayPerPerson * _unregulatedEnergyUse.NumberOfDaysPerYearInUseCatering;

        switch (fuelType)
        {
          case FuelType.Gas:
            return energyCateringGas * _unregulatedEnergyUse.GasConsumptionPerMeal;
          case FuelType.Electricity:
            return energyCateringGas * _unregulatedEnergyUse.ElectricityConsumptionPerMeal;
          default:
            // Catering supports only gas and electricity. Calculate never asks for any other fuel.
            throw new System.ArgumentOutOfRangeException();
        }
      }
      else
      {
        return 0;
      }
    }
  }
}
