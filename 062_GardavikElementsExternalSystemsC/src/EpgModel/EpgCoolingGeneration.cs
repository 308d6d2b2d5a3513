using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Aspects;
using log4net;
namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// Koudeopwekking-punt dat voorziet in de opwekking voor één of meer 
	/// koudeopwekkingssystemen, elk op basis van één bron of meerdere bronnen.
	/// </summary>
	public class EpgCoolingGeneration
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(EpgCoolingGeneration));

		/// <summary>
		/// Initializes a new instance of the <see cref="EpgCoolingGeneration"/> class.
		/// </summary>
		/// <param name="coolingSystem">Het <see cref="EpgCoolingSystem"/> waarvan dit object onderdeel uitmaakt.</param>
		public EpgCoolingGeneration(EpgCoolingSystem coolingSystem)
		{
			ParentSystem = coolingSystem;
			GenerationSystems = new List<LibraryItem<GenerationData>>();
			Generators = new List<EpgColdGenerator>();
		}

		/// <summary>
		/// Het <see cref="EpgCoolingSystem"/> waarvan dit object onderdeel uitmaakt.
		/// </summary>
		public EpgCoolingSystem ParentSystem { get; private set; }

		/// <summary>
		/// Alle cv-opwekkingssystemen van de <see cref="Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData"/>
		/// objecten van de zones die aan het koudeopwekkingssysteem zijn gekoppeld.
		/// </summary>
		public IList<LibraryItem<GenerationData>> GenerationSystems { get; private set; }

		/// <summary>
		/// Voegt een koudeopwekkingssysteem toe aan het koudeopwekkings-punt.
		/// </summary>
		/// <param name="generationSystem">Het toe te voegen koudeopwekkingssysteem.</param>
		public void AddGenerationSystem(LibraryItem<GenerationData> generationSystem)
		{
			// The Contains check keeps a generation system shared by several zones from being
			// added twice, so its central generators are collected only once.
			if (!GenerationSystems.Contains(generationSystem))
			{
				GenerationSystems.Add(generationSystem);
				// Only room-cooling, non-solar generators count as central cold generators here;
				// AddCentralGenerator repeats the same filter, so changing one without the other
				// leaves a dead condition.
				foreach (var centralGenerator in 
					from gen in generationSystem.Data.Generators 
					where gen.IsCoolingDevice && !gen.IsSolarGenerator 
					select gen)
				{
					AddCentralGenerator(centralGenerator);
				}
			}
		}

		/// <summary>
		/// Neemt de centrale <see cref="Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Generator"/> op in de lokale 
		/// collectie als <see cref="Gardavik.NuoGui.DomainModel.Library.DomainObject"/>  en ander object nog niet deel uitmaakt 
		/// van de collectie en het object meet de criteria voor opnemen in deze collectie.
		/// </summary>
		/// <remarks>Zonnekolektoren worden niet opgenomen in deze collectie.</remarks>

		private void AddCentralGenerator(Generator centralGenerator)
		{
			// A central generator already wrapped by an EpgColdGenerator is skipped, so two
			// generation systems listing the same Generator still give one entry in Generators.
			if (!(centralGenerator.IsCoolingDevice && 
				!centralGenerator.IsSolarGenerator && 
				!Generators.Any(gen => !gen.IsLocalGenerator && gen.CentralGenerator == centralGenerator)))
			{
				return;
			}
			Generators.Add(new EpgColdGenerator(this, centralGenerator));
		}

		/// <summary>
		/// Geeft de centrale opwekkers die behoren tot dit object terug.
		/// </summary>
		/// <returns>De collectie van centrale opwekkers.</returns>
		/// <remarks>Zonnekolektoren worden niet opgenomen in deze list.</remarks>
		public IEnumerable<Generator> GetCentralGenerators()
		{
			// Local entries have no CentralGenerator, so they are filtered out before it is read.
			return Generators.Where(gen => !gen.IsLocalGenerator).Select(gen => gen.CentralGenerator);
		}

		/// <summary>
		/// De collectie koeltoestel-opwekkers die tijdens berekenen worden afgewerkt.
		/// </summary>
		public IList<EpgColdGenerator> Generators { get; private set; }

		/// <summary>
		/// Voegt een lokaal koude-opwekkend <see cref="EmissionDevice"/> toe aan deze koudeopwekkingpunt.
		/// </summary>
		/// <param name="localGenerator">The local generator to add.</param>
		public void AddLocalGenerator(EmissionDevice localGenerator)
		{
			// Devices that are not cooling devices or have no local generation are ignored
			// silently, and a device already wrapped is not added again.
			if (localGenerator.IsCoolingDevice && 
				localGenerator.HasLocalGeneration && 
				!Generators.Any(gen => gen.IsLocalGenerator && gen.LocalGenerator == localGenerator))
			{
				Generators.Add(new EpgColdGenerator(this, localGenerator));
			}
		}


		/// <summary>
		/// Geeft de lokale opwekkers die behoren tot dit object terug.
		/// </summary>
		/// <returns>De collectie van lokale opwekkers.</returns>
		public IEnumerable<EmissionDevice> GetLocalGenerators()
		{
			return Generators.Where(gen => gen.IsLocalGenerator).Select(gen => gen.LocalGenerator);
		}

		/// <summary>
		/// Checks the generation.
		/// </summary>
		/// <exception cref="EpgCalculationException"></exception>
		public void CheckGeneration()
		{
			// An empty Generators list means no zone supplied a cold source, which the calculation
			// cannot proceed without.
			var anyGenerators = Generators.Any();
			if(!anyGenerators)
			{
				throw new EpgCalculationException(String.Format("{0} bevat geen opwekkers voor koeling", this), this);
			}

			// Er mag sowieso maar één preferente opwekker voor koeling per generatie punt zijn. De preferente opwekkers
			// staan bij de opwekkingssystemen, nu kan het voorkomen dat zones van een en hetzelfde koudeafgifte punt
			// verschillende preferente opwekkers hebben vanwege verschillende opwekkingssystemen.
			var distinctPreferentialGenerators = GenerationSystems
				.Select(sys => sys.Data.PreferentGeneratorForCooling)
				.Distinct()
				.Count(gen => gen != null);
			// Distinct keeps null among the values but Count excludes it, so systems without a
			// preferent generator never cause this error; two different non-null ones do.
			if (distinctPreferentialGenerators > 1)
			{
				throw new EpgCalculationException(
					String.Format(
						"{0} bevat meer dan één preferente opwekker voor koeling doordat " +
						"de zones verschillende opwekkingsconfiguraties hebben", this), this);
			}
			
			// Only one local OR central per cooling generation point
			var numLocal = GetLocalGenerators().Count();
			// Allowed mixes are zero or more central generators alone, or exactly one local
			// generator alone; two locals, or one local plus any central, fail.
			var anyCentral = Generators.Any(gen => !gen.IsLocalGenerator);
			if (numLocal > 1 || (anyCentral && numLocal > 0))
			{
				throw new EpgCalculationException(String.Format(
					"{0} bevat meer dan één lokale opwekker " + 
					"of een combinatie van lokale en centrale opwekkers voor koeling", this), this);
			}
		}

		private bool? _distributionHasFrequencyControl;

		/// <summary>
		/// Geeft terug of het afgiftesysteem toerenregeling heeft.
		/// </summary>
		public bool DistributionHasFrequencyControl
		{
			get
			{
				// The result is cached on first read, so Generators must be complete before this
				// property is used; later additions are not reflected.
				if (!_distributionHasFrequencyControl.HasValue)
				{
					// Only central generators for which the setting is marked relevant take part;
					// local generators carry no such setting.
					var bools = Generators
						.Where(gen => 
							!gen.IsLocalGenerator && 
							gen.CentralGenerator.ColdGeneratorData.GetRelevancy("DistributionHasFrequencyControl"))
						.Select(gen => gen.CentralGenerator.ColdGeneratorData.DistributionHasFrequencyControl)
						.Distinct();
					var count = bools.Count();
					if (count == 0)
					{
						// There are only local coldgenerators. They don't have such setting.
						_distributionHasFrequencyControl = false;
					}
					else if (count > 1)
					{
						// We don't want an exception here, only a warning in the log file.
						logger.Warn(string.Format("{0} is niet eenduidig m.b.t. toerenregeling van ventilatoren of pompen;" +
																	" de berekening gaat uit van geen toerenregeling", this));
						// Conflicting settings fall back to no speed control with a warning
						// instead of stopping the calculation.
						_distributionHasFrequencyControl = false;
					}
					else
					{
						_distributionHasFrequencyControl = bools.First();
					}
				}
				return _distributionHasFrequencyControl.Value;
			}
		}

		private Generator _chpAsHeatSourceForAbsorptionChiller;

		/// <summary>
		/// Geeft de door WKK aangedreven absorptiekoelmachine in de opwekkingssystemen terug.
		/// </summary>
		public Generator ChpAsHeatSourceForAbsorptionChiller
		{
			get
			{
				// A null field means not yet resolved; a failed lookup throws, so null is never
				// cached as a result.
				if (_chpAsHeatSourceForAbsorptionChiller == null)
				{
					var system = GetGenerationSystemWithChpAsHeatSourceForAbsorptionChiller();
					// Only the first CHP generator of the chosen system is used.
					_chpAsHeatSourceForAbsorptionChiller = system.Data.Generators.FirstOrDefault(gen => gen.IsChpGenerator);
					if (_chpAsHeatSourceForAbsorptionChiller == null)
					{
						throw new EpgCalculationException(
							String.Format("{0} heeft een door warmtekracht aangedreven absorptiekoelmachine " +
														"maar de warmtekrachtinstallatie ontbreekt", this), this);
					}
				}
				return _chpAsHeatSourceForAbsorptionChiller;
			}
		}

		private LibraryItem<GenerationData> GetGenerationSystemWithChpAsHeatSourceForAbsorptionChiller()
		{
			// Check if there's a system with ab absorption chiller powered by CHP.
			if (!Generators.Any(gen => !gen.IsLocalGenerator &&
				gen.CentralGenerator.ColdGeneratorData.Subtype == ColdGeneratorType.AbsorptionChiller &&
				gen.CentralGenerator.ColdGeneratorData.AbsorptionChillerData.DrivingSource == DrivingSourceAbsorptionChiller.CombinedHeatPower))
			{
				// Reading the CHP without any central CHP-driven absorption chiller is an error,
				// not a null result.
				throw new EpgCalculationException(
					String.Format("{0} bevat geen door warmtekracht aangedreven absorptiekoelmachine", this), this);
			}

			// CHP is only allowed once
			var gensyscount = GenerationSystems.Where(gensys => gensys.Data.Generators.Any(gen => gen.IsChpGenerator)).Count();
			// With two or more generation systems containing CHP the source would be ambiguous, so
			// that is rejected; one system with several CHP generators is not caught here.
			if (gensyscount > 1)
			{
				throw new EpgCalculationException(string.Format("{0} bevat meer dan één warmtekrachtinstallatie", this), this);
			}
			// First is safe only when exactly one system has CHP; if none has, this throws
			// InvalidOperationException rather than EpgCalculationException.
			return GenerationSystems.Where(gensys => gensys.Data.Generators.Any(gen => gen.IsChpGenerator)).First();
		}

		private int? _numGenerators;

		/// <summary>
		/// Gets the number of generators.
		/// </summary>
		/// <value>The generators count.</value>
		public int NumGenerators
		{
			get
			{
				// Cached on first read like the other derived values, so it must not be read
				// before all generators are added.
				if (!_numGenerators.HasValue)
				{
					var native = GetLocalGenerators().Count();
					var central = GetCentralGenerators().Count();
					// Every entry is either local or central, so this equals Generators.Count at
					// the moment of caching; for example 0 local + 3 central gives 3.
					_numGenerators = native + central;
				}
				return _numGenerators.Value;
			}
		}

		/// <summary>
		/// Geeft de default-tekst die de inhoud van dit object beschrijft terug.
		/// </summary>
		/// <returns>De default-tekst die de inhoud van dit object beschrijft.</returns>
		public override string ToString()
		{
			var str = "Koudeopwekkingssysteem voor zones";
			// Each zone is appended as a quoted name, giving text such as: Koudeopwekkingssysteem
			// voor zones 'A' 'B'.
			foreach (var zone in ParentSystem.Zones)
			{
				str = String.Format("{0} '{1}'", str, zone);
			}
			return str;
		}
	}
}
