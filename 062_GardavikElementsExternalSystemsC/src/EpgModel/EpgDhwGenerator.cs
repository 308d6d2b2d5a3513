/*
 * Wraps one domain generator of a hot-water generation group and links it to its parent
 * EpgDhwGeneration, passing through the generator's energy carrier, preferent flag, power and
 * user-defined efficiency. Nominal power turns an unlimited power into zero, but refuses that case
 * for the preferent generator of a group with more than one generator.
 */
using GardavikNuoGuiDomainModel = Gardavik.NuoGui.DomainModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// EPG warm water heater specific data
	/// </summary>
	public class EpgDhwGenerator
	{
		public EpgDhwGenerator(EpgDhwGeneration dhwGeneration, GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.Generator generator)
		{
			ParentGeneration = dhwGeneration;
			Generator = generator;
		}

		public EpgDhwGeneration ParentGeneration { get; private set; }

		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.Generator Generator { get; private set; }

		#region Proxy Properties

		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.EnergyCarrier EnergyCarrier
		{
			get
			{
				// Read from the domain generator on each access; nothing is cached here.
				return Generator.GetEnergyCarrier();
			}
		}

		public bool IsPreferentGenerator
		{
			get
			{
				return Generator.IsPreferentGenerator;
			}
		}

		/// <summary>
		/// 3.3.1.1.2.	Rekenvermogen
		/// </summary>
		public GardavikNuoGuiDomainModel.QuantityTypeModel.PowerInKiloWatt NominalPower
		{
			get
			{
				return NominalPowerGenerator;
			}
		}

		private GardavikNuoGuiDomainModel.QuantityTypeModel.PowerInKiloWatt NominalPowerGenerator
		{
			get
			{
				var power = Generator.Power;
				var nominalPower = power.PowerIsUnlimited ? (GardavikNuoGuiDomainModel.QuantityTypeModel.PowerInKiloWatt)0.0 : power.Power;
				// Example: an unlimited power in a group of two generators returns 0 kW for a
				// non-preferent generator but throws for the preferent one; with a single
				// generator the preferent one also gets 0 kW.
				if (IsPreferentGenerator && power.PowerIsUnlimited && ParentGeneration.NumGenerators > 1)
				{
					throw new EpgCalculationException($"De preferente tapwateropwekker '{Generator}' van {ParentGeneration.ParentSystem} heeft een onbekend nominaal vermogen", this);
				}
				return nominalPower;
			}
		}

		public bool HasUserDefinedEfficiency
		{
			get
			{
				return Generator.Power.HasUserDefinedEfficiency;
			}
		}

		/// <summary>
		/// 3.3.7.2.	Rekenrendement
		/// 3.3.7.3.	Strategie voor gemiddelde vermogen
		/// </summary>
		public GardavikNuoGuiDomainModel.QuantityTypeModel.Efficiency UserDefinedEfficiency
		{
			get
			{
				return Generator.Power.UserDefinedDhwEfficiency;
			}
		}

		#endregion

		public override string ToString()
		{
			return Generator.ToString();
		}
	}
}
