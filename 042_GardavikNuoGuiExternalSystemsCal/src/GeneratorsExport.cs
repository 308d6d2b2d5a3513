/*
 * Writes the heating or cooling generators of one generation into a building-simulation input file
 * as commented data lines. Export takes the generators from the topology, writes their count, then
 * one block per generator. ExportGenerator fills each block from helpers: mapping methods turn
 * model enums into the file's integer codes, and GetGeneratorPowerData collects power,
 * temperatures and efficiency in a fixed order. The calls are strictly ordered, so the values
 * appear in a fixed sequence in the output. Unmapped enum values throw instead of writing a
 * guessed code.
 */
using System;
using System.Globalization;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Holds the numbering, topology and generation needed to write one generation; the same
	/// instance serves both the heating and the cooling pass.
	/// </summary>
	internal class GeneratorsExport
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof (GeneratorsExport));

		/// <summary>
		/// Gives each generator the id written on its "Id" line, so the same generator is always
		/// written with the same number.
		/// </summary>
		private readonly UniqueNumbers _uniqueNumbers;
		/// <summary>
		/// Only used when a generator has unlimited power, to supply the aggregated power of the
		/// generation instead.
		/// </summary>
		private readonly HvacSystemTopology _systemTopology;
		private readonly Generation _generation;

		public GeneratorsExport(UniqueNumbers uniqueNumbers, HvacSystemTopology systemTopology, Generation generation)
		{
			_uniqueNumbers = uniqueNumbers;
			_systemTopology = systemTopology;
			_generation = generation;
		}

		/// <summary>
		/// Pass true for heat generators and false for cold generators; each call writes one
		/// complete section, so two calls are needed when both are exported.
		/// </summary>
		public void Export(FormattedWriter fw, bool forHeating)
		{
			// The array is built once so the count line and the loop see the same set of
			// generators; an empty set writes a count of 0 and no blocks.
			var generators = forHeating ? HvacSystemTopology.GetHeatingGenerators(_generation).ToArray() : HvacSystemTopology.GetCoolingGenerators(_generation).ToArray();

			var numberOfGenerators = generators.Length;
			fw.WriteCommentAndDataLine(forHeating ? "- Aantal warmwateropwekkers voor de configuratie" : "- Aantal koudwateropwekkers voor de configuratie", numberOfGenerators);

			var generatorIndex = 0;
			foreach (var generator in generators)
			{
				// The index is zero-based here and is shown one-based in the block header, so the
				// first generator is headed "Opwekker 1".
				ExportGenerator(fw, generatorIndex, generator, forHeating);
				generatorIndex++;
			}
		}

		/// <summary>
		/// The lines of one generator block follow a fixed sequence, and several lines appear only
		/// for certain types or efficiency kinds. Adding, removing or reordering a call moves every
		/// later value in the block.
		/// </summary>
		private void ExportGenerator(FormattedWriter fw, int generatorIndex, Generator generator, bool forHeating)
		{
			fw.WriteLine("==>Opwekker {0} - {1}:", generatorIndex + 1, FormattedWriter.CleanText(generator.ToString()));

			// Looked up before any other data line so the block's id matches the numbering kept by
			// the shared number registry.
			var uniqueId = _uniqueNumbers.GetUniqueGeneratorNumber(generator);
			fw.WriteCommentAndDataLine(forHeating ? "- Id warmwateropwekker" : "- Id koudwateropwekker", uniqueId);

			fw.WriteCommentAndDataLine(forHeating ? "- Omschrijving van warmwateropwekker" : "- Omschrijving van koudwateropwekker", FormattedWriter.CleanText(generator.ToString()));

			if (forHeating)
			{
				fw.WriteCommentAndDataLine("- Type opwekker (1=ketel, 2=warmtepomp, 3=WKK, 4=elektrisch, 5=extern)", GetGeneratorTypeHeating(generator));
			}
			else
			{
				fw.WriteCommentAndDataLine("- Type opwekker (1=compressie/wp, 2=absorptie, 3=koude-opslag, 4=dauwpunt, 5=extern)", GetGeneratorTypeCooling(generator));

				// Only absorption chillers get the extra driving-source line, written right after
				// the generator type.
				if (generator.ColdGeneratorData.Subtype == ColdGeneratorType.AbsorptionChiller)
				{
					var drivingSourceAbsorptionChiller = generator.ColdGeneratorData.AbsorptionChillerData.DrivingSource;
					fw.WriteCommentAndDataLine("Type absorptiekoeling (1=gasmotor, 2=op externe levering, 3= op WKK)", GetAbsorptionChillerDrivingSource(drivingSourceAbsorptionChiller));
				}
			}

			// The efficiency kind decides three later branches: which efficiency value is written,
			// whether part-load device data is written, and how the power line looks.
			var efficiencyType = GetEfficiencyType(generator);
			fw.WriteCommentAndDataLine("- Opgave rendement (1=forfaitair, 2=eigen/jaarlijks gemiddeld, 3=deellast)", efficiencyType);

			// Built once and indexed by position: 0 power in W, 1 supply temperature, 2 source
			// temperature, 3 reference source temperature, 4 nominal efficiency.
			var powerData = GetGeneratorPowerData(generator, forHeating);

			// For kind 2 a CHP generator writes its thermal conversion number, every other
			// generator its user-defined efficiency; kind 1 writes no efficiency line.
			if (efficiencyType == 2)
			{
				fw.WriteCommentAndDataLine("- Rendement", generator.IsChpGenerator ? generator.ChpData.ThermalConversionNumber.Value : generator.Power.UserDefinedEfficiency.Value);
			}
			else if (efficiencyType == 3)
			{
				// With part-load efficiency, only room-heating heat pumps and chillers get an
				// efficiency line, taken from the nominal efficiency slot; boilers and others
				// write none.
				if (generator.IsRoomHeatingHeatPump || generator.IsChiller)
				{
					fw.WriteCommentAndDataLine("- Rendement", powerData[4]);
				}
			}

			if (efficiencyType == 3)
			{
				ExportPartLoadGeneratorData(fw, generator);
			}

			fw.WriteCommentAndDataLine("- Preferente opwekker (0=nee, 1=ja)", generator.IsPreferentGenerator ? 1 : 0);

			// Part-load generators may write temperatures next to the power; all others write
			// power alone.
			if (efficiencyType == 3)
			{
				ExportPartLoadEfficiencyPowerData(fw, generator, powerData);
			}
			else
			{
				fw.WriteCommentAndDataLine("- Nominaal vermogen (W)", powerData[0]);
			}

			// Written for every generator, heating or cooling, after the power lines.
			ExportMinimumPartLoad(fw, generator);

			if (forHeating)
			{
				// A fixed 50.0 is written for every heat generator and no dew-point line is
				// written for cold generators.
				fw.WriteCommentAndDataLine("- Dauwpunttemperatuur (grC)", 50.0);
			}

			// Fixed values rather than generator data: 40.0 as a minimum for heating and 25.0 as a
			// maximum for cooling.
			var returnTemperature = forHeating ? 40.0 : 25.0;
			fw.WriteCommentAndDataLine(forHeating ? "- Minimum waterretourtemperatuur (grC)" : "- Maximum waterretourtemperatuur", returnTemperature);

			// Cooling uses its own lookup because an absorption chiller driven by combined heat
			// and power is written as gas.
			var energyCarrier = forHeating ? GetEnergyCarrierOfCentralGeneratorHeating(generator) : GetEnergyCarrierOfCentralGeneratorCooling(generator);
			fw.WriteCommentAndDataLine("- Energiedrager (1=elektriciteit, 2=gas, 3=stookolie, 4=hout, 5=biomassa, 6=warmte, 7=koude)", GetGeneratorEnergyCarrier(energyCarrier));
		}

		/// <summary>
		/// The flag and fraction start at "modulating" with the model's minimum fraction. Only
		/// boilers and heat pumps that are room-heating-only or combi devices replace them with
		/// their own settings; every other generator writes 1 and that minimum. The fraction line
		/// is written only when the flag is 1.
		/// </summary>
		private static void ExportMinimumPartLoad(FormattedWriter fw, Generator generator)
		{
			var minimumPartLoad = true;
			var lowerLimitPowerModulationFraction = (double) HeatGeneratorData.MinLowerLimitPowerModulationFraction;
			if (generator.IsBoiler || generator.IsHeatPump)
			{
				if (generator.IsOnlyRoomHeatingDevice)
				{
					// The room-heating and combi data each answer for the building-simulation
					// module, so another calculation module may see a different setting.
					minimumPartLoad = generator.HeatGeneratorData.GetHasModulatingPowerControl(CalculationModuleType.BuildingSimulation);
					lowerLimitPowerModulationFraction = (double) generator.HeatGeneratorData.LowerLimitPowerModulationFraction;
				}
				else if (generator.IsCombiDevice)
				{
					minimumPartLoad = generator.CombiHeatGeneratorData.GetHasModulatingPowerControl(CalculationModuleType.BuildingSimulation);
					lowerLimitPowerModulationFraction = (double) generator.CombiHeatGeneratorData.LowerLimitPowerModulationFraction;
				}
			}
			fw.WriteCommentAndDataLine("- Modulerende vermogensregeling (0=nee, 1=ja)", minimumPartLoad ? 1 : 0);
			if (minimumPartLoad)
			{
				fw.WriteCommentAndDataLine("- Minimum deellast (-)", lowerLimitPowerModulationFraction);
			}
		}
		/// <summary>
		/// Returns 3 when part-load efficiency is set, else 2 for user-defined values, else 1; the
		/// first match wins, so part-load beats a user-defined efficiency.
		/// </summary>
		private static int GetEfficiencyType(Generator generator)
		{
			int effType;
			// In the second test && binds tighter than ||: a CHP generator with user-defined
			// conversion numbers, or any generator with a user-defined efficiency, gives 2.
			if (generator.Power.GetHasPartLoadEfficiency(CalculationModuleType.BuildingSimulation))
			{
				effType = 3;
			}
			else if (generator.IsChpGenerator && generator.ChpData.HasUserDefinedConversionNumbers
					 || generator.Power.GetHasUserDefinedEfficiency(CalculationModuleType.BuildingSimulation))
			{
				effType = 2;
			}
			else
			{
				effType = 1;
			}
			return effType;
		}
		/// <summary>
		/// Writes type-specific device lines for part-load generators, checked in order boiler,
		/// heat pump, compression chiller, absorption chiller; any other generator writes nothing
		/// here.
		/// </summary>
		private static void ExportPartLoadGeneratorData(FormattedWriter fw, Generator generator)
		{
			if (generator.IsRoomHeatingBoiler)
			{
				// A biomass boiler writes 0 rather than a mapped boiler type; the location line
				// follows for both.
				var boilerType = generator.BoilerData.IsBiomassDevice ? 0 : GetBoilerType(generator.BoilerData.BoilerType);
				fw.WriteCommentAndDataLine("- Type ketel (1=conventioneel, 2=VR, 3=HR 100, 4=HR 104, 5=HR 107)", boilerType);
				fw.WriteCommentAndDataLine("- Locatie ketel (1=buiten, 2=in technische ruimte, 3=verwarmde ruimte/zone)", GetLocation(generator.Location));
			}
			else if (generator.IsRoomHeatingHeatPump)
			{
				var heatPumpData = generator.HeatPumpData;
				fw.WriteCommentAndDataLine("- Type warmtepomp (1=compressie elektrisch of gasmotor, 2=absorptie)", GetHeatPumpType(heatPumpData.HeatPumpType));
				fw.WriteCommentAndDataLine("- Bron warmtepomp (1=buitenlucht, 2=retourlucht, 3=brine/bodem)", GetHeatPumpSource(heatPumpData.Source));
			}
			else if (generator.IsCompressionChiller)
			{
				var compressionChillerData = generator.ColdGeneratorData.CompressionChillerData;
				fw.WriteCommentAndDataLine("- Bron koelmachine (1=buitenlucht, 2=retourlucht, 3=brine/bodem)", GetHeatPumpSource(compressionChillerData.Source));
				fw.WriteCommentAndDataLine("- Kenmerken koelmachine (1=zuiger, 2=zuiger stappen, 3=scroll, 4=...", GetCompressorType(compressionChillerData.CompressorType));
				fw.WriteCommentAndDataLine("- Specificaties koelmachine (1=zonder, 2=droge koeler, 3=...", GetColdSource(compressionChillerData.ColdSource));
				// The closed-circuit line appears only when the chiller has a cooling tower or
				// condenser, so its presence depends on that flag.
				if (compressionChillerData.HasCoolingTowerOrCondenser)
				{
					fw.WriteCommentAndDataLine("- Natte koeltoren met gesloten circuit (0=nee, 1=ja)", compressionChillerData.HasClosedCoolingWaterCircuit ? 1 : 0);
				}
			}
			else if (generator.IsAbsorptionChiller)
			{
				var absorptionChillerData = generator.ColdGeneratorData.AbsorptionChillerData;
				fw.WriteCommentAndDataLine("- Bron koelmachine (1=buitenlucht, 2=retourlucht, 3=brine/bodem)", GetHeatPumpSource(absorptionChillerData.Source));
				fw.WriteCommentAndDataLine("- Specificaties koelmachine (1=zonder, 2=droge koeler, 3=...", GetColdSource(absorptionChillerData.ColdSource));
				if (absorptionChillerData.HasCoolingTowerOrCondenser)
				{
					fw.WriteCommentAndDataLine("- Natte koeltoren met gesloten circuit (0=nee, 1=ja)", absorptionChillerData.HasClosedCoolingWaterCircuit ? 1 : 0);
				}
			}
		}

		/// <summary>
		/// Temperatures are written after the power in the order source then supply, which is slots
		/// 2 then 1 of the power data.
		/// </summary>
		private static void ExportPartLoadEfficiencyPowerData(FormattedWriter fw, Generator generator, double[] powerData)
		{
			if (generator.IsRoomHeatingHeatPump)
			{
				fw.WriteCommentAndDataLine("- Nominaal vermogen (W), nominale bron- en aanvoertemperatuur (grC)", powerData[0], powerData[2], powerData[1]);

				// Only water-water and brine-water heat pump have a reference source temp.
				if (!generator.HeatPumpData.IsAirWaterHeatPump)
				{
					fw.WriteCommentAndDataLine("- Referentie brontemperatuur (grC)", powerData[3]);
				}
			}
			else if (generator.IsChiller)
			{
				fw.WriteCommentAndDataLine("- Nominaal vermogen (W), nominale bron- en aanvoertemperatuur (grC)", powerData[0], powerData[2], powerData[1]);

				// Only water-water and brine-water coolers have a reference source temp.
				if ((generator.IsCompressionChiller && !generator.ColdGeneratorData.CompressionChillerData.IsAirWaterHeatPump) ||
					(generator.IsAbsorptionChiller && !generator.ColdGeneratorData.AbsorptionChillerData.IsAirWaterHeatPump))
				{
					fw.WriteCommentAndDataLine("- Referentie brontemperatuur (grC)", powerData[3]);
				}
			}
			else
			{
				fw.WriteCommentAndDataLine("- Nominaal vermogen (W)", powerData[0]);
			}
		}

		/// <summary>
		/// Both biomass boiler kinds share code 1 with the conventional boiler.
		/// </summary>
		private static int GetBoilerType(BoilerType boilerType)
		{
			switch (boilerType)
			{
				case BoilerType.ConventionalEfficiency:
				case BoilerType.BiomassHandBurned:
				case BoilerType.BiomassAutomaticallyBurned: return 1;
				case BoilerType.ImprovedEfficiency: return 2;
				case BoilerType.HighEfficiency100: return 3;
				case BoilerType.HighEfficiency104: return 4;
				case BoilerType.HighEfficiency107: return 5;
				default:
					throw new ArgumentOutOfRangeException("boilerType", boilerType, null);
			}
		}

		/// <summary>
		/// Three outside locations share code 3, a zone gives 2 and inside the building gives 1.
		/// </summary>
		private static int GetLocation(GeneratorLocation generatorLocation)
		{
			switch (generatorLocation)
			{
				case GeneratorLocation.AgainstBuilding:
				case GeneratorLocation.InsideParcel:
				case GeneratorLocation.OutsideParcel: return 3;
				case GeneratorLocation.InsideZone: return 2;
				case GeneratorLocation.InsideBuilding: return 1;
				default:
					throw new ArgumentOutOfRangeException("generatorLocation", generatorLocation, null);
			}
		}

		/// <summary>
		/// Electric and gas-engine heat pumps both count as compression and share code 1.
		/// </summary>
		private static int GetHeatPumpType(HeatPumpType heatPumpType)
		{
			switch (heatPumpType)
			{
				case HeatPumpType.ElectricalHeatPump:
				case HeatPumpType.GasHeatPump: return 1;
				case HeatPumpType.GasAbsorptionHeatPump: return 2;
				default:
					throw new ArgumentOutOfRangeException("heatPumpType", heatPumpType, null);
			}
		}

		/// <summary>
		/// Ground, groundwater and surface water all share code 3; the same mapping serves heat
		/// pumps and both chiller kinds.
		/// </summary>
		private static int GetHeatPumpSource(HeatPumpSource heatPumpSource)
		{
			switch (heatPumpSource)
			{
				case HeatPumpSource.Ground:
				case HeatPumpSource.GroundWater:
				case HeatPumpSource.SurfaceWater: return 3;
				case HeatPumpSource.OutsideAir: return 1;
				case HeatPumpSource.ReturnAir: return 2;
				default:
					throw new ArgumentOutOfRangeException("heatPumpSource", heatPumpSource, null);
			}
		}

		/// <summary>
		/// All three scroll control kinds share code 3; screw writes 4 and centrifugal writes 7.
		/// </summary>
		private static int GetCompressorType(CompressorType compressorType)
		{
			switch (compressorType)
			{
				case CompressorType.PistonCompressorOnOffControl: return 1;
				case CompressorType.PistonCompressorStepControl: return 2;
				case CompressorType.ScrollCompressorOnOffControl:
				case CompressorType.ScrollCompressorStepControl:
				case CompressorType.ScrollCompressorSpeedControl: return 3;
				case CompressorType.ScrewCompressorSpeedControl: return 4;
				case CompressorType.CentrifugalCompressorSpeedControl: return 7;
				default:
					throw new ArgumentOutOfRangeException("compressorType", compressorType, null);
			}
		}

		/// <summary>
		/// Evaporation condensers and cooling towers share code 3.
		/// </summary>
		private static int GetColdSource(ChillerColdSource coldSource)
		{
			switch (coldSource)
			{
				case ChillerColdSource.NotSpecified: return 1;
				case ChillerColdSource.DryCooler: return 2;
				case ChillerColdSource.EvaporationCondensor:
				case ChillerColdSource.CoolingTower: return 3;
				case ChillerColdSource.LowTemperatureColdSource: return 4;
				default:
					throw new ArgumentOutOfRangeException("coldSource", coldSource, null);
			}
		}

		/// <summary>
		/// Example: a limited heat generator of 12 gives 12000 in slot 0; as a cold generator it
		/// gives -12000.
		/// </summary>
		private double[] GetGeneratorPowerData(Generator generator, bool forHeating)
		{
			var powerData = new double[5];
			var genPower = generator.Power;
			// Unlimited power ignores the generator's own value and uses the aggregated power of
			// the whole generation.
			powerData[0] = genPower.PowerIsUnlimited
				? GetPower(forHeating).Value
				: (double) genPower.Power * (forHeating ? 1000.0 : -1000.0);
			// The temperatures and efficiency are copied as they are, with no unit or sign change.
			powerData[1] = (double) genPower.NominalSupplyTemperature;
			powerData[2] = (double) genPower.NominalSourceTemperature;
			powerData[3] = (double) genPower.ReferenceSourceTemperature;
			powerData[4] = (double) genPower.NominalEfficiency;
			return powerData;
		}
		/// <summary>
		/// Example: an aggregated cooling power of 8000 is returned as -8000; heating power is
		/// returned unchanged.
		/// </summary>
		private PowerInWatt GetPower(bool forHeating)
		{
			var aggregatedPower = _systemTopology.GetAggregatedPower(_generation, forHeating);
			if (!forHeating)
			{
				// cold is negative
				aggregatedPower = (PowerInWatt) ((double) aggregatedPower* -1);
			}
			return aggregatedPower;
		}

		/// <summary>
		/// Heat generators map by their room-heating subtype and combi generators by their combi
		/// subtype; any other generator type throws.
		/// </summary>
		private static int GetGeneratorTypeHeating(Generator centralGenerator)
		{
			var typeHeatingGenerator = centralGenerator.Type;
			switch (typeHeatingGenerator)
			{
				case GeneratorType.HeatGenerator:
				{
					return GetGeneratorTypeOnlyRoomHeating(centralGenerator);
				}
				case GeneratorType.CombiHeatGenerator:
				{
					return GetGeneratorTypeCombi(centralGenerator);
				}
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, typeHeatingGenerator));
			}
		}

		/// <summary>
		/// External heat, CHP and solar systems all share code 3; electric generators write 5.
		/// </summary>
		private static int GetGeneratorTypeOnlyRoomHeating(Generator centralGenerator)
		{
			var heatGeneratorType = centralGenerator.HeatGeneratorData.Subtype;
			switch (heatGeneratorType)
			{
				case HeatGeneratorType.Boiler:
					return 1;
				case HeatGeneratorType.HeatPump:
					return 2;
				case HeatGeneratorType.ElectricGenerator:
					return 5;
				case HeatGeneratorType.ExternalHeatSource:
				case HeatGeneratorType.CombinedHeatPower:
				case HeatGeneratorType.SolarEnergySystem:
					return 3;
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, heatGeneratorType));
			}
		}

		/// <summary>
		/// Throws for any system use other than individual or collective.
		/// </summary>
		private static int GetGeneratorTypeCombi(Generator centralGenerator)
		{
			// Combi generators are mapped through the individual or collective subtype, chosen by
			// how the system is used.
			var combiType = centralGenerator.GenerationData.SystemUse;
			switch (combiType)
			{
				case SystemIntegrationType.Individual: //0
					return GetGeneratorTypeCombiIndividual(centralGenerator);
				case SystemIntegrationType.Collective: //1
					return GetGeneratorTypeCombiCollective(centralGenerator);
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, combiType));
			}
		}

		/// <summary>
		/// Gas boiler writes 1, heat pump 2, and external heat, CHP and solar all write 3.
		/// </summary>
		private static int GetGeneratorTypeCombiCollective(Generator centralGenerator)
		{
			var combiGeneratorTypeCollective = centralGenerator.CombiHeatGeneratorData.SubtypeCollective;
			switch (combiGeneratorTypeCollective)
			{
				case CombiHeatGeneratorTypeCollective.GasBoiler: //0
					return 1;
				case CombiHeatGeneratorTypeCollective.HeatPump:
					return 2;
				case CombiHeatGeneratorTypeCollective.ExternalHeatSource:
				case CombiHeatGeneratorTypeCollective.CombinedHeatPower:
				case CombiHeatGeneratorTypeCollective.SolarSystem:
					return 3;
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, combiGeneratorTypeCollective));
			}
		}

		/// <summary>
		/// Uses the same codes as the collective mapping, applied to the individual combi subtypes.
		/// </summary>
		private static int GetGeneratorTypeCombiIndividual(Generator centralGenerator)
		{
			var combiGeneratorTypeIndividual = centralGenerator.CombiHeatGeneratorData.SubtypeIndividual;
			switch (combiGeneratorTypeIndividual)
			{
				case CombiHeatGeneratorTypeIndividual.GasCombiBoiler: //0
					return 1;
				case CombiHeatGeneratorTypeIndividual.CombiHeatPump:
					return 2;
				case CombiHeatGeneratorTypeIndividual.ExternalHeatSource:
				case CombiHeatGeneratorTypeIndividual.CombinedHeatPower:
				case CombiHeatGeneratorTypeIndividual.SolarCombiSystem:
					return 3;
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, combiGeneratorTypeIndividual));
			}
		}

		/// <summary>
		/// Rejects any generator that is not a cold generator before reading its cold-generator
		/// data.
		/// </summary>
		private static int GetGeneratorTypeCooling(Generator centralGenerator)
		{
			var typeColdGenerator = centralGenerator.Type;
			if (typeColdGenerator != GeneratorType.ColdGenerator)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, typeColdGenerator));
			}

			return GetGeneratorTypeCold(centralGenerator);
		}

		/// <summary>
		/// Each cold subtype has its own code from 1 to 5, in the order listed on the type line.
		/// </summary>
		private static int GetGeneratorTypeCold(Generator centralGenerator)
		{
			var coldGeneratorType = centralGenerator.ColdGeneratorData.Subtype;
			switch (coldGeneratorType)
			{
				case ColdGeneratorType.CompressionChiller: return 1;
				case ColdGeneratorType.AbsorptionChiller: return 2;
				case ColdGeneratorType.ColdStorage: return 3;
				case ColdGeneratorType.DewPointCooling: return 4;
				case ColdGeneratorType.ExternalColdSource: return 5;
				default: throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, coldGeneratorType));
			}
		}

		/// <summary>
		/// Gas writes 1, external heat 2 and combined heat and power 3; any other value throws.
		/// </summary>
		private static int GetAbsorptionChillerDrivingSource(DrivingSourceAbsorptionChiller drivingSourceAbsorptionChiller)
		{
			switch (drivingSourceAbsorptionChiller)
			{
				case DrivingSourceAbsorptionChiller.Gas: return 1;
				case DrivingSourceAbsorptionChiller.ExternalHeat: return 2;
				case DrivingSourceAbsorptionChiller.CombinedHeatPower: return 3;
				default:
					throw new ArgumentOutOfRangeException("drivingSourceAbsorptionChiller");
			}
		}

		private static EnergyCarrier GetEnergyCarrierOfCentralGeneratorHeating(Generator generator)
		{
			return generator.GetEnergyCarrier();
		}

		/// <summary>
		/// Example: an absorption chiller driven by CHP returns gas, which later writes code 2; any
		/// other chiller returns the generator's own carrier.
		/// </summary>
		private EnergyCarrier GetEnergyCarrierOfCentralGeneratorCooling(Generator generator)
		{
			if (generator.ColdGeneratorData.Subtype == ColdGeneratorType.AbsorptionChiller)
			{
				var drivingSourceAbsorptionChiller = generator.ColdGeneratorData.AbsorptionChillerData.DrivingSource;
				if (drivingSourceAbsorptionChiller == DrivingSourceAbsorptionChiller.CombinedHeatPower)
				{
					return EnergyCarrier.Gas;
				}
			}
			return generator.GetEnergyCarrier();
		}

		/// <summary>
		/// All kinds of biomass share code 5, so code 4 is never produced here. Wind is written as
		/// electricity and solar as heat.
		/// </summary>
		internal static int GetGeneratorEnergyCarrier(EnergyCarrier energyCarrier)
		{
			// Called for both heating and cooling, so any carrier a generator can report must have
			// a case here or the export throws.
			switch (energyCarrier)
			{
				case EnergyCarrier.Electricity:
				case EnergyCarrier.Wind: return 1;
				case EnergyCarrier.Gas: return 2;
				case EnergyCarrier.Oil: return 3;
				case EnergyCarrier.BiomassActivityDecree:
				case EnergyCarrier.BiomassAnnexO:
				case EnergyCarrier.BiomassOther: return 5;
				case EnergyCarrier.Heat:
				case EnergyCarrier.Solar: return 6;
				case EnergyCarrier.Cold: return 7;
				default: throw new ArgumentOutOfRangeException("energyCarrier");
			}
		}
	}
}
