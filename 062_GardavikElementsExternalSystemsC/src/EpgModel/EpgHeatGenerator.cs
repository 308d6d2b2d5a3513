/*
 * Wraps one heat generator of a heating generation, either a local emission device or a central
 * generator, and sends each query (energy carrier, preference, nominal power, user-defined
 * efficiency, display text) to whichever of the two it holds. The kind is fixed by the constructor
 * used. Nominal power also reads the parent generation's generator count, so it depends on that
 * count being final.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgHeatGenerator
	{
		/// <summary>
		/// Local variant: CentralGenerator stays null, so every later query is answered by the
		/// emission device.
		/// </summary>
		public EpgHeatGenerator(EpgHeatingGeneration heatingGeneration, EmissionDevice localGenerator)
		{
			ParentGeneration = heatingGeneration;
			LocalGenerator = localGenerator;
			CentralGenerator = null;
		}

		public EpgHeatGenerator(EpgHeatingGeneration heatingGeneration, Generator centralGenerator)
		{
			ParentGeneration = heatingGeneration;
			LocalGenerator = null;
			CentralGenerator = centralGenerator;
		}

		public EpgHeatingGeneration ParentGeneration { get; private set; }

		public EmissionDevice LocalGenerator { get; private set; }

		public Generator CentralGenerator { get; private set; }

		/// <summary>
		/// Every branch in this class is decided here alone, so a generator counts as central
		/// whenever LocalGenerator is null.
		/// </summary>
		public bool IsLocalGenerator
		{
			get { return LocalGenerator != null; }
		}

		public EnergyCarrier EnergyCarrier
		{
			get
			{
				return IsLocalGenerator ? LocalGenerator.GetEnergyCarrierLocalDevice() : CentralGenerator.GetEnergyCarrier();
			}
		}

		/// <summary>
		/// Local generators can never be preferent; only the central generator's own flag decides.
		/// </summary>
		public bool IsPreferentGenerator
		{
			get { return !IsLocalGenerator && CentralGenerator.IsPreferentGenerator; }
		}

		public PowerInKiloWatt NominalPower
		{
			get
			{
				if (IsLocalGenerator)
				{
					// Local generators always report 0 kW, as NominalPowerLocalGenerator shows.
					return NominalPowerLocalGenerator;
				}
				return NominalPowerCentralGenerator;
			}
		}

		private PowerInKiloWatt NominalPowerCentralGenerator
		{
			get
			{
				var power = CentralGenerator.Power;
				// Unlimited power is reported as 0 kW rather than as the stored value.
				PowerInKiloWatt nominalPower = power.PowerIsUnlimited ? 0 : power.Power;
				// An unknown power is accepted for a single generator but not for a preferent one
				// sharing the generation: with unlimited power and NumGenerators 2 this throws,
				// with NumGenerators 1 it returns 0.
				if (IsPreferentGenerator && power.PowerIsUnlimited && ParentGeneration.NumGenerators > 1)
				{
					throw new EpgCalculationException(string.Format("De preferente warmteopwekker '{1}' van {0} heeft een onbekend nominaal vermogen", ParentGeneration.ParentSystem, CentralGenerator), this);
				}
				return nominalPower;
			}
		}

		private static PowerInKiloWatt NominalPowerLocalGenerator
		{
			get
			{
				return (PowerInKiloWatt)0;
			}
		}

		public bool HasUserDefinedEfficiency
		{
			get
			{
				if (!IsLocalGenerator)
				{
					return CentralGenerator.Power.HasUserDefinedEfficiency;
				}
				return LocalGenerator.HasUserDefinedGenerationEfficiencyHeating;
			}
		}

		public Efficiency UserDefinedEfficiency
		{
			get
			{
				if (!IsLocalGenerator)
				{
					return CentralGenerator.Power.UserDefinedEfficiency;
				}
				return LocalGenerator.UserDefinedGenerationEfficiencyHeating;
			}
		}

		#region Overrides of system.Object

		public override string ToString()
		{
			if (!IsLocalGenerator)
			{
				return CentralGenerator.ToString();
			}
			return LocalGenerator.ToString();
		}

		#endregion
	}
}
