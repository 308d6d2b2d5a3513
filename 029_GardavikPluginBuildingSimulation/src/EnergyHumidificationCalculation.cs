/*
 * Fills the humidification part of a monthly results object from building information for five
 * fuel types: gas, electricity, external heat, biomass and oil, with no external cold case.
 * Calculate copies each energy value into the results. It then derives consumption, CO2 emissions,
 * energy costs and primary energy from the stored usages via the inherited EnergyCalculationBase
 * methods, so the copy step has to come first. Only humidification fields are written.
 */
using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyHumidificationCalculation for the Building Simulation plugin.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyHumidificationCalculation : EnergyCalculationBase
  {
    /// <summary>
    /// The information
    /// </summary>
    private readonly MonthlyBuildingInformation _information;
    /// <summary>
    /// The results
    /// </summary>
    private readonly MonthlyBuildingResults _results;

    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyHumidificationCalculation"/> class.
    /// </summary>
    /// <param name="information">The information.</param>
    /// <param name="setup">The setup.</param>
    /// <param name="results">The results.</param>
    public EnergyHumidificationCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup, MonthlyBuildingResults results)
      : base(setup)
    {
      _information = information;
      _results = results;
    }
    /// <summary>
    /// Calculates this instance.
    /// </summary>
    public void Calculate()
    {
      // Usage is taken from the building information unchanged, not divided by NumberMonths, and
      // the later steps read it back from _results.
      _results.EnergyUsageHumidificationGas = _information.HumidificationEnergyGas;
      _results.EnergyUsageHumidificationElectricity = _information.HumidificationEnergyElectricity;
      _results.EnergyUsageHumidificationExternalHeat = _information.HumidificationEnergyExternalHeat;
      _results.EnergyUsageHumidificationBiomass = _information.HumidificationEnergyBiomass;
      _results.EnergyUsageHumidificationOil = _information.HumidificationEnergyOil;

      // Consumption is only filled for fuels with a volume or mass unit: gas in cubic metres,
      // biomass in kilograms and oil in litres, each via the setup's conversion.
      _results.ConsumptionHumidificationGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageHumidificationGas);
      _results.ConsumptionHumidificationBiomass = Setup.ConvertBiomassFromKwhToKg(_results.EnergyUsageHumidificationBiomass);
      _results.ConsumptionHumidificationOil = Setup.ConvertFuelOilFromKwhToLiter(_results.EnergyUsageHumidificationOil);

      _results.Co2EmissionsHumidificationGas = CalculateCo2Emission(_results.EnergyUsageHumidificationGas, FuelType.Gas);
      _results.Co2EmissionsHumidificationElectricity = CalculateCo2Emission(_results.EnergyUsageHumidificationElectricity, FuelType.Electricity);
      // External heat emission is usage × 0.0036 × its coefficient, so 1000 kWh becomes 3.6 GJ
      // before the coefficient is applied.
      _results.Co2EmissionsHumidificationExternalHeat = CalculateCo2Emission(_results.EnergyUsageHumidificationExternalHeat, FuelType.ExternalHeat);
      _results.Co2EmissionsHumidificationBiomass = CalculateCo2Emission(_results.EnergyUsageHumidificationBiomass, FuelType.Biomass);
      _results.Co2EmissionsHumidificationOil = CalculateCo2Emission(_results.EnergyUsageHumidificationOil, FuelType.Oil);

      // Electricity cost is kWh × the electricity price. Gas is priced on the converted volume,
      // and biomass and oil on usage divided by their calorific values.
      _results.EnergyCostsHumidificationGas = CalculateEnergyCosts(_results.EnergyUsageHumidificationGas, FuelType.Gas);
      _results.EnergyCostsHumidificationElectricity = CalculateEnergyCosts(_results.EnergyUsageHumidificationElectricity, FuelType.Electricity);
      _results.EnergyCostsHumidificationExternalHeat = CalculateEnergyCosts(_results.EnergyUsageHumidificationExternalHeat, FuelType.ExternalHeat);
      _results.EnergyCostsHumidificationBiomass = CalculateEnergyCosts(_results.EnergyUsageHumidificationBiomass, FuelType.Biomass);
      _results.EnergyCostsHumidificationOil = CalculateEnergyCosts(_results.EnergyUsageHumidificationOil, FuelType.Oil);

      // Primary energy is returned in megajoules as usage × the fuel's factor × 3.6. For example,
      // 10 kWh of electricity with a factor of 2.5 gives 90 MJ.
      _results.PrimaryEnergyHumidificationGas = CalculatePrimaryEnergy(_results.EnergyUsageHumidificationGas, FuelType.Gas);
      _results.PrimaryEnergyHumidificationElectricity = CalculatePrimaryEnergy(_results.EnergyUsageHumidificationElectricity, FuelType.Electricity);
      _results.PrimaryEnergyHumidificationExternalHeat = CalculatePrimaryEnergy(_results.EnergyUsageHumidificationExternalHeat, FuelType.ExternalHeat);
      _results.PrimaryEnergyHumidificationBiomass = CalculatePrimaryEnergy(_results.EnergyUsageHumidificationBiomass, FuelType.Biomass);
      _results.PrimaryEnergyHumidificationOil = CalculatePrimaryEnergy(_results.EnergyUsageHumidificationOil, FuelType.Oil);

    }
  }
}
