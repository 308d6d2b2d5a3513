using System;
using Gardavik.Plugin.BuildingSimulation.Model;
using FuelType = Gardavik.Plugin.BuildingSimulation.Model.FuelType;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// EnergyCalculationBase for the Building Simulation Plugin.
  /// </summary>
  public abstract class EnergyCalculationBase
  {
    /// <summary>
    /// The number months
    /// </summary>
    protected const int NumberMonths = 12;
    /// <summary>
    /// KILO_WATT_HOUR_TO_MEGA_JOULE
    /// </summary>
    protected const double KiloWattHourToMegaJoule = 3.6;
    /// <summary>
    /// KILO_WATT_HOUR_TO_GIGA_JOULE
    /// </summary>
    internal const double KiloWattHourToGigaJoule = 0.0036;
    /// <summary>
    /// The density of water
    /// </summary>
    protected const double DensityOfWater = 1000;
    /// <summary>
    /// The supply temperature
    /// </summary>
    protected const double SupplyTemperature = 65;
    /// <summary>
    /// The return temperature
    /// </summary>
    protected const double ReturnTemperature = 10;
    /// <summary>
    /// The specific heat
    /// </summary>
    protected const double SpecificHeat = 4187;
    /// <summary>
    /// The hundredth
    /// </summary>
    private const double Hundredth = 0.01;
    /// <summary>
    /// The delivery efficiency
    /// </summary>
    protected const double DeliveryEfficiency = 0.8;       
    /// <summary>
    /// The setup
    /// </summary>
    protected readonly BuildingSimulationSetup Setup;

    /// <summary>
    /// Initializes a new instance of the <see cref="EnergyCalculationBase"/> class.
    /// </summary>
    /// <param name="setup">The setup.</param>
    protected EnergyCalculationBase(BuildingSimulationSetup setup)
    {
      // Every fuel calculation below reads prices, calorific values and factors from this setup,
      // so it must be fully filled in before any Calculate call.
      Setup = setup;
    }

    /// <summary>
    /// Calculates the CO2 emission.
    /// </summary>
    /// <param name="energyUsage">The energy usage.</param>
    /// <param name="fuelType">Type of the fuel.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    internal double CalculateCo2Emission(double energyUsage, FuelType fuelType)
    {
      // Energy usage is in kWh. Gas, biomass and oil divide by their calorific value first, so the
      // CO2 coefficient applies per unit of fuel. Electricity applies its coefficient per kWh, and
      // external heat and cold apply theirs per GJ.
      switch (fuelType)
      {
        case FuelType.Gas:
          // A calorific value of zero gives infinity or NaN here rather than an exception, because
          // this is floating-point division.
          return (energyUsage / Setup.CalorificValueGas) * Setup.Co2EmissionCoefficientGas;
        case FuelType.Electricity:
          return energyUsage * Setup.Co2EmissionCoefficientElectricity;
        case FuelType.ExternalHeat:
          // For example, 1000 kWh times 0.0036 gives 3.6 GJ, which is then multiplied by the
          // per-GJ coefficient.
          return energyUsage * KiloWattHourToGigaJoule * Setup.Co2EmissionCoefficientExternalHeat;
        case FuelType.ExternalCold:
          return energyUsage * KiloWattHourToGigaJoule * Setup.Co2EmissionCoefficientExternalCold;
        case FuelType.Biomass:
          return (energyUsage / Setup.CalorificValueBiomass) * Setup.Co2EmissionCoefficientBiomass;
        case FuelType.Oil:
          return (energyUsage / Setup.CalorificValueFuelOil) * Setup.Co2EmissionCoefficientFuelOil;
        default:
          // Any fuel type without a case here throws, so adding a fuel type means adding a case to
          // all three switches.
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Calculates the energy costs.
    /// </summary>
    /// <param name="energyUsage">The energy usage.</param>
    /// <param name="fuelType">Type of the fuel.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    internal double CalculateEnergyCosts(double energyUsage, FuelType fuelType)
    {
      // Prices follow the same unit split as CO2. Gas is priced per m3 after the setup's
      // conversion, electricity per kWh, external heat and cold per GJ, and biomass and oil per
      // unit of fuel through their calorific values.
      switch (fuelType)
      {
        case FuelType.Gas:
          return Setup.ConvertGasFromKwhToM3(energyUsage) * Setup.NaturalGasPrice;
        case FuelType.Electricity:
          return energyUsage * Setup.ElectricityPrice;
        case FuelType.ExternalHeat:
          return energyUsage * KiloWattHourToGigaJoule * Setup.ExternalHeatPrice;
        case FuelType.ExternalCold:
          return energyUsage * KiloWattHourToGigaJoule * Setup.ExternalColdPrice;
        case FuelType.Biomass:
          return (energyUsage / Setup.CalorificValueBiomass) * Setup.BiomassPrice;
        case FuelType.Oil:
          return (energyUsage / Setup.CalorificValueFuelOil) * Setup.FuelOilPrice;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Calculates the primary energy.
    /// </summary>
    /// <param name="energyUsage">The energy usage.</param>
    /// <param name="fuelType">Type of the fuel.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    internal double CalculatePrimaryEnergy(double energyUsage, FuelType fuelType)
    {
      // The result is always in MJ. For example, 100 kWh with a factor of 2 gives 100 × 2 × 3.6 =
      // 720 MJ.
      switch (fuelType)
      {
        case FuelType.Gas:
          return energyUsage * Setup.PrimaryEnergyFactorGas * KiloWattHourToMegaJoule;
        case FuelType.Electricity:
          return energyUsage * Setup.PrimaryEnergyFactorElectricity * KiloWattHourToMegaJoule;
        case FuelType.ExternalHeat:
          return energyUsage * Setup.PrimaryEnergyFactorExternalHeat * KiloWattHourToMegaJoule;
        case FuelType.ExternalCold:
          return energyUsage * Setup.PrimaryEnergyFactorExternalCold * KiloWattHourToMegaJoule;
        case FuelType.Biomass:
          return energyUsage * Setup.PrimaryEnergyFactorBiomass * KiloWattHourToMegaJoule;
        case FuelType.Oil:
          return energyUsage * Setup.PrimaryEnergyFactorFuelOil * KiloWattHourToMegaJoule;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Calculates the energy.
    /// </summary>
    /// <param name="annualDemand">The annual demand.</param>
    /// <param name="meanEfficiency">The mean efficiency.</param>
    /// <param name="energyConsumption">The energy consumption.</param>
    /// <returns></returns>
    protected double CalculateEnergy(double annualDemand, double meanEfficiency, double energyConsumption)
    {
      // annualDemand is a percentage (0 to 100) of the energy input carried by one generator,
      // divided by that generator's efficiency. For example, (60, 0.9, 1000) gives 0.6 × 1000 /
      // 0.9 = 666.67. An efficiency of zero yields infinity.
      return ((annualDemand * Hundredth) * energyConsumption) / meanEfficiency;
    }
  }
}
