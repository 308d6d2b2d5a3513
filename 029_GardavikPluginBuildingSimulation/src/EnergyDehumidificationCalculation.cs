/*
 * Fills the dehumidification part of a monthly results object from building information. It covers
 * all six fuel types the base conversions handle: gas, electricity, external heat, external cold,
 * biomass and oil. Calculate first copies each fuel's energy into the results. It then turns those
 * stored values into fuel consumption, CO2 emissions, energy costs and primary energy through the
 * inherited EnergyCalculationBase methods and the setup's unit conversions. It writes only
 * dehumidification fields of the results object.
 */
using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyDehumidificationCalculation for the Building Simulation plugin.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyDehumidificationCalculation : EnergyCalculationBase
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
    /// Initializes a new instance of the <see cref="EnergyDehumidificationCalculation"/> class.
    /// </summary>
    /// <param name="information">The information.</param>
    /// <param name="setup">The setup.</param>
    /// <param name="results">The results.</param>
    public EnergyDehumidificationCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup, MonthlyBuildingResults results)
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
      // Later steps read usage back from _results rather than from _information, so this block
      // must run first. Values are taken as they are, with no division by NumberMonths.
      _results.EnergyUsageDehumidificationGas = _information.DehumidificationEnergyGas;
      _results.EnergyUsageDehumidificationElectricity = _information.DehumidificationEnergyElectricity;
      _results.EnergyUsageDehumidificationExternalHeat = _information.DehumidificationEnergyExternalHeat;
      _results.EnergyUsageDehumidificationExternalCold = _information.DehumidificationEnergyExternalCold;
      _results.EnergyUsageDehumidificationBiomass = _information.DehumidificationEnergyBiomass;
      _results.EnergyUsageDehumidificationOil = _information.DehumidificationEnergyOil;

      // Physical quantities are only computed for fuels measured by volume or mass: gas in cubic
      // metres, biomass in kilograms and oil in litres. The other three fuels stay in kWh.
      _results.ConsumptionDehumidificationGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageDehumidificationGas);
      _results.ConsumptionDehumidificationBiomass = Setup.ConvertBiomassFromKwhToKg(_results.EnergyUsageDehumidificationBiomass);
      _results.ConsumptionDehumidificationOil = Setup.ConvertFuelOilFromKwhToLiter(_results.EnergyUsageDehumidificationOil);

      _results.Co2EmissionsDehumidificationGas = CalculateCo2Emission(_results.EnergyUsageDehumidificationGas, FuelType.Gas);
      _results.Co2EmissionsDehumidificationElectricity = CalculateCo2Emission(_results.EnergyUsageDehumidificationElectricity, FuelType.Electricity);
      _results.Co2EmissionsDehumidificationExternalHeat = CalculateCo2Emission(_results.EnergyUsageDehumidificationExternalHeat, FuelType.ExternalHeat);
      _results.Co2EmissionsDehumidificationExternalCold = CalculateCo2Emission(_results.EnergyUsageDehumidificationExternalCold, FuelType.ExternalCold);
      _results.Co2EmissionsDehumidificationBiomass = CalculateCo2Emission(_results.EnergyUsageDehumidificationBiomass, FuelType.Biomass);
      // Oil, like gas and biomass, divides usage by a calorific value from the setup before
      // applying the emission coefficient. Electricity instead multiplies kWh by its coefficient
      // directly.
      _results.Co2EmissionsDehumidificationOil = CalculateCo2Emission(_results.EnergyUsageDehumidificationOil, FuelType.Oil);

      // Gas cost is priced on the converted volume, not on kWh, so it repeats the conversion done
      // for ConsumptionDehumidificationGas. External heat and cold are priced per gigajoule, that
      // is kWh × 0.0036.
      _results.EnergyCostsDehumidificationGas = CalculateEnergyCosts(_results.EnergyUsageDehumidificationGas, FuelType.Gas);
      _results.EnergyCostsDehumidificationElectricity = CalculateEnergyCosts(_results.EnergyUsageDehumidificationElectricity, FuelType.Electricity);
      _results.EnergyCostsDehumidificationExternalHeat = CalculateEnergyCosts(_results.EnergyUsageDehumidificationExternalHeat, FuelType.ExternalHeat);
      _results.EnergyCostsDehumidificationExternalCold = CalculateEnergyCosts(_results.EnergyUsageDehumidificationExternalCold, FuelType.ExternalCold);
      _results.EnergyCostsDehumidificationBiomass = CalculateEnergyCosts(_results.EnergyUsageDehumidificationBiomass, FuelType.Biomass);
      _results.EnergyCostsDehumidificationOil = CalculateEnergyCosts(_results.EnergyUsageDehumidificationOil, FuelType.Oil);

      // Every fuel uses the same form, usage × primary energy factor × 3.6, giving megajoules. For
      // example, 250 kWh of oil with a factor of 1.1 gives 990 MJ.
      _results.PrimaryEnergyDehumidificationGas = CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationGas, FuelType.Gas);
      _results.PrimaryEnergyDehumidificationElectricity= CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationElectricity, FuelType.Electricity);
      _results.PrimaryEnergyDehumidificationExternalHeat= CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationExternalHeat, FuelType.ExternalHeat);
      _results.PrimaryEnergyDehumidificationExternalCold= CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationExternalCold, FuelType.ExternalCold);
      _results.PrimaryEnergyDehumidificationBiomass= CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationBiomass, FuelType.Biomass);
      _results.PrimaryEnergyDehumidificationOil= CalculatePrimaryEnergy(_results.EnergyUsageDehumidificationOil, FuelType.Oil);
    }
  }
}
