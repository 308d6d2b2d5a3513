using System;
using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyPvPanelsCalculation for the Building Simulation Plugin.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyPvPanelsCalculation : EnergyCalculationBase
  {
    /// <summary>
    /// The watt to kilo watt hour
    /// </summary>
    internal const double ToKiloWattHour = 0.001;
    /// <summary>
    /// The month of year (current month)
    /// </summary>
    private readonly MonthOfYear _monthOfYear;
    /// <summary>
    /// The results
    /// </summary>
    private readonly MonthlyBuildingResults _results;

    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyPvPanelsCalculation"/> class.
    /// </summary>
    /// <param name="setup">The setup.</param>
    /// <param name="monthOfYear">The month of year.</param>
    /// <param name="results">The results.</param>
    public EnergyPvPanelsCalculation(BuildingSimulationSetup setup, MonthOfYear monthOfYear, MonthlyBuildingResults results)
      : base(setup)
    {
      _monthOfYear = monthOfYear;
      _results = results;
    }

    /// <summary>
    /// Calculate the result of this instance.
    /// </summary>
    public void Calculate()
    {

      // These figures read EnergyUsagePvPanelsElectricity, so
      // GetMonthlyGeneratedEnergyFromResultDataFunction must run first. Otherwise the figures use
      // whatever value the results already hold.
      _results.Co2EmissionsPvPanelsElectricity = CalculateCo2Emission(_results.EnergyUsagePvPanelsElectricity, FuelType.Electricity);
      _results.EnergyCostsPvPanelsElectricity = CalculateEnergyCosts(_results.EnergyUsagePvPanelsElectricity, FuelType.Electricity);
      _results.PrimaryEnergyPvPanelsElectricity = CalculatePrimaryEnergy(_results.EnergyUsagePvPanelsElectricity, FuelType.Electricity);
    }

    /// <summary>
    /// Gets the monthly generated energy in watt hour.
    /// </summary>
    /// <param name="getMonthlyGeneratedInWattHour">The monthly generated energy in watt hour.</param>
    internal void GetMonthlyGeneratedEnergyFromResultDataFunction(Func<int, double> getMonthlyGeneratedInWattHour)
    {
      // The callback gets the month enum's integer value plus one. The value it returns, in Wh, is
      // scaled by 0.001 to kWh, so 250000 Wh becomes 250 kWh.
      _results.EnergyUsagePvPanelsElectricity = getMonthlyGeneratedInWattHour((int)_monthOfYear + 1) * ToKiloWattHour;
    }
  }
}
