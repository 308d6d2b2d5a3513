/*
 * Gathers the heat generators of one heating system from its generation systems (central) and its
 * emission devices (local), each stored once as an EpgHeatGenerator that points back here.
 * CheckGeneration enforces the allowed mix, and NumGenerators, which EpgHeatGenerator reads when
 * working out nominal power, is counted on first read and then cached, so all additions must come
 * before it is read. Solar generators are kept out of the generator list and are read from the
 * generation systems on demand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgHeatingGeneration
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgHeatingGeneration));

		/// <summary>
		/// Null until NumGenerators is first read; later additions do not update it.
		/// </summary>
		private int? _numGenerators;

		public EpgHeatingGeneration(EpgHeatingSystem heatingSystem)
		{
			ParentSystem = heatingSystem;
			GenerationSystems = new List<LibraryItem<GenerationData>>();
			Generators = new List<EpgHeatGenerator>();
		}

		public EpgHeatingSystem ParentSystem { get; private set; }

		public IList<LibraryItem<GenerationData>> GenerationSystems { get; private set; }

		public void AddGenerationSystem(LibraryItem<GenerationData> generationSystem)
		{
			// A generation system added twice is ignored, together with its generators.
			if (!GenerationSystems.Contains(generationSystem))
			{
				GenerationSystems.Add(generationSystem);
				// Only room-heating, non-solar generators become central generators; solar ones
				// are served by GetSolarGenerators instead.
				foreach (var generator in generationSystem.Data.Generators.Where(gen => gen.IsRoomHeatingDevice && !gen.IsSolarGenerator))
				{
					AddCentralGenerator(generator);
				}
			}
		}

		private void AddCentralGenerator(Generator centralGenerator)
		{
			// Repeats the room-heating and solar filter and skips a generator already held as
			// central, so one generator shared by two generation systems is added once.
			if (centralGenerator.IsRoomHeatingDevice && !centralGenerator.IsSolarGenerator && !Generators.Any(gen => !gen.IsLocalGenerator && gen.CentralGenerator == centralGenerator))
			{
				Generators.Add(new EpgHeatGenerator(this, centralGenerator));
			}
		}

		public IEnumerable<Generator> GetCentralGenerators()
		{
			return Generators.Where(gen => !gen.IsLocalGenerator).Select(gen => gen.CentralGenerator);
		}

		public IEnumerable<Generator> GetSolarGenerators()
		{
			// Read from the generation systems, not from Generators; Distinct drops a solar
			// generator that appears in more than one system.
			return GenerationSystems.SelectMany(sys => sys.Data.Generators.Where(gen => gen.IsRoomHeatingDevice && gen.IsSolarGenerator)).Distinct();
		}

		public IList<EpgHeatGenerator> Generators { get; private set; }

		public void AddLocalGenerator(EmissionDevice localGenerator)
		{
			// Only heating devices with local generation are added, and each device at most once.
			if (localGenerator.IsHeatingDevice && localGenerator.HasLocalGeneration && !Generators.Any(gen => gen.IsLocalGenerator && gen.LocalGenerator == localGenerator))
			{
				Generators.Add(new EpgHeatGenerator(this, localGenerator));
			}
		}

		public IEnumerable<EmissionDevice> GetLocalGenerators()
		{
			return Generators.Where(gen => gen.IsLocalGenerator).Select(gen => gen.LocalGenerator);
		}

		public void CheckGeneration()
		{
			bool haveGenerators = Generators.Any();
			if (!haveGenerators)
			{
				throw new EpgCalculationException(string.Format("{0} bevat geen opwekkers voor verwarming", this), this);
			}
			int numLocalGenerators = GetLocalGenerators().Count();
			bool haveCentralGenerators = Generators.Any(gen => !gen.IsLocalGenerator);
			// Allowed are any number of central generators alone or exactly one local generator
			// alone: one local plus one central throws, as do two locals.
			if (numLocalGenerators > 1 || (haveCentralGenerators && numLocalGenerators > 0))
			{
				throw new EpgCalculationException(string.Format("{0} bevat meer dan één lokale opwekker of een combinatie van lokale en centrale opwekkers voor verwarming", this), this);
			}
		}

		public bool AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate
		{
			get
			{
				// True when there are no generation systems or when any system uses the flat rate,
				// so one flat-rate system and one without give true.
				var result = GenerationSystems.FirstOrDefault() == null || GenerationSystems.Any(sys => sys.Data.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate);
				// The mixed case above is only logged; the result stays flat rate.
				if (result && GenerationSystems.Any(sys => !sys.Data.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate))
				{
					Logger.Warn(string.Format("{0} is niet eenduidig wat betreft forfaitair bepalen van de hulpenergie voor warmteopwekking; de berekening gaat uit van forfaitair", this));
				}
				return result;
			}
		}

		public int NumGenerators
		{
			get
			{
				if (!_numGenerators.HasValue)
				{
					int localGenerators = GetLocalGenerators().Count();
					int centralGenerators = GetCentralGenerators().Count();
					// Equals the number of entries in Generators at the moment of first read,
					// since every entry is either local or central.
					_numGenerators = localGenerators + centralGenerators;
				}
				return _numGenerators.Value;
			}
		}

		public EpgSolarSystem SolarSystem { get; set; }

		#region Overrides of system.Object

		public override string ToString()
		{
			// Each zone is appended in single quotes with no separator between zones.
			return ParentSystem.Zones.Aggregate(new StringBuilder("Warmteopwekkingssysteem voor zones "), (current, zone) => current.Append('\'').Append(zone).Append('\'')).ToString();
		}

		#endregion
	}
}
