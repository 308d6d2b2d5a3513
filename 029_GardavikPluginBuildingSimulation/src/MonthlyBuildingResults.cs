/*
 * Stores building energy figures as plain mutable doubles and derives every total from them on
 * demand. Each end use keeps one value per energy carrier for usage, CO2 emissions, energy cost
 * and primary energy. The gas, biomass and oil carriers also keep a separate consumption figure.
 * Read-only properties add these up three ways: per end use, per regulated, unregulated and
 * electricity-production group, and per carrier across end uses. Production is subtracted to give
 * the overall and net electricity figures. Callers may fill the setters in any order, since no
 * total holds state of its own and each one reflects whatever values are present at the moment it
 * is read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation
{
	/// <summary>
	/// [Serializable] lets field-based serializers persist the private backing fields. The Total*
	/// properties have no fields, so they are not stored and are rebuilt from the per-carrier
	/// values whenever they are read after deserialization. No constructor is declared, so a new
	/// instance starts with every figure at 0.0, and any value a caller never sets adds nothing to
	/// any sum.
	/// </summary>
	[Serializable]
	public class MonthlyBuildingResults
	{
		#region Heating

		/// <summary>
		/// Heating is split into five carriers: gas, electricity, external heat, biomass and oil.
		/// The setters store the value exactly as given, with no range check. A negative or NaN
		/// input therefore flows into every total that names the property. For example, NaN here
		/// makes TotalEnergyUsageHeating, TotalRegulatedEnergyUsage, TotalEnergyUsage and
		/// TotalEnergyUsageGas NaN as well.
		/// </summary>
		private double _energyUsageHeatingGas;
		public double EnergyUsageHeatingGas
		{
			get { return _energyUsageHeatingGas; }
			set { _energyUsageHeatingGas = value; }
		}

		/// <summary>
		/// Heating electricity feeds both TotalEnergyUsageHeating and TotalEnergyUsageElectricity.
		/// The carrier totals are a second view of the same inputs, not extra terms of
		/// TotalEnergyUsage, so raising this value by 10 raises TotalEnergyUsage by 10, not 20.
		/// </summary>
		private double _energyUsageHeatingElectricity;
		public double EnergyUsageHeatingElectricity
		{
			get { return _energyUsageHeatingElectricity; }
			set { _energyUsageHeatingElectricity = value; }
		}

		/// <summary>
		/// External heat exists for heating, cooling, Dhw, humidification and dehumidification. All
		/// five are gathered by TotalEnergyUsageExternalHeat and its CO2, cost and primary-energy
		/// siblings near the end of the class.
		/// </summary>
		private double _energyUsageHeatingExternalHeat;
		public double EnergyUsageHeatingExternalHeat
		{
			get { return _energyUsageHeatingExternalHeat; }
			set { _energyUsageHeatingExternalHeat = value; }
		}

		private double _energyUsageHeatingBiomass;
		public double EnergyUsageHeatingBiomass
		{
			get { return _energyUsageHeatingBiomass; }
			set { _energyUsageHeatingBiomass = value; }
		}

		private double _energyUsageHeatingOil;
		public double EnergyUsageHeatingOil
		{
			get { return _energyUsageHeatingOil; }
			set { _energyUsageHeatingOil = value; }
		}

		/// <summary>
		/// Consumption is kept only for the gas, biomass and oil carriers. These values enter no
		/// usage, CO2, cost or primary-energy total. They are summed only by TotalConsumptionGas,
		/// TotalConsumptionBiomass and TotalConsumptionOil, so whatever measure they use is not
		/// mixed into the energy figures.
		/// </summary>
		private double _consumptionHeatingGas;
		public double ConsumptionHeatingGas
		{
			get { return _consumptionHeatingGas; }
			set { _consumptionHeatingGas = value; }
		}

		private double _consumptionHeatingBiomass;
		public double ConsumptionHeatingBiomass
		{
			get { return _consumptionHeatingBiomass; }
			set { _consumptionHeatingBiomass = value; }
		}

		private double _consumptionHeatingOil;
		public double ConsumptionHeatingOil
		{
			get { return _consumptionHeatingOil; }
			set { _consumptionHeatingOil = value; }
		}

		/// <summary>
		/// CO2 is stored per carrier rather than derived from usage; no emission factor is applied
		/// anywhere in this class. Whatever sets EnergyUsageHeatingGas must also set this value, or
		/// the heating CO2 total stays at zero for gas.
		/// </summary>
		private double _co2EmissionsHeatingGas;
		public double Co2EmissionsHeatingGas
		{
			get { return _co2EmissionsHeatingGas; }
			set { _co2EmissionsHeatingGas = value; }
		}

		private double _co2EmissionsHeatingElectricity;
		public double Co2EmissionsHeatingElectricity
		{
			get { return _co2EmissionsHeatingElectricity; }
			set { _co2EmissionsHeatingElectricity = value; }
		}

		private double _co2EmissionsHeatingExternalHeat;
		public double Co2EmissionsHeatingExternalHeat
		{
			get { return _co2EmissionsHeatingExternalHeat; }
			set { _co2EmissionsHeatingExternalHeat = value; }
		}

		private double _co2EmissionsHeatingBiomass;
		public double Co2EmissionsHeatingBiomass
		{
			get { return _co2EmissionsHeatingBiomass; }
			set { _co2EmissionsHeatingBiomass = value; }
		}

		private double _co2EmissionsHeatingOil;
		public double Co2EmissionsHeatingOil
		{
			get { return _co2EmissionsHeatingOil; }
			set { _co2EmissionsHeatingOil = value; }
		}

		/// <summary>
		/// Costs follow the same per-carrier layout as usage and CO2 and are also taken as given.
		/// No price is multiplied in here, so TotalEnergyCostsHeating is just the sum of whatever
		/// the five cost setters received.
		/// </summary>
		private double _energyCostsHeatingGas;
		public double EnergyCostsHeatingGas
		{
			get { return _energyCostsHeatingGas; }
			set { _energyCostsHeatingGas = value; }
		}

		private double _energyCostsHeatingElectricity;
		public double EnergyCostsHeatingElectricity
		{
			get { return _energyCostsHeatingElectricity; }
			set { _energyCostsHeatingElectricity = value; }
		}

		private double _energyCostsHeatingExternalHeat;
		public double EnergyCostsHeatingExternalHeat
		{
			get { return _energyCostsHeatingExternalHeat; }
			set { _energyCostsHeatingExternalHeat = value; }
		}

		private double _energyCostsHeatingBiomass;
		public double EnergyCostsHeatingBiomass
		{
			get { return _energyCostsHeatingBiomass; }
			set { _energyCostsHeatingBiomass = value; }
		}

		private double _energyCostsHeatingOil;
		public double EnergyCostsHeatingOil
		{
			get { return _energyCostsHeatingOil; }
			set { _energyCostsHeatingOil = value; }
		}

		/// <summary>
		/// Primary energy is likewise stored, not computed from usage. The four metric families are
		/// independent inputs that only share the same carrier breakdown.
		/// </summary>
		private double _primaryEnergyHeatingGas;
		public double PrimaryEnergyHeatingGas
		{
			get { return _primaryEnergyHeatingGas; }
			set { _primaryEnergyHeatingGas = value; }
		}

		private double _primaryEnergyHeatingElectricity;
		public double PrimaryEnergyHeatingElectricity
		{
			get { return _primaryEnergyHeatingElectricity; }
			set { _primaryEnergyHeatingElectricity = value; }
		}

		private double _primaryEnergyHeatingExternalHeat;
		public double PrimaryEnergyHeatingExternalHeat
		{
			get { return _primaryEnergyHeatingExternalHeat; }
			set { _primaryEnergyHeatingExternalHeat = value; }
		}

		private double _primaryEnergyHeatingBiomass;
		public double PrimaryEnergyHeatingBiomass
		{
			get { return _primaryEnergyHeatingBiomass; }
			set { _primaryEnergyHeatingBiomass = value; }
		}
		/// <summary>
		/// Heating oil primary energy is summed both into TotalPrimaryEnergyHeating and into
		/// TotalPrimaryEnergyOil.
		/// </summary>
		private double _primaryEnergyHeatingOil;
		public double PrimaryEnergyHeatingOil
		{
			get { return _primaryEnergyHeatingOil; }
			set { _primaryEnergyHeatingOil = value; }
		}

		/// <summary>
		/// Adds the five heating carriers on each read, without caching. Example: gas 500,
		/// electricity 120, external heat 0, biomass 30 and oil 0 gives 650. Heating has no
		/// external-cold carrier, so nothing of that kind can enter this sum.
		/// </summary>
		public double TotalEnergyUsageHeating
		{
			get { return EnergyUsageHeatingGas + EnergyUsageHeatingElectricity + EnergyUsageHeatingExternalHeat + EnergyUsageHeatingBiomass + EnergyUsageHeatingOil; }
		}

		/// <summary>
		/// Uses the same five carriers as the usage total. The four heating totals must keep
		/// identical carrier lists: TotalRegulated* adds them side by side, and a carrier dropped
		/// from one getter would leave usage and CO2 covering different inputs.
		/// </summary>
		public double TotalCo2EmissionsHeating
		{
			get { return Co2EmissionsHeatingGas + Co2EmissionsHeatingElectricity + Co2EmissionsHeatingExternalHeat + Co2EmissionsHeatingBiomass + Co2EmissionsHeatingOil; }
		}

		public double TotalEnergyCostsHeating
		{
			get { return EnergyCostsHeatingGas + EnergyCostsHeatingElectricity + EnergyCostsHeatingExternalHeat + EnergyCostsHeatingBiomass + EnergyCostsHeatingOil; }
		}

		/// <summary>
		/// Because the value is recomputed from the setters, changing any heating primary-energy
		/// figure is reflected here and in TotalRegulatedPrimaryEnergy and TotalPrimaryEnergy on
		/// the next read.
		/// </summary>
		public double TotalPrimaryEnergyHeating
		{
			get { return PrimaryEnergyHeatingGas + PrimaryEnergyHeatingElectricity + PrimaryEnergyHeatingExternalHeat + PrimaryEnergyHeatingBiomass + PrimaryEnergyHeatingOil; }
		}

		#endregion
		#region Cooling

		/// <summary>
		/// Cooling replaces oil with external cold. Its carriers are gas, electricity, external
		/// heat, external cold and biomass, and it has no oil property at all. That is why
		/// TotalEnergyUsageOil and the other oil totals skip cooling.
		/// </summary>
		private double _energyUsageCoolingGas;
		public double EnergyUsageCoolingGas
		{
			get { return _energyUsageCoolingGas; }
			set { _energyUsageCoolingGas = value; }
		}

		private double _energyUsageCoolingElectricity;
		public double EnergyUsageCoolingElectricity
		{
			get { return _energyUsageCoolingElectricity; }
			set { _energyUsageCoolingElectricity = value; }
		}


		private double _energyUsageCoolingExternalHeat;
		public double EnergyUsageCoolingExternalHeat
		{
			get { return _energyUsageCoolingExternalHeat; }
			set { _energyUsageCoolingExternalHeat = value; }
		}

		/// <summary>
		/// External cold appears only in cooling and dehumidification. TotalEnergyUsageExternalCold
		/// and its siblings add exactly these two properties.
		/// </summary>
		private double _energyUsageCoolingExternalCold;
		public double EnergyUsageCoolingExternalCold
		{
			get { return _energyUsageCoolingExternalCold; }
			set { _energyUsageCoolingExternalCold = value; }
		}

		private double _energyUsageCoolingBiomass;
		public double EnergyUsageCoolingBiomass
		{
			get { return _energyUsageCoolingBiomass; }
			set { _energyUsageCoolingBiomass = value; }
		}

		/// <summary>
		/// Cooling keeps consumption for gas and biomass only. With no oil carrier in this group,
		/// there is no oil consumption to record.
		/// </summary>
		private double _consumptionCoolingGas;
		public double ConsumptionCoolingGas
		{
			get { return _consumptionCoolingGas; }
			set { _consumptionCoolingGas = value; }
		}

		private double _consumptionCoolingBiomass;
		public double ConsumptionCoolingBiomass
		{
			get { return _consumptionCoolingBiomass; }
			set { _consumptionCoolingBiomass = value; }
		}

		private double _co2EmissionsCoolingGas;
		public double Co2EmissionsCoolingGas
		{
			get { return _co2EmissionsCoolingGas; }
			set { _co2EmissionsCoolingGas = value; }
		}

		private double _co2EmissionsCoolingElectricity;
		public double Co2EmissionsCoolingElectricity
		{
			get { return _co2EmissionsCoolingElectricity; }
			set { _co2EmissionsCoolingElectricity = value; }
		}

		private double _co2EmissionsCoolingExternalHeat;
		public double Co2EmissionsCoolingExternalHeat
		{
			get { return _co2EmissionsCoolingExternalHeat; }
			set { _co2EmissionsCoolingExternalHeat = value; }
		}
		/// <summary>
		/// This value is part of both TotalCo2EmissionsCooling and TotalCo2EmissionsExternalCold.
		/// </summary>
		private double _co2EmissionsCoolingExternalCold;
		public double Co2EmissionsCoolingExternalCold
		{
			get { return _co2EmissionsCoolingExternalCold; }
			set { _co2EmissionsCoolingExternalCold = value; }
		}

		private double _co2EmissionsCoolingBiomass;
		public double Co2EmissionsCoolingBiomass
		{
			get { return _co2EmissionsCoolingBiomass; }
			set { _co2EmissionsCoolingBiomass = value; }
		}

		private double _energyCostsCoolingGas;
		public double EnergyCostsCoolingGas
		{
			get { return _energyCostsCoolingGas; }
			set { _energyCostsCoolingGas = value; }
		}

		private double _energyCostsCoolingElectricity;
		public double EnergyCostsCoolingElectricity
		{
			get { return _energyCostsCoolingElectricity; }
			set { _energyCostsCoolingElectricity = value; }
		}

		private double _energyCostsCoolingExternalHeat;
		public double EnergyCostsCoolingExternalHeat
		{
			get { return _energyCostsCoolingExternalHeat; }
			set { _energyCostsCoolingExternalHeat = value; }
		}

		private double _energyCostsCoolingExternalCold;
		public double EnergyCostsCoolingExternalCold
		{
			get { return _energyCostsCoolingExternalCold; }
			set { _energyCostsCoolingExternalCold = value; }
		}

		private double _energyCostsCoolingBiomass;
		public double EnergyCostsCoolingBiomass
		{
			get { return _energyCostsCoolingBiomass; }
			set { _energyCostsCoolingBiomass = value; }
		}

		private double _primaryEnergyCoolingGas;
		public double PrimaryEnergyCoolingGas
		{
			get { return _primaryEnergyCoolingGas; }
			set { _primaryEnergyCoolingGas = value; }
		}

		private double _primaryEnergyCoolingElectricity;
		public double PrimaryEnergyCoolingElectricity
		{
			get { return _primaryEnergyCoolingElectricity; }
			set { _primaryEnergyCoolingElectricity = value; }
		}

		private double _primaryEnergyCoolingExternalHeat;
		public double PrimaryEnergyCoolingExternalHeat
		{
			get { return _primaryEnergyCoolingExternalHeat; }
			set { _primaryEnergyCoolingExternalHeat = value; }
		}
		private double _primaryEnergyCoolingExternalCold;
		public double PrimaryEnergyCoolingExternalCold
		{
			get { return _primaryEnergyCoolingExternalCold; }
			set { _primaryEnergyCoolingExternalCold = value; }
		}

		private double _primaryEnergyCoolingBiomass;
		public double PrimaryEnergyCoolingBiomass
		{
			get { return _primaryEnergyCoolingBiomass; }
			set { _primaryEnergyCoolingBiomass = value; }
		}

		/// <summary>
		/// Five-carrier sum for cooling. Example: electricity 300 plus external cold 80, with the
		/// others at zero, gives 380. All 380 also lands in TotalRegulatedEnergyUsage.
		/// </summary>
		public double TotalEnergyUsageCooling
		{
			get { return EnergyUsageCoolingGas + EnergyUsageCoolingElectricity + EnergyUsageCoolingExternalHeat + EnergyUsageCoolingExternalCold + EnergyUsageCoolingBiomass; }
		}

		public double TotalCo2EmissionsCooling
		{
			get { return Co2EmissionsCoolingGas + Co2EmissionsCoolingElectricity + Co2EmissionsCoolingExternalHeat + Co2EmissionsCoolingExternalCold + Co2EmissionsCoolingBiomass; }
		}

		/// <summary>
		/// Adds the cooling cost figures over the same five carriers as TotalEnergyUsageCooling.
		/// Any cooling carrier added later must be added to all four cooling totals and to the
		/// matching carrier total.
		/// </summary>
		public double TotalEnergyCostsCooling
		{
			get { return EnergyCostsCoolingGas + EnergyCostsCoolingElectricity + EnergyCostsCoolingExternalHeat + EnergyCostsCoolingExternalCold + EnergyCostsCoolingBiomass; }
		}

		public double TotalPrimaryEnergyCooling
		{
			get { return PrimaryEnergyCoolingGas + PrimaryEnergyCoolingElectricity + PrimaryEnergyCoolingExternalHeat + PrimaryEnergyCoolingExternalCold + PrimaryEnergyCoolingBiomass; }
		}

		#endregion
		#region DHW

		/// <summary>
		/// The Dhw group uses the same five carriers as heating: gas, electricity, external heat,
		/// biomass and oil. The totals list them in that order.
		/// </summary>
		private double _energyUsageDhwGas;
		public double EnergyUsageDhwGas
		{
			get { return _energyUsageDhwGas; }
			set { _energyUsageDhwGas = value; }
		}

		private double _energyUsageDhwElectricity;
		public double EnergyUsageDhwElectricity
		{
			get { return _energyUsageDhwElectricity; }
			set { _energyUsageDhwElectricity = value; }
		}

		private double _energyUsageDhwExternalHeat;
		public double EnergyUsageDhwExternalHeat
		{
			get { return _energyUsageDhwExternalHeat; }
			set { _energyUsageDhwExternalHeat = value; }
		}

		private double _energyUsageDhwBiomass;
		public double EnergyUsageDhwBiomass
		{
			get { return _energyUsageDhwBiomass; }
			set { _energyUsageDhwBiomass = value; }
		}

		private double _energyUsageDhwOil;
		public double EnergyUsageDhwOil
		{
			get { return _energyUsageDhwOil; }
			set { _energyUsageDhwOil = value; }
		}

		/// <summary>
		/// Dhw keeps consumption for gas, biomass and oil, matching its three fuel carriers. Each
		/// feeds the corresponding TotalConsumption* property.
		/// </summary>
		private double _consumptionDhwGas;
		public double ConsumptionDhwGas
		{
			get { return _consumptionDhwGas; }
			set { _consumptionDhwGas = value; }
		}

		private double _consumptionDhwBiomass;
		public double ConsumptionDhwBiomass
		{
			get { return _consumptionDhwBiomass; }
			set { _consumptionDhwBiomass = value; }
		}

		private double _consumptionDhwOil;
		public double ConsumptionDhwOil
		{
			get { return _consumptionDhwOil; }
			set { _consumptionDhwOil = value; }
		}

		private double _co2EmissionsDhwGas;
		public double Co2EmissionsDhwGas
		{
			get { return _co2EmissionsDhwGas; }
			set { _co2EmissionsDhwGas = value; }
		}

		private double _co2EmissionsDhwElectricity;
		public double Co2EmissionsDhwElectricity
		{
			get { return _co2EmissionsDhwElectricity; }
			set { _co2EmissionsDhwElectricity = value; }
		}

		private double _co2EmissionsDhwExternalHeat;
		public double Co2EmissionsDhwExternalHeat
		{
			get { return _co2EmissionsDhwExternalHeat; }
			set { _co2EmissionsDhwExternalHeat = value; }
		}

		private double _co2EmissionsDhwBiomass;
		public double Co2EmissionsDhwBiomass
		{
			get { return _co2EmissionsDhwBiomass; }
			set { _co2EmissionsDhwBiomass = value; }
		}

		private double _co2EmissionsDhwOil;
		public double Co2EmissionsDhwOil
		{
			get { return _co2EmissionsDhwOil; }
			set { _co2EmissionsDhwOil = value; }
		}

		private double _energyCostsDhwGas;
		public double EnergyCostsDhwGas
		{
			get { return _energyCostsDhwGas; }
			set { _energyCostsDhwGas = value; }
		}

		private double _energyCostsDhwElectricity;
		public double EnergyCostsDhwElectricity
		{
			get { return _energyCostsDhwElectricity; }
			set { _energyCostsDhwElectricity = value; }
		}

		private double _energyCostsDhwExternalHeat;
		public double EnergyCostsDhwExternalHeat
		{
			get { return _energyCostsDhwExternalHeat; }
			set { _energyCostsDhwExternalHeat = value; }
		}

		private double _energyCostsDhwBiomass;
		public double EnergyCostsDhwBiomass
		{
			get { return _energyCostsDhwBiomass; }
			set { _energyCostsDhwBiomass = value; }
		}
		/// <summary>
		/// Dhw oil cost enters both TotalEnergyCostsDhw and TotalEnergyCostsOil.
		/// </summary>
		private double _energyCostsDhwOil;
		public double EnergyCostsDhwOil
		{
			get { return _energyCostsDhwOil; }
			set { _energyCostsDhwOil = value; }
		}

		private double _primaryEnergyDhwGas;
		public double PrimaryEnergyDhwGas
		{
			get { return _primaryEnergyDhwGas; }
			set { _primaryEnergyDhwGas = value; }
		}

		private double _primaryEnergyDhwElectricity;
		public double PrimaryEnergyDhwElectricity
		{
			get { return _primaryEnergyDhwElectricity; }
			set { _primaryEnergyDhwElectricity = value; }
		}

		private double _primaryEnergyDhwExternalHeat;
		public double PrimaryEnergyDhwExternalHeat
		{
			get { return _primaryEnergyDhwExternalHeat; }
			set { _primaryEnergyDhwExternalHeat = value; }
		}
		/// <summary>
		/// Here oil is declared before biomass, unlike in the other groups. Declaration order has
		/// no effect on any total, because each getter names its properties explicitly.
		/// </summary>
		private double _primaryEnergyDhwOil;
		public double PrimaryEnergyDhwOil
		{
			get { return _primaryEnergyDhwOil; }
			set { _primaryEnergyDhwOil = value; }
		}

		private double _primaryEnergyDhwBiomass;
		public double PrimaryEnergyDhwBiomass
		{
			get { return _primaryEnergyDhwBiomass; }
			set { _primaryEnergyDhwBiomass = value; }
		}

		/// <summary>
		/// Example: gas 150, electricity 20, external heat 0, biomass 0 and oil 30 gives 200, which
		/// then counts toward TotalRegulatedEnergyUsage.
		/// </summary>
		public double TotalEnergyUsageDhw
		{
			get { return EnergyUsageDhwGas + EnergyUsageDhwElectricity + EnergyUsageDhwExternalHeat + EnergyUsageDhwBiomass + EnergyUsageDhwOil; }
		}

		public double TotalCo2EmissionsDhw
		{
			get { return Co2EmissionsDhwGas + Co2EmissionsDhwElectricity + Co2EmissionsDhwExternalHeat + Co2EmissionsDhwBiomass + Co2EmissionsDhwOil; }
		}

		public double TotalEnergyCostsDhw
		{
			get { return EnergyCostsDhwGas + EnergyCostsDhwElectricity + EnergyCostsDhwExternalHeat + EnergyCostsDhwBiomass + EnergyCostsDhwOil; }
		}

		public double TotalPrimaryEnergyDhw
		{
			get { return PrimaryEnergyDhwGas + PrimaryEnergyDhwElectricity + PrimaryEnergyDhwExternalHeat + PrimaryEnergyDhwBiomass + PrimaryEnergyDhwOil; }
		}

		#endregion
		#region Humidification

		/// <summary>
		/// Humidification uses the heating set of five carriers: gas, electricity, external heat,
		/// biomass and oil. It has no external cold.
		/// </summary>
		private double _energyUsageHumidificationGas;
		public double EnergyUsageHumidificationGas
		{
			get { return _energyUsageHumidificationGas; }
			set { _energyUsageHumidificationGas = value; }
		}

		private double _energyUsageHumidificationElectricity;
		public double EnergyUsageHumidificationElectricity
		{
			get { return _energyUsageHumidificationElectricity; }
			set { _energyUsageHumidificationElectricity = value; }
		}

		private double _energyUsageHumidificationExternalHeat;
		public double EnergyUsageHumidificationExternalHeat
		{
			get { return _energyUsageHumidificationExternalHeat; }
			set { _energyUsageHumidificationExternalHeat = value; }
		}

		private double _energyUsageHumidificationBiomass;
		public double EnergyUsageHumidificationBiomass
		{
			get { return _energyUsageHumidificationBiomass; }
			set { _energyUsageHumidificationBiomass = value; }
		}
		private double _energyUsageHumidificationOil;
		public double EnergyUsageHumidificationOil
		{
			get { return _energyUsageHumidificationOil; }
			set { _energyUsageHumidificationOil = value; }
		}

		/// <summary>
		/// Humidification consumption is kept for gas, biomass and oil and summed only into the
		/// three TotalConsumption* carrier totals.
		/// </summary>
		private double _consumptionHumidificationGas;
		public double ConsumptionHumidificationGas
		{
			get { return _consumptionHumidificationGas; }
			set { _consumptionHumidificationGas = value; }
		}

		private double _consumptionHumidificationBiomass;
		public double ConsumptionHumidificationBiomass
		{
			get { return _consumptionHumidificationBiomass; }
			set { _consumptionHumidificationBiomass = value; }
		}
		private double _consumptionHumidificationOil;
		public double ConsumptionHumidificationOil
		{
			get { return _consumptionHumidificationOil; }
			set { _consumptionHumidificationOil = value; }
		}

		private double _co2EmissionsHumidificationGas;
		public double Co2EmissionsHumidificationGas
		{
			get { return _co2EmissionsHumidificationGas; }
			set { _co2EmissionsHumidificationGas = value; }
		}

		private double _co2EmissionsHumidificationElectricity;
		public double Co2EmissionsHumidificationElectricity
		{
			get { return _co2EmissionsHumidificationElectricity; }
			set { _co2EmissionsHumidificationElectricity = value; }
		}

		private double _co2EmissionsHumidificationExternalHeat;
		public double Co2EmissionsHumidificationExternalHeat
		{
			get { return _co2EmissionsHumidificationExternalHeat; }
			set { _co2EmissionsHumidificationExternalHeat = value; }
		}

		private double _co2EmissionsHumidificationBiomass;
		public double Co2EmissionsHumidificationBiomass
		{
			get { return _co2EmissionsHumidificationBiomass; }
			set { _co2EmissionsHumidificationBiomass = value; }
		}
		private double _co2EmissionsHumidificationOil;
		public double Co2EmissionsHumidificationOil
		{
			get { return _co2EmissionsHumidificationOil; }
			set { _co2EmissionsHumidificationOil = value; }
		}

		private double _energyCostsHumidificationGas;
		public double EnergyCostsHumidificationGas
		{
			get { return _energyCostsHumidificationGas; }
			set { _energyCostsHumidificationGas = value; }
		}

		private double _energyCostsHumidificationElectricity;
		public double EnergyCostsHumidificationElectricity
		{
			get { return _energyCostsHumidificationElectricity; }
			set { _energyCostsHumidificationElectricity = value; }
		}

		private double _energyCostsHumidificationExternalHeat;
		public double EnergyCostsHumidificationExternalHeat
		{
			get { return _energyCostsHumidificationExternalHeat; }
			set { _energyCostsHumidificationExternalHeat = value; }
		}

		private double _energyCostsHumidificationBiomass;
		public double EnergyCostsHumidificationBiomass
		{
			get { return _energyCostsHumidificationBiomass; }
			set { _energyCostsHumidificationBiomass = value; }
		}
		private double _energyCostsHumidificationOil;
		public double EnergyCostsHumidificationOil
		{
			get { return _energyCostsHumidificationOil; }
			set { _energyCostsHumidificationOil = value; }
		}

		private double _primaryEnergyHumidificationGas;
		public double PrimaryEnergyHumidificationGas
		{
			get { return _primaryEnergyHumidificationGas; }
			set { _primaryEnergyHumidificationGas = value; }
		}

		private double _primaryEnergyHumidificationElectricity;
		public double PrimaryEnergyHumidificationElectricity
		{
			get { return _primaryEnergyHumidificationElectricity; }
			set { _primaryEnergyHumidificationElectricity = value; }
		}

		private double _primaryEnergyHumidificationExternalHeat;
		public double PrimaryEnergyHumidificationExternalHeat
		{
			get { return _primaryEnergyHumidificationExternalHeat; }
			set { _primaryEnergyHumidificationExternalHeat = value; }
		}

		private double _primaryEnergyHumidificationBiomass;
		public double PrimaryEnergyHumidificationBiomass
		{
			get { return _primaryEnergyHumidificationBiomass; }
			set { _primaryEnergyHumidificationBiomass = value; }
		}
		private double _primaryEnergyHumidificationOil;
		public double PrimaryEnergyHumidificationOil
		{
			get { return _primaryEnergyHumidificationOil; }
			set { _primaryEnergyHumidificationOil = value; }
		}

		/// <summary>
		/// Five-carrier sum for humidification. Example: electricity 15 and gas 5 give 20. If
		/// nothing in this group is set, the sum is 0 and adds nothing to the regulated total.
		/// </summary>
		public double TotalEnergyUsageHumidification
		{
			get { return EnergyUsageHumidificationGas + EnergyUsageHumidificationElectricity + EnergyUsageHumidificationExternalHeat + EnergyUsageHumidificationBiomass + EnergyUsageHumidificationOil; }
		}

		public double TotalCo2EmissionsHumidification
		{
			get { return Co2EmissionsHumidificationGas + Co2EmissionsHumidificationElectricity + Co2EmissionsHumidificationExternalHeat + Co2EmissionsHumidificationBiomass + Co2EmissionsHumidificationOil; }
		}

		public double TotalEnergyCostsHumidification
		{
			get { return EnergyCostsHumidificationGas + EnergyCostsHumidificationElectricity + EnergyCostsHumidificationExternalHeat + EnergyCostsHumidificationBiomass + EnergyCostsHumidificationOil; }
		}

		public double TotalPrimaryEnergyHumidification
		{
			get { return PrimaryEnergyHumidificationGas + PrimaryEnergyHumidificationElectricity + PrimaryEnergyHumidificationExternalHeat + PrimaryEnergyHumidificationBiomass + PrimaryEnergyHumidificationOil; }
		}

		#endregion
		#region Dehumidification

		/// <summary>
		/// Dehumidification is the one group with six carriers: the heating set plus external cold.
		/// Its totals add six terms, and it is the only group that contributes both to the
		/// external-cold totals and to the oil totals.
		/// </summary>
		private double _energyUsageDehumidificationGas;
		public double EnergyUsageDehumidificationGas
		{
			get { return _energyUsageDehumidificationGas; }
			set { _energyUsageDehumidificationGas = value; }
		}

		private double _energyUsageDehumidificationElectricity;
		public double EnergyUsageDehumidificationElectricity
		{
			get { return _energyUsageDehumidificationElectricity; }
			set { _energyUsageDehumidificationElectricity = value; }
		}

		private double _energyUsageDehumidificationExternalHeat;
		public double EnergyUsageDehumidificationExternalHeat
		{
			get { return _energyUsageDehumidificationExternalHeat; }
			set { _energyUsageDehumidificationExternalHeat = value; }
		}
		/// <summary>
		/// Dehumidification external cold is one of the two inputs of TotalEnergyUsageExternalCold;
		/// the other is cooling external cold.
		/// </summary>
		private double _energyUsageDehumidificationExternalCold;
		public double EnergyUsageDehumidificationExternalCold
		{
			get { return _energyUsageDehumidificationExternalCold; }
			set { _energyUsageDehumidificationExternalCold = value; }
		}

		private double _energyUsageDehumidificationBiomass;
		public double EnergyUsageDehumidificationBiomass
		{
			get { return _energyUsageDehumidificationBiomass; }
			set { _energyUsageDehumidificationBiomass = value; }
		}

		/// <summary>
		/// Dehumidification oil enters TotalEnergyUsageDehumidification and TotalEnergyUsageOil,
		/// unlike cooling, which has no oil carrier.
		/// </summary>
		private double _energyUsageDehumidificationOil;
		public double EnergyUsageDehumidificationOil
		{
			get { return _energyUsageDehumidificationOil; }
			set { _energyUsageDehumidificationOil = value; }
		}

		private double _consumptionDehumidificationGas;
		public double ConsumptionDehumidificationGas
		{
			get { return _consumptionDehumidificationGas; }
			set { _consumptionDehumidificationGas = value; }
		}

		private double _consumptionDehumidificationBiomass;
		public double ConsumptionDehumidificationBiomass
		{
			get { return _consumptionDehumidificationBiomass; }
			set { _consumptionDehumidificationBiomass = value; }
		}
		/// <summary>
		/// This value is the fourth term of TotalConsumptionOil, alongside heating, Dhw and
		/// humidification.
		/// </summary>
		private double _consumptionDehumidificationOil;
		public double ConsumptionDehumidificationOil
		{
			get { return _consumptionDehumidificationOil; }
			set { _consumptionDehumidificationOil = value; }
		}

		private double _co2EmissionsDehumidificationGas;
		public double Co2EmissionsDehumidificationGas
		{
			get { return _co2EmissionsDehumidificationGas; }
			set { _co2EmissionsDehumidificationGas = value; }
		}

		private double _co2EmissionsDehumidificationElectricity;
		public double Co2EmissionsDehumidificationElectricity
		{
			get { return _co2EmissionsDehumidificationElectricity; }
			set { _co2EmissionsDehumidificationElectricity = value; }
		}

		private double _co2EmissionsDehumidificationExternalHeat;
		public double Co2EmissionsDehumidificationExternalHeat
		{
			get { return _co2EmissionsDehumidificationExternalHeat; }
			set { _co2EmissionsDehumidificationExternalHeat = value; }
		}
		private double _co2EmissionsDehumidificationExternalCold;
		public double Co2EmissionsDehumidificationExternalCold
		{
			get { return _co2EmissionsDehumidificationExternalCold; }
			set { _co2EmissionsDehumidificationExternalCold = value; }
		}

		private double _co2EmissionsDehumidificationBiomass;
		public double Co2EmissionsDehumidificationBiomass
		{
			get { return _co2EmissionsDehumidificationBiomass; }
			set { _co2EmissionsDehumidificationBiomass = value; }
		}

		private double _co2EmissionsDehumidificationOil;
		public double Co2EmissionsDehumidificationOil
		{
			get { return _co2EmissionsDehumidificationOil; }
			set { _co2EmissionsDehumidificationOil = value; }
		}

		private double _energyCostsDehumidificationGas;
		public double EnergyCostsDehumidificationGas
		{
			get { return _energyCostsDehumidificationGas; }
			set { _energyCostsDehumidificationGas = value; }
		}

		private double _energyCostsDehumidificationElectricity;
		public double EnergyCostsDehumidificationElectricity
		{
			get { return _energyCostsDehumidificationElectricity; }
			set { _energyCostsDehumidificationElectricity = value; }
		}

		private double _energyCostsDehumidificationExternalHeat;
		public double EnergyCostsDehumidificationExternalHeat
		{
			get { return _energyCostsDehumidificationExternalHeat; }
			set { _energyCostsDehumidificationExternalHeat = value; }
		}
		private double _energyCostsDehumidificationExternalCold;
		public double EnergyCostsDehumidificationExternalCold
		{
			get { return _energyCostsDehumidificationExternalCold; }
			set { _energyCostsDehumidificationExternalCold = value; }
		}

		private double _energyCostsDehumidificationBiomass;
		public double EnergyCostsDehumidificationBiomass
		{
			get { return _energyCostsDehumidificationBiomass; }
			set { _energyCostsDehumidificationBiomass = value; }
		}

		private double _energyCostsDehumidificationOil;
		public double EnergyCostsDehumidificationOil
		{
			get { return _energyCostsDehumidificationOil; }
			set { _energyCostsDehumidificationOil = value; }
		}

		private double _primaryEnergyDehumidificationGas;
		public double PrimaryEnergyDehumidificationGas
		{
			get { return _primaryEnergyDehumidificationGas; }
			set { _primaryEnergyDehumidificationGas = value; }
		}

		private double _primaryEnergyDehumidificationElectricity;
		public double PrimaryEnergyDehumidificationElectricity
		{
			get { return _primaryEnergyDehumidificationElectricity; }
			set { _primaryEnergyDehumidificationElectricity = value; }
		}

		private double _primaryEnergyDehumidificationExternalHeat;
		public double PrimaryEnergyDehumidificationExternalHeat
		{
			get { return _primaryEnergyDehumidificationExternalHeat; }
			set { _primaryEnergyDehumidificationExternalHeat = value; }
		}
		private double _primaryEnergyDehumidificationExternalCold;
		public double PrimaryEnergyDehumidificationExternalCold
		{
			get { return _primaryEnergyDehumidificationExternalCold; }
			set { _primaryEnergyDehumidificationExternalCold = value; }
		}

		private double _primaryEnergyDehumidificationBiomass;
		public double PrimaryEnergyDehumidificationBiomass
		{
			get { return _primaryEnergyDehumidificationBiomass; }
			set { _primaryEnergyDehumidificationBiomass = value; }
		}
		private double _primaryEnergyDehumidificationOil;
		public double PrimaryEnergyDehumidificationOil
		{
			get { return _primaryEnergyDehumidificationOil; }
			set { _primaryEnergyDehumidificationOil = value; }
		}

		/// <summary>
		/// Example: gas 10, electricity 40, external heat 0, external cold 25, biomass 0 and oil 5
		/// gives 80.
		/// </summary>
		public double TotalEnergyUsageDehumidification
		{
			get { return EnergyUsageDehumidificationGas + EnergyUsageDehumidificationElectricity + EnergyUsageDehumidificationExternalHeat + EnergyUsageDehumidificationExternalCold + EnergyUsageDehumidificationBiomass + EnergyUsageDehumidificationOil; }
		}

		/// <summary>
		/// Adds the same six carriers as the usage total, so a dehumidification CO2 value set on
		/// any of them reaches TotalRegulatedCo2Emissions.
		/// </summary>
		public double TotalCo2EmissionsDehumidification
		{
			get { return Co2EmissionsDehumidificationGas + Co2EmissionsDehumidificationElectricity + Co2EmissionsDehumidificationExternalHeat + Co2EmissionsDehumidificationExternalCold + Co2EmissionsDehumidificationBiomass + Co2EmissionsDehumidificationOil; }
		}

		public double TotalEnergyCostsDehumidification
		{
			get { return EnergyCostsDehumidificationGas + EnergyCostsDehumidificationElectricity + EnergyCostsDehumidificationExternalHeat + EnergyCostsDehumidificationExternalCold + EnergyCostsDehumidificationBiomass + EnergyCostsDehumidificationOil; }
		}

		public double TotalPrimaryEnergyDehumidification
		{
			get { return PrimaryEnergyDehumidificationGas + PrimaryEnergyDehumidificationElectricity + PrimaryEnergyDehumidificationExternalHeat + PrimaryEnergyDehumidificationExternalCold + PrimaryEnergyDehumidificationBiomass + PrimaryEnergyDehumidificationOil; }
		}

		#endregion
		#region Fans and Pumps

		/// <summary>
		/// Fans and pumps, lighting, equipment, lifts and escalators, and external lighting each
		/// carry electricity only, with four figures and no group total. The aggregate properties
		/// reference these fields directly instead of a per-group Total.
		/// </summary>
		private double _energyUsageFansAndPumpsElectricity;
		public double EnergyUsageFansAndPumpsElectricity
		{
			get { return _energyUsageFansAndPumpsElectricity; }
			set { _energyUsageFansAndPumpsElectricity = value; }
		}

		private double _co2EmissionsFansAndPumpsElectricity;
		public double Co2EmissionsFansAndPumpsElectricity
		{
			get { return _co2EmissionsFansAndPumpsElectricity; }
			set { _co2EmissionsFansAndPumpsElectricity = value; }
		}

		private double _energyCostsFansAndPumpsElectricity;
		public double EnergyCostsFansAndPumpsElectricity
		{
			get { return _energyCostsFansAndPumpsElectricity; }
			set { _energyCostsFansAndPumpsElectricity = value; }
		}

		private double _primaryEnergyFansAndPumpsElectricity;
		public double PrimaryEnergyFansAndPumpsElectricity
		{
			get { return _primaryEnergyFansAndPumpsElectricity; }
			set { _primaryEnergyFansAndPumpsElectricity = value; }
		}

		#endregion
		#region Lighting

		/// <summary>
		/// Lighting is counted as regulated, while external lighting further down is counted as
		/// unregulated. Moving a value from one to the other shifts it between TotalRegulated* and
		/// TotalUnregulated*, but leaves TotalEnergyUsage and TotalEnergyUsageElectricity
		/// unchanged.
		/// </summary>
		private double _energyUsageLightingElectricity;
		public double EnergyUsageLightingElectricity
		{
			get { return _energyUsageLightingElectricity; }
			set { _energyUsageLightingElectricity = value; }
		}

		private double _co2EmissionsLightingElectricity;
		public double Co2EmissionsLightingElectricity
		{
			get { return _co2EmissionsLightingElectricity; }
			set { _co2EmissionsLightingElectricity = value; }
		}

		private double _energyCostsLightingElectricity;
		public double EnergyCostsLightingElectricity
		{
			get { return _energyCostsLightingElectricity; }
			set { _energyCostsLightingElectricity = value; }
		}

		private double _primaryEnergyLightingElectricity;
		public double PrimaryEnergyLightingElectricity
		{
			get { return _primaryEnergyLightingElectricity; }
			set { _primaryEnergyLightingElectricity = value; }
		}

		#endregion
		#region Equipment

		/// <summary>
		/// Equipment electricity belongs to the unregulated group. It is also one of the eleven
		/// terms of TotalEnergyUsageElectricity.
		/// </summary>
		private double _energyUsageEquipmentElectricity;
		public double EnergyUsageEquipmentElectricity
		{
			get { return _energyUsageEquipmentElectricity; }
			set { _energyUsageEquipmentElectricity = value; }
		}

		private double _co2EmissionsEquipmentElectricity;
		public double Co2EmissionsEquipmentElectricity
		{
			get { return _co2EmissionsEquipmentElectricity; }
			set { _co2EmissionsEquipmentElectricity = value; }
		}

		private double _energyCostsEquipmentElectricity;
		public double EnergyCostsEquipmentElectricity
		{
			get { return _energyCostsEquipmentElectricity; }
			set { _energyCostsEquipmentElectricity = value; }
		}

		private double _primaryEnergyEquipmentElectricity;
		public double PrimaryEnergyEquipmentElectricity
		{
			get { return _primaryEnergyEquipmentElectricity; }
			set { _primaryEnergyEquipmentElectricity = value; }
		}

		#endregion
		#region Lifts and escalators

		/// <summary>
		/// Lifts and escalators are electricity-only and unregulated, and are summed like
		/// equipment.
		/// </summary>
		private double _energyUsageLiftsAndEscalatorsElectricity;
		public double EnergyUsageLiftsAndEscalatorsElectricity
		{
			get { return _energyUsageLiftsAndEscalatorsElectricity; }
			set { _energyUsageLiftsAndEscalatorsElectricity = value; }
		}

		private double _co2EmissionsLiftsAndEscalatorsElectricity;
		public double Co2EmissionsLiftsAndEscalatorsElectricity
		{
			get { return _co2EmissionsLiftsAndEscalatorsElectricity; }
			set { _co2EmissionsLiftsAndEscalatorsElectricity = value; }
		}

		private double _energyCostsLiftsAndEscalatorsElectricity;
		public double EnergyCostsLiftsAndEscalatorsElectricity
		{
			get { return _energyCostsLiftsAndEscalatorsElectricity; }
			set { _energyCostsLiftsAndEscalatorsElectricity = value; }
		}

		private double _primaryEnergyLiftsAndEscalatorsElectricity;
		public double PrimaryEnergyLiftsAndEscalatorsElectricity
		{
			get { return _primaryEnergyLiftsAndEscalatorsElectricity; }
			set { _primaryEnergyLiftsAndEscalatorsElectricity = value; }
		}

		#endregion
		#region External Lighting

		/// <summary>
		/// External lighting is the unregulated counterpart of the lighting group above. It is a
		/// separate set of four properties, not a part of EnergyUsageLightingElectricity.
		/// </summary>
		private double _energyUsageExternalLightingElectricity;
		public double EnergyUsageExternalLightingElectricity
		{
			get { return _energyUsageExternalLightingElectricity; }
			set { _energyUsageExternalLightingElectricity = value; }
		}

		private double _co2EmissionsExternalLightingElectricity;
		public double Co2EmissionsExternalLightingElectricity
		{
			get { return _co2EmissionsExternalLightingElectricity; }
			set { _co2EmissionsExternalLightingElectricity = value; }
		}

		private double _energyCostsExternalLightingElectricity;
		public double EnergyCostsExternalLightingElectricity
		{
			get { return _energyCostsExternalLightingElectricity; }
			set { _energyCostsExternalLightingElectricity = value; }
		}
		private double _primaryEnergyExternalLightingElectricity;
		public double PrimaryEnergyExternalLightingElectricity
		{
			get { return _primaryEnergyExternalLightingElectricity; }
			set { _primaryEnergyExternalLightingElectricity = value; }
		}

		#endregion
		#region Catering

		/// <summary>
		/// Catering uses gas and electricity only. Its gas values join the gas carrier totals
		/// alongside the five space and water groups, and the whole group counts as unregulated.
		/// </summary>
		private double _energyUsageCateringGas;
		public double EnergyUsageCateringGas
		{
			get { return _energyUsageCateringGas; }
			set { _energyUsageCateringGas = value; }
		}

		private double _energyUsageCateringElectricity;
		public double EnergyUsageCateringElectricity
		{
			get { return _energyUsageCateringElectricity; }
			set { _energyUsageCateringElectricity = value; }
		}

		/// <summary>
		/// The only catering consumption is for gas, and it is the sixth term of
		/// TotalConsumptionGas.
		/// </summary>
		private double _consumptionCateringGas;
		public double ConsumptionCateringGas
		{
			get { return _consumptionCateringGas; }
			set { _consumptionCateringGas = value; }
		}

		private double _co2EmissionsCateringGas;
		public double Co2EmissionsCateringGas
		{
			get { return _co2EmissionsCateringGas; }
			set { _co2EmissionsCateringGas = value; }
		}

		private double _co2EmissionsCateringElectricity;
		public double Co2EmissionsCateringElectricity
		{
			get { return _co2EmissionsCateringElectricity; }
			set { _co2EmissionsCateringElectricity = value; }
		}

		private double _energyCostsCateringGas;
		public double EnergyCostsCateringGas
		{
			get { return _energyCostsCateringGas; }
			set { _energyCostsCateringGas = value; }
		}

		private double _energyCostsCateringElectricity;
		public double EnergyCostsCateringElectricity
		{
			get { return _energyCostsCateringElectricity; }
			set { _energyCostsCateringElectricity = value; }
		}

		private double _primaryEnergyCateringGas;
		public double PrimaryEnergyCateringGas
		{
			get { return _primaryEnergyCateringGas; }
			set { _primaryEnergyCateringGas = value; }
		}
		private double _primaryEnergyCateringElectricity;
		public double PrimaryEnergyCateringElectricity
		{
			get { return _primaryEnergyCateringElectricity; }
			set { _primaryEnergyCateringElectricity = value; }
		}

		/// <summary>
		/// Example: gas 35 plus electricity 15 gives 50. TotalUnregulatedEnergyUsage uses this sum
		/// rather than the two catering properties.
		/// </summary>
		public double TotalEnergyUsageCatering
		{
			get { return EnergyUsageCateringGas + EnergyUsageCateringElectricity; }
		}

		public double TotalCo2EmissionsCatering
		{
			get { return Co2EmissionsCateringGas + Co2EmissionsCateringElectricity; }
		}

		public double TotalEnergyCostsCatering
		{
			get { return EnergyCostsCateringGas + EnergyCostsCateringElectricity; }
		}

		public double TotalPrimaryEnergyCatering
		{
			get { return PrimaryEnergyCateringGas + PrimaryEnergyCateringElectricity; }
		}

		#endregion
		#region PvPanels

		/// <summary>
		/// PV panel values go into the production group and are subtracted from the overall totals,
		/// so a positive figure lowers TotalEnergyUsage, TotalCo2Emissions, TotalEnergyCosts and
		/// TotalPrimaryEnergy. They are left out of TotalEnergyUsageElectricity and return only
		/// through the TotalNet*Electricity properties.
		/// </summary>
		private double _energyUsagePvPanelsElectricity;
		public double EnergyUsagePvPanelsElectricity
		{
			get { return _energyUsagePvPanelsElectricity; }
			set { _energyUsagePvPanelsElectricity = value; }
		}

		/// <summary>
		/// The production CO2 sum is subtracted, so a positive value here lowers TotalCo2Emissions.
		/// A negative value would raise it instead, because the subtraction flips its sign.
		/// </summary>
		private double _co2EmissionsPvPanelsElectricity;
		public double Co2EmissionsPvPanelsElectricity
		{
			get { return _co2EmissionsPvPanelsElectricity; }
			set { _co2EmissionsPvPanelsElectricity = value; }
		}

		/// <summary>
		/// The production cost sum is subtracted in TotalEnergyCosts and
		/// TotalNetEnergyCostsElectricity in the same way as energy usage.
		/// </summary>
		private double _energyCostsPvPanelsElectricity;
		public double EnergyCostsPvPanelsElectricity
		{
			get { return _energyCostsPvPanelsElectricity; }
			set { _energyCostsPvPanelsElectricity = value; }
		}

		private double _primaryEnergyPvPanelsElectricity;
		public double PrimaryEnergyPvPanelsElectricity
		{
			get { return _primaryEnergyPvPanelsElectricity; }
			set { _primaryEnergyPvPanelsElectricity = value; }
		}


		#endregion
		#region Wind Turbines

		/// <summary>
		/// Wind turbines are handled exactly like PV panels. The two are summed in the
		/// TotalElectricityProduction properties and subtracted together.
		/// </summary>
		private double _energyUsageWindTurbinesElectricity;
		public double EnergyUsageWindTurbinesElectricity
		{
			get { return _energyUsageWindTurbinesElectricity; }
			set { _energyUsageWindTurbinesElectricity = value; }
		}

		private double _co2EmissionsWindTurbinesElectricity;
		public double Co2EmissionsWindTurbinesElectricity
		{
			get { return _co2EmissionsWindTurbinesElectricity; }
			set { _co2EmissionsWindTurbinesElectricity = value; }
		}

		private double _energyCostsWindTurbinesElectricity;
		public double EnergyCostsWindTurbinesElectricity
		{
			get { return _energyCostsWindTurbinesElectricity; }
			set { _energyCostsWindTurbinesElectricity = value; }
		}

		private double _primaryEnergyWindTurbinesElectricity;
		public double PrimaryEnergyWindTurbinesElectricity
		{
			get { return _primaryEnergyWindTurbinesElectricity; }
			set { _primaryEnergyWindTurbinesElectricity = value; }
		}


		#endregion

		/// <summary>
		/// Regulated usage is the five multi-carrier group totals plus fans-and-pumps and lighting
		/// electricity. Example: heating 650, cooling 380, Dhw 200, humidification 0,
		/// dehumidification 80, fans and pumps 90 and lighting 150 give 1550.
		/// </summary>
		public double TotalRegulatedEnergyUsage
		{
			get { return TotalEnergyUsageHeating + TotalEnergyUsageCooling + TotalEnergyUsageDhw + TotalEnergyUsageHumidification + TotalEnergyUsageDehumidification + EnergyUsageFansAndPumpsElectricity + EnergyUsageLightingElectricity; }
		}

		/// <summary>
		/// Uses the same seven terms as TotalRegulatedEnergyUsage, with each CO2 counterpart, so
		/// the two regulated figures always cover the same end uses.
		/// </summary>
		public double TotalRegulatedCo2Emissions
		{
			get { return TotalCo2EmissionsHeating + TotalCo2EmissionsCooling + TotalCo2EmissionsDhw + TotalCo2EmissionsHumidification + TotalCo2EmissionsDehumidification + Co2EmissionsFansAndPumpsElectricity + Co2EmissionsLightingElectricity; }
		}

		public double TotalRegulatedEnergyCosts
		{
			get { return TotalEnergyCostsHeating + TotalEnergyCostsCooling + TotalEnergyCostsDhw + TotalEnergyCostsHumidification + TotalEnergyCostsDehumidification + EnergyCostsFansAndPumpsElectricity + EnergyCostsLightingElectricity; }
		}

		public double TotalRegulatedPrimaryEnergy
		{
			get { return TotalPrimaryEnergyHeating + TotalPrimaryEnergyCooling + TotalPrimaryEnergyDhw + TotalPrimaryEnergyHumidification + TotalPrimaryEnergyDehumidification + PrimaryEnergyFansAndPumpsElectricity + PrimaryEnergyLightingElectricity; }
		}

		/// <summary>
		/// Unregulated usage covers equipment, lifts and escalators, external lighting and the
		/// catering total. Example: 120 + 30 + 20 + 50 gives 220.
		/// </summary>
		public double TotalUnregulatedEnergyUsage
		{
			get { return EnergyUsageEquipmentElectricity + EnergyUsageLiftsAndEscalatorsElectricity + EnergyUsageExternalLightingElectricity + TotalEnergyUsageCatering; }
		}

		public double TotalUnregulatedCo2Emissions
		{
			get { return Co2EmissionsEquipmentElectricity + Co2EmissionsLiftsAndEscalatorsElectricity + Co2EmissionsExternalLightingElectricity + TotalCo2EmissionsCatering; }
		}

		public double TotalUnregulatedEnergyCosts
		{
			get { return EnergyCostsEquipmentElectricity + EnergyCostsLiftsAndEscalatorsElectricity + EnergyCostsExternalLightingElectricity + TotalEnergyCostsCatering; }
		}

		public double TotalUnregulatedPrimaryEnergy
		{
			get { return PrimaryEnergyEquipmentElectricity + PrimaryEnergyLiftsAndEscalatorsElectricity + PrimaryEnergyExternalLightingElectricity + TotalPrimaryEnergyCatering; }
		}

		/// <summary>
		/// Adds PV and wind electricity. This sum is subtracted, not added, by the overall and
		/// net-electricity totals.
		/// </summary>
		public double TotalEnergyUsageElectricityProduction
		{
			get { return EnergyUsagePvPanelsElectricity + EnergyUsageWindTurbinesElectricity; }
		}

		public double TotalCo2EmissionsElectricityProduction
		{
			get { return Co2EmissionsPvPanelsElectricity + Co2EmissionsWindTurbinesElectricity; }
		}

		public double TotalEnergyCostsElectricityProduction
		{
			get { return EnergyCostsPvPanelsElectricity + EnergyCostsWindTurbinesElectricity; }
		}

		public double TotalPrimaryEnergyElectricityProduction
		{
			get { return PrimaryEnergyPvPanelsElectricity + PrimaryEnergyWindTurbinesElectricity; }
		}

		/// <summary>
		/// Regulated plus unregulated demand minus production. Example: 1550 + 220 − 300 gives
		/// 1470. When production exceeds demand the result goes negative, because no lower bound is
		/// applied. Across the six carrier totals below, gas, electricity, external heat, external
		/// cold, biomass and oil together name every demand input exactly once, so their sum
		/// matches regulated plus unregulated apart from rounding.
		/// </summary>
		public double TotalEnergyUsage
		{
			get { return TotalRegulatedEnergyUsage + TotalUnregulatedEnergyUsage - TotalEnergyUsageElectricityProduction; }
		}

		/// <summary>
		/// Same structure as TotalEnergyUsage, applied to CO2 figures. The production CO2 is
		/// deducted with no floor at zero.
		/// </summary>
		public double TotalCo2Emissions
		{
			get { return TotalRegulatedCo2Emissions + TotalUnregulatedCo2Emissions - TotalCo2EmissionsElectricityProduction; }
		}

		public double TotalEnergyCosts
		{
			get { return TotalRegulatedEnergyCosts + TotalUnregulatedEnergyCosts - TotalEnergyCostsElectricityProduction; }
		}

		public double TotalPrimaryEnergy
		{
			get { return TotalRegulatedPrimaryEnergy + TotalUnregulatedPrimaryEnergy - TotalPrimaryEnergyElectricityProduction; }
		}

		/// <summary>
		/// Gas demand across heating, cooling, Dhw, humidification, dehumidification and catering,
		/// six terms in all. Gas has no production counterpart and no net property, so this is also
		/// the net gas figure.
		/// </summary>
		public double TotalEnergyUsageGas
		{
			get { return EnergyUsageHeatingGas + EnergyUsageCoolingGas + EnergyUsageDhwGas + EnergyUsageHumidificationGas + EnergyUsageDehumidificationGas + EnergyUsageCateringGas; }
		}

		/// <summary>
		/// Adds the six gas consumption values, one per group that has a gas carrier. It is
		/// independent of the gas usage total above.
		/// </summary>
		public double TotalConsumptionGas
		{
			get { return ConsumptionHeatingGas + ConsumptionCoolingGas + ConsumptionDhwGas + ConsumptionHumidificationGas + ConsumptionDehumidificationGas + ConsumptionCateringGas; }
		}

		public double TotalCo2EmissionsGas
		{
			get { return Co2EmissionsHeatingGas + Co2EmissionsCoolingGas + Co2EmissionsDhwGas + Co2EmissionsHumidificationGas + Co2EmissionsDehumidificationGas + Co2EmissionsCateringGas; }
		}

		public double TotalEnergyCostsGas
		{
			get { return EnergyCostsHeatingGas + EnergyCostsCoolingGas + EnergyCostsDhwGas + EnergyCostsHumidificationGas + EnergyCostsDehumidificationGas + EnergyCostsCateringGas; }
		}

		public double TotalPrimaryEnergyGas
		{
			get { return PrimaryEnergyHeatingGas + PrimaryEnergyCoolingGas + PrimaryEnergyDhwGas + PrimaryEnergyHumidificationGas + PrimaryEnergyDehumidificationGas + PrimaryEnergyCateringGas; }
		}

		/// <summary>
		/// Electricity demand across all eleven end uses that have an electricity carrier,
		/// excluding PV and wind. Example: heating 120, cooling 300, fans and pumps 90, lighting
		/// 150, equipment 120 and lifts 30, with the rest at zero, gives 810.
		/// </summary>
		public double TotalEnergyUsageElectricity
		{
			get { return EnergyUsageHeatingElectricity + EnergyUsageCoolingElectricity + EnergyUsageDhwElectricity + EnergyUsageHumidificationElectricity + EnergyUsageDehumidificationElectricity + EnergyUsageFansAndPumpsElectricity + EnergyUsageLightingElectricity + EnergyUsageEquipmentElectricity + EnergyUsageLiftsAndEscalatorsElectricity + EnergyUsageExternalLightingElectricity + EnergyUsageCateringElectricity; }
		}

		public double TotalCo2EmissionsElectricity
		{
			get { return Co2EmissionsHeatingElectricity + Co2EmissionsCoolingElectricity + Co2EmissionsDhwElectricity + Co2EmissionsHumidificationElectricity + Co2EmissionsDehumidificationElectricity + Co2EmissionsFansAndPumpsElectricity + Co2EmissionsLightingElectricity + Co2EmissionsEquipmentElectricity + Co2EmissionsLiftsAndEscalatorsElectricity + Co2EmissionsExternalLightingElectricity + Co2EmissionsCateringElectricity; }
		}

		public double TotalEnergyCostsElectricity
		{
			get { return EnergyCostsHeatingElectricity + EnergyCostsCoolingElectricity + EnergyCostsDhwElectricity + EnergyCostsHumidificationElectricity + EnergyCostsDehumidificationElectricity + EnergyCostsFansAndPumpsElectricity + EnergyCostsLightingElectricity + EnergyCostsEquipmentElectricity + EnergyCostsLiftsAndEscalatorsElectricity + EnergyCostsExternalLightingElectricity + EnergyCostsCateringElectricity; }
		}

		public double TotalPrimaryEnergyElectricity
		{
			get { return PrimaryEnergyHeatingElectricity + PrimaryEnergyCoolingElectricity + PrimaryEnergyDhwElectricity + PrimaryEnergyHumidificationElectricity + PrimaryEnergyDehumidificationElectricity + PrimaryEnergyFansAndPumpsElectricity + PrimaryEnergyLightingElectricity + PrimaryEnergyEquipmentElectricity + PrimaryEnergyLiftsAndEscalatorsElectricity + PrimaryEnergyExternalLightingElectricity + PrimaryEnergyCateringElectricity; }
		}
		/// <summary>
		/// Electricity demand minus production. Example: 810 − 300 gives 510, while 810 − 1000
		/// gives −190. The subtraction mirrors TotalEnergyUsage but is limited to electricity.
		/// </summary>
		public double TotalNetEnergyUsageElectricity
		{
			get { return TotalEnergyUsageElectricity - TotalEnergyUsageElectricityProduction; }
		}
		/// <summary>
		/// Net electricity cost: the electricity cost total minus PV and wind costs, with no clamp
		/// on the result.
		/// </summary>
		public double TotalNetEnergyCostsElectricity
		{
			get { return TotalEnergyCostsElectricity - TotalEnergyCostsElectricityProduction; }
		}
		
		public double TotalNetCo2EmissionsElectricity
		{
			get { return TotalCo2EmissionsElectricity - TotalCo2EmissionsElectricityProduction; }
		}

		public double TotalNetPrimaryEnergyElectricity
		{
			get { return TotalPrimaryEnergyElectricity - TotalPrimaryEnergyElectricityProduction; }
		}

		/// <summary>
		/// Adds external heat across the five groups that have that carrier. Fans, lighting and the
		/// other electricity-only groups have none to add.
		/// </summary>
		public double TotalEnergyUsageExternalHeat
		{
			get { return EnergyUsageHeatingExternalHeat + EnergyUsageCoolingExternalHeat + EnergyUsageDhwExternalHeat + EnergyUsageHumidificationExternalHeat + EnergyUsageDehumidificationExternalHeat; }
		}

		public double TotalCo2EmissionsExternalHeat
		{
			get { return Co2EmissionsHeatingExternalHeat + Co2EmissionsCoolingExternalHeat + Co2EmissionsDhwExternalHeat + Co2EmissionsHumidificationExternalHeat + Co2EmissionsDehumidificationExternalHeat; }
		}

		public double TotalEnergyCostsExternalHeat
		{
			get { return EnergyCostsHeatingExternalHeat + EnergyCostsCoolingExternalHeat + EnergyCostsDhwExternalHeat + EnergyCostsHumidificationExternalHeat + EnergyCostsDehumidificationExternalHeat; }
		}

		public double TotalPrimaryEnergyExternalHeat
		{
			get { return PrimaryEnergyHeatingExternalHeat + PrimaryEnergyCoolingExternalHeat + PrimaryEnergyDhwExternalHeat + PrimaryEnergyHumidificationExternalHeat + PrimaryEnergyDehumidificationExternalHeat; }
		}

		/// <summary>
		/// Only cooling and dehumidification define external cold, so this is a two-term sum.
		/// Example: 80 + 25 gives 105.
		/// </summary>
		public double TotalEnergyUsageExternalCold
		{
			get { return EnergyUsageCoolingExternalCold + EnergyUsageDehumidificationExternalCold; }
		}

		public double TotalCo2EmissionsExternalCold
		{
			get { return Co2EmissionsCoolingExternalCold + Co2EmissionsDehumidificationExternalCold; }
		}

		public double TotalEnergyCostsExternalCold
		{
			get { return EnergyCostsCoolingExternalCold + EnergyCostsDehumidificationExternalCold; }
		}

		public double TotalPrimaryEnergyExternalCold
		{
			get { return PrimaryEnergyCoolingExternalCold + PrimaryEnergyDehumidificationExternalCold; }
		}

		/// <summary>
		/// Adds biomass across heating, cooling, Dhw, humidification and dehumidification. Catering
		/// has no biomass carrier, so it is not included.
		/// </summary>
		public double TotalEnergyUsageBiomass
		{
			get { return EnergyUsageHeatingBiomass + EnergyUsageCoolingBiomass + EnergyUsageDhwBiomass + EnergyUsageHumidificationBiomass + EnergyUsageDehumidificationBiomass; }
		}

		/// <summary>
		/// Adds the five biomass consumption values, one per group that has a biomass carrier.
		/// </summary>
		public double TotalConsumptionBiomass
		{
			get { return ConsumptionHeatingBiomass + ConsumptionCoolingBiomass + ConsumptionDhwBiomass + ConsumptionHumidificationBiomass + ConsumptionDehumidificationBiomass; }
		}

		public double TotalCo2EmissionsBiomass
		{
			get { return Co2EmissionsHeatingBiomass + Co2EmissionsCoolingBiomass + Co2EmissionsDhwBiomass + Co2EmissionsHumidificationBiomass + Co2EmissionsDehumidificationBiomass; }
		}

		public double TotalEnergyCostsBiomass
		{
			get { return EnergyCostsHeatingBiomass + EnergyCostsCoolingBiomass + EnergyCostsDhwBiomass + EnergyCostsHumidificationBiomass + EnergyCostsDehumidificationBiomass; }
		}

		public double TotalPrimaryEnergyBiomass
		{
			get { return PrimaryEnergyHeatingBiomass + PrimaryEnergyCoolingBiomass + PrimaryEnergyDhwBiomass + PrimaryEnergyHumidificationBiomass + PrimaryEnergyDehumidificationBiomass; }
		}
		/// <summary>
		/// Oil across heating, Dhw, humidification and dehumidification. Cooling has no oil
		/// properties, which leaves four terms.
		/// </summary>
		public double TotalEnergyUsageOil
		{
			get { return EnergyUsageHeatingOil + EnergyUsageDhwOil + EnergyUsageHumidificationOil + EnergyUsageDehumidificationOil; }
		}

		/// <summary>
		/// Adds the four oil consumption values from the same groups as TotalEnergyUsageOil.
		/// </summary>
		public double TotalConsumptionOil
		{
			get { return ConsumptionHeatingOil + ConsumptionDhwOil + ConsumptionHumidificationOil + ConsumptionDehumidificationOil; }
		}

		public double TotalCo2EmissionsOil
		{
			get { return Co2EmissionsHeatingOil + Co2EmissionsDhwOil + Co2EmissionsHumidificationOil + Co2EmissionsDehumidificationOil; }
		}

		public double TotalEnergyCostsOil
		{
			get { return EnergyCostsHeatingOil + EnergyCostsDhwOil + EnergyCostsHumidificationOil + EnergyCostsDehumidificationOil; }
		}

		/// <summary>
		/// Adds the four oil primary-energy values. With TotalPrimaryEnergyGas, the electricity,
		/// external-heat, external-cold and biomass totals, it makes up the six carrier totals that
		/// together cover every primary-energy demand input.
		/// </summary>
		public double TotalPrimaryEnergyOil
		{
			get { return PrimaryEnergyHeatingOil + PrimaryEnergyDhwOil + PrimaryEnergyHumidificationOil + PrimaryEnergyDehumidificationOil; }
		}
	}
}
