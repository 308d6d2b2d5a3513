using System;
using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyDhwCalculation for the Building Simulation plugin.
  /// </summary>
  /// <seealso cref="EnergyCalculationBase" />
  public class EnergyDhwCalculation : EnergyCalculationBase
  {
    /// <summary>
    /// The hundred percent
    /// </summary>
    private const double HundredPercent = 100;
    /// <summary>
    /// The litre to cube meter (m3)
    /// </summary>
    private const double LiterToCubicMeter = 1 * 0.001;
    /// <summary>
    /// The joule to kilo watt hour
    /// </summary>
    private const double JouleToKiloWattHour = 1 / 3600000.00;

    /// <summary>
    /// The domestic hot water
    /// </summary>
    private readonly Model.DomesticHotWater _domesticHotWater;
    /// <summary>
    /// The unregulated energy use
    /// </summary>
    private readonly UnregulatedEnergyUse _unregulatedEnergyUse;
    /// <summary>
    /// The usage area
    /// </summary>
    private readonly double _usageArea;
    /// <summary>
    /// The results
    /// </summary>
    private readonly MonthlyBuildingResults _results;

    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyDhwCalculation" /> class.
    /// </summary>
    /// <param name="domesticHotWater">The DHW.</param>
    /// <param name="unregulatedEnergyUse">The unregulated energy use.</param>
    /// <param name="setup">The setup.</param>
    /// <param name="usageArea">The usage area.</param>
    /// <param name="results">The results.</param>
    public EnergyDhwCalculation(Model.DomesticHotWater domesticHotWater, UnregulatedEnergyUse unregulatedEnergyUse, BuildingSimulationSetup setup, double usageArea, MonthlyBuildingResults results)
      : base(setup)
    {
      _domesticHotWater = domesticHotWater;
      _unregulatedEnergyUse = unregulatedEnergyUse;
      _usageArea = usageArea;
      _results = results;
    }

    /// <summary>
    /// Calculates this instance.
    /// </summary>
    public void Calculate()
    {
      // Each figure is yearly demand spread evenly over the months. External cold is not a
      // generator fuel for hot water.
      _results.EnergyUsageDhwGas = CalculateEnergyUsage(FuelType.Gas) / NumberMonths;
      _results.EnergyUsageDhwElectricity = CalculateEnergyUsage(FuelType.Electricity) / NumberMonths;
      _results.EnergyUsageDhwExternalHeat = CalculateEnergyUsage(FuelType.ExternalHeat) / NumberMonths;
      _results.EnergyUsageDhwBiomass = CalculateEnergyUsage(FuelType.Biomass) / NumberMonths;
      _results.EnergyUsageDhwOil = CalculateEnergyUsage(FuelType.Oil) / NumberMonths;

      // Only gas, biomass and oil get a fuel quantity. Electricity and external heat stay in kWh.
      _results.ConsumptionDhwGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageDhwGas);
      _results.ConsumptionDhwBiomass = Setup.ConvertBiomassFromKwhToKg(_results.EnergyUsageDhwBiomass);
      _results.ConsumptionDhwOil = Setup.ConvertFuelOilFromKwhToLiter(_results.EnergyUsageDhwOil);

      _results.Co2EmissionsDhwGas = CalculateCo2Emission(_results.EnergyUsageDhwGas, FuelType.Gas);
      _results.Co2EmissionsDhwElectricity = CalculateCo2Emission(_results.EnergyUsageDhwElectricity, FuelType.Electricity);
      _results.Co2EmissionsDhwExternalHeat = CalculateCo2Emission(_results.EnergyUsageDhwExternalHeat, FuelType.ExternalHeat);
      _results.Co2EmissionsDhwBiomass = CalculateCo2Emission(_results.EnergyUsageDhwBiomass, FuelType.Biomass);
      _results.Co2EmissionsDhwOil = CalculateCo2Emission(_results.EnergyUsageDhwOil, FuelType.Oil);

      _results.EnergyCostsDhwGas = CalculateEnergyCosts(_results.EnergyUsageDhwGas, FuelType.Gas);
      _results.EnergyCostsDhwElectricity = CalculateEnergyCosts(_results.EnergyUsageDhwElectricity, FuelType.Electricity);
      _results.EnergyCostsDhwExternalHeat = CalculateEnergyCosts(_results.EnergyUsageDhwExternalHeat, FuelType.ExternalHeat);
      _results.EnergyCostsDhwBiomass = CalculateEnergyCosts(_results.EnergyUsageDhwBiomass, FuelType.Biomass);
      _results.EnergyCostsDhwOil = CalculateEnergyCosts(_results.EnergyUsageDhwOil, FuelType.Oil);
      
      _results.PrimaryEnergyDhwGas = CalculatePrimaryEnergy(_results.EnergyUsageDhwGas, FuelType.Gas);
      _results.PrimaryEnergyDhwElectricity = CalculatePrimaryEnergy(_results.EnergyUsageDhwElectricity, FuelType.Electricity);
      _results.PrimaryEnergyDhwExternalHeat = CalculatePrimaryEnergy(_results.EnergyUsageDhwExternalHeat, FuelType.ExternalHeat);
      _results.PrimaryEnergyDhwBiomass = CalculatePrimaryEnergy(_results.EnergyUsageDhwBiomass, FuelType.Biomass);
      _results.PrimaryEnergyDhwOil = CalculatePrimaryEnergy(_results.EnergyUsageDhwOil, FuelType.Oil);
    }

    /// <summary>
    /// Gets the gross energy usage dhw production.
    /// </summary>
    /// <value>
    /// The gross energy usage dhw production.
    /// </value>
    internal double GrossEnergyUsageDhwProduction
    {
      get
      {
        // This is the heat to raise the yearly water volume from 10 to 65 °C, in kWh, divided by
        // the delivery and distribution efficiencies. For example, 1000 litres gives 1 m3 and 1000
        // kg, so 1000 × 55 × 4187 J ≈ 63.97 kWh. Dividing by 0.8 gives 79.96, and with a
        // distribution efficiency of 0.9 the result is about 88.85 kWh.
        return JouleToKiloWattHour * TotalDhwYearConsumption * LiterToCubicMeter * DensityOfWater * (SupplyTemperature - ReturnTemperature) * SpecificHeat / DeliveryEfficiency / _domesticHotWater.GetDistributionEfficiency();
      }
    }

    /// <summary>
    /// Gets the DHW year consumption.
    /// </summary>
    /// <value>
    /// The DHW year consumption.
    /// </value>
    private double DhwYearConsumption
    {
      get
      {
        // For any unit other than Persons, the person count comes from a density per m2 times the
        // usage area. Otherwise the absolute number of persons is used.
        if (_domesticHotWater.NumberOfPersonsUnit != NumberOfPersonsUnit.Persons)
        {
          return _domesticHotWater.WarmWaterDemand * _domesticHotWater.NumberOfPersonsPerM2 * _usageArea * _domesticHotWater.BuildingInUse;
        }

        return _domesticHotWater.WarmWaterDemand * _domesticHotWater.NumberOfPersons * _domesticHotWater.BuildingInUse;
      }
    }

    /// <summary>
    /// Gets the total DHW year consumption.
    /// </summary>
    /// <value>
    /// The total DHW year consumption.
    /// </value>
    internal double TotalDhwYearConsumption
    {
      get
      {
        // Hot water for catering is added on top of the building's own demand only when catering
        // is present.
        if (_unregulatedEnergyUse.CateringPresent)
        {
          return _unregulatedEnergyUse.DhwYearConsumption + DhwYearConsumption;
        }

        return DhwYearConsumption;
      }
    }

    /// <summary>
    /// Calculates the energy usage.
    /// </summary>
    /// <param name="fuelType">Type of the fuel.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    internal double CalculateEnergyUsage(FuelType fuelType)
    {
      var energySum = 0.0;
      var energyInput = GrossEnergyUsageDhwProduction;
      var multipleGenerator = _domesticHotWater.IsGeneratorSetupTypeMultipleGenerator();
      // With a single generator it carries 100% of the input. With multiple generators it carries
      // AnnualDemandGenerator percent, and the additional generator carries the remainder.
      if (_domesticHotWater.FuelTypeGenerator == fuelType)
      {
        energySum += CalculateEnergy(multipleGenerator ? _domesticHotWater.AnnualDemandGenerator : HundredPercent, _domesticHotWater.MeanEfficiencyGenerator, energyInput);
      }

      // Both generators can use the same fuel, so the shares are summed rather than overwritten. A
      // fuel used by neither generator returns 0.
      if (multipleGenerator && _domesticHotWater.AdditionalFuelTypeGenerator == fuelType)
      {
        energySum += CalculateEnergy(HundredPercent - _domesticHotWater.AnnualDemandGenerator, _domesticHotWater.AdditionalMeanEfficiencyGenerator, energyInput);
      }

      return energySum;
    }
  }
}
