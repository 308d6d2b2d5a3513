/*
 * Wraps one cold generator for the cooling calculation, as either a local emission device or a
 * central generator, with each constructor leaving the other source null. IsLocalGenerator, which
 * tests only LocalGenerator, decides every branch. Properties that apply only to central
 * generators return false for local ones. Energy carrier and user-defined efficiency are read from
 * whichever source is set. An absorption chiller driven by combined heat and power takes its
 * energy carrier from the CHP generator supplied by the parent generation.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgColdGenerator
	{
		public EpgColdGenerator ( EpgCoolingGeneration coolingGeneration, EmissionDevice localGenerator )
		{
			ParentGeneration = coolingGeneration;
			LocalGenerator = localGenerator;
			// The central source stays null here, so any property that reaches CentralGenerator
			// must first check IsLocalGenerator.
			CentralGenerator = null;
		}

		public EpgColdGenerator ( EpgCoolingGeneration coolingGeneration, Generator centralGenerator )
		{
			ParentGeneration = coolingGeneration;
			LocalGenerator = null;
			CentralGenerator = centralGenerator;
		}

		public EpgCoolingGeneration ParentGeneration { get; private set; }

		public EmissionDevice LocalGenerator { get; private set; }

		public Generator CentralGenerator { get; private set; }

		public bool IsLocalGenerator
		{
			get { return LocalGenerator != null; }
		}

		public EnergyCarrier EnergyCarrier
		{
			get { return IsLocalGenerator ? LocalGenerator.GetEnergyCarrierLocalDevice() : EnergyCarrierOfCentralGenerator; }
		}

		public bool HasCoolingTowerOrCondenser
		{
			// The && short-circuits for local generators, so the null CentralGenerator is never
			// dereferenced.
			get { return IsLocalGenerator == false && CentralGenerator.ColdGeneratorData.HasCoolingTowerOrCondenser; }
		}

		public bool HasClosedCoolingWaterCircuit
		{
			get { return IsLocalGenerator == false && CentralGenerator.ColdGeneratorData.HasClosedCoolingWaterCircuit; }
		}

		public PowerInKiloWatt NominalPowerCentralGenerator
		{
			get
			{
				// This is meant for central generators only; for a local wrapper CentralGenerator
				// is null.
				var nominalPower = CentralGenerator.Power;
				// A nominal power is required downstream, so an unlimited power setting stops the
				// calculation with an error naming the parent system and the generator.
				if ( nominalPower.PowerIsUnlimited )
					throw new EpgCalculationException ( String.Format ( "{0} contains a central generator '{1}' with unknown nominal power", ParentGeneration.ParentSystem, CentralGenerator ), this );

				return nominalPower.Power;
			}
		}

		public Generator ChpAsHeatSourceForAbsorptionChiller
		{
			get { return ParentGeneration.ChpAsHeatSourceForAbsorptionChiller; }
		}

		protected EnergyCarrier EnergyCarrierOfCentralGenerator
		{
			get
			{
				// The CHP carrier is used only when the subtype is absorption chiller and its
				// driving source is combined heat and power; any other central generator reports
				// its own carrier.
				EnergyCarrier useEnergyCarrierFromChp = (
				                                        	CentralGenerator.ColdGeneratorData.Subtype == ColdGeneratorType.AbsorptionChiller &&
				                                        	CentralGenerator.ColdGeneratorData.AbsorptionChillerData.DrivingSource == DrivingSourceAbsorptionChiller.CombinedHeatPower
				                                        	) ? ChpAsHeatSourceForAbsorptionChiller.GetEnergyCarrier() : CentralGenerator.GetEnergyCarrier();

				return useEnergyCarrierFromChp;
			}
		}

		public bool IsPreferentGenerator
		{
			get { return IsLocalGenerator == false && CentralGenerator.IsPreferentGenerator; }
		}

		public bool HasUserDefinedEfficiency
		{
			// Central generators read efficiency from their power data, while local devices use
			// their cooling generation settings; UserDefinedEfficiency follows the same split.
			get { return IsLocalGenerator == false ? CentralGenerator.Power.HasUserDefinedEfficiency : LocalGenerator.HasUserDefinedGenerationEfficiencyCooling; }
		}

		public Efficiency UserDefinedEfficiency
		{
			get { return IsLocalGenerator == false ? CentralGenerator.Power.UserDefinedBuildingCoolingEfficiency : LocalGenerator.UserDefinedGenerationEfficiencyCooling; }
		}
	}
}
