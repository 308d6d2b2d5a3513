/*
 * Fills the cooling part of a monthly results object from building information. It copies the
 * cooling energy for five fuel types (gas, electricity, external heat, external cold and biomass)
 * into the results. From those stored values it then derives fuel consumption, CO2 emissions,
 * energy costs and primary energy, using the methods inherited from EnergyCalculationBase and the
 * setup's unit conversions. Calculate writes only cooling fields, and there is no oil case.
 */
using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyCoolingCalculation for the Building Simulation.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyCoolingCalculation : EnergyCalculationBase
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
    /// Initializes a new instance of the <see cref="EnergyCoolingCalculation"/> class.
    /// </summary>
    /// <param name="information">The information.</param>
    /// <param name="setup">The setup.</param>
    /// <param name="results">The results.</param>
    public EnergyCoolingCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup, MonthlyBuildingResults results)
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
      // Values are copied as they stand, not divided by NumberMonths as the catering and DHW
      // usages are. Every later step reads them back from _results, so these assignments must come
      // first.
      _results.EnergyUsageCoolingGas = _information.CoolingEnergyGas;
      _results.EnergyUsageCoolingElectricity = _information.CoolingEnergyElectricity;
      _results.EnergyUsageCoolingExternalHeat = _information.CoolingEnergyExternalHeat;
      _results.EnergyUsageCoolingExternalCold = _information.CoolingEnergyExternalCold;
      _results.EnergyUsageCoolingBiomass = _information.CoolingEnergyBiomass;

      // Only gas and biomass get a physical quantity, cubic metres and kilograms. Electricity and
      // the external supplies stay in kWh.
      _results.ConsumptionCoolingGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageCoolingGas);
      _results.ConsumptionCoolingBiomass = Setup.ConvertBiomassFromKwhToKg(_results.EnergyUsageCoolingBiomass);

      _results.Co2EmissionsCoolingGas = CalculateCo2Emission(_results.EnergyUsageCoolingGas, FuelType.Gas);
      _results.Co2EmissionsCoolingElectricity = CalculateCo2Emission(_results.EnergyUsageCoolingElectricity, FuelType.Electricity);
      // External heat and cold are converted to gigajoules before the coefficient is applied, so
      // 500 kWh gives 500 × 0.0036 = 1.8 GJ.
      _results.Co2EmissionsCoolingExternalHeat = CalculateCo2Emission(_results.EnergyUsageCoolingExternalHeat, FuelType.ExternalHeat);
      _results.Co2EmissionsCoolingExternalCold = CalculateCo2Emission(_results.EnergyUsageCoolingExternalCold, FuelType.ExternalCold);
      _results.Co2EmissionsCoolingBiomass = CalculateCo2Emission(_results.EnergyUsageCoolingBiomass, FuelType.Biomass);

      _results.EnergyCostsCoolingGas = CalculateEnergyCosts(_results.EnergyUsageCoolingGas, FuelType.Gas);
      _results.EnergyCostsCoolingElectricity = CalculateEnergyCosts(_results.EnergyUsageCoolingElectricity, FuelType.Electricity);
      _results.EnergyCostsCoolingExternalHeat = CalculateEnergyCosts(_results.EnergyUsageCoolingExternalHeat, FuelType.ExternalHeat);
      _results.EnergyCostsCoolingExternalCold = CalculateEnergyCosts(_results.EnergyUsageCoolingExternalCold, FuelType.ExternalCold);
      _results.EnergyCostsCoolingBiomass = CalculateEnergyCosts(_results.EnergyUsageCoolingBiomass, FuelType.Biomass);

      // Primary energy is usage × the fuel's primary energy factor × 3.6, so 100 kWh with a factor
      // of 2 gives 720 MJ.
      _results.PrimaryEnergyCoolingGas = CalculatePrimaryEnergy(_results.EnergyUsageCoolingGas, FuelType.Gas);
      _results.PrimaryEnergyCoolingElectricity= CalculatePrimaryEnergy(_results.EnergyUsageCoolingElectricity, FuelType.Electricity);
      _results.PrimaryEnergyCoolingExternalHeat= CalculatePrimaryEnergy(_results.EnergyUsageCoolingExternalHeat, FuelType.ExternalHeat);
      _results.PrimaryEnergyCoolingExternalCold= CalculatePrimaryEnergy(_results.EnergyUsageCoolingExternalCold, FuelType.ExternalCold);
      _results.PrimaryEnergyCoolingBiomass= CalculatePrimaryEnergy(_results.EnergyUsageCoolingBiomass, FuelType.Biomass);
    }
  }
}
