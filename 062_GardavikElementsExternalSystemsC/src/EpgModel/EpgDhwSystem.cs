/*
 * Groups zones that share hot-water generation into one system that owns a supply, a generation
 * and a distribution part, each created with a back-reference to it. Zones enter through
 * AddZoneToDhwSystem or MergeDhwSystems; AddZone skips zones already present and hands new ones to
 * the supply, which in turn registers their distribution. Individual-system and system-type
 * answers come from the generation part.
 */
using System.Collections.Generic;
using GardavikNuoGuiDomainModel = Gardavik.NuoGui.DomainModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	/// <summary>
	/// System which determines the warm water demand for a certain EpgZone
	/// </summary>
	public class EpgDhwSystem
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(EpgDhwSystem));

		public EpgDhwSystem(EpgCalculationSupport calculationSupport)
		{
			CalculationSupport = calculationSupport;
			Zones = new List<EpgZone>();
			// Supply is created before Distribution; it only uses Distribution from
			// AddSupplySystems, which runs after the constructor has finished.
			Supply = new EpgDhwSupply(this);
			Generation = new EpgDhwGeneration(this);
			Distribution = new EpgDhwDistribution(this);
		}

		public EpgCalculationSupport CalculationSupport { get; private set; }

		public IList<EpgZone> Zones { get; set; }

		public EpgDhwGeneration Generation { get; private set; }

		public void AddZoneToDhwSystem(EpgZone zone, GardavikNuoGuiDomainModel.Aspects.LibraryItem<GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.GenerationData> generationSystem)
		{
			AddZone(zone);
			Generation.AddGenerationSystem(generationSystem);
		}

		public void MergeDhwSystems(IEnumerable<EpgDhwSystem> dhwSystems)
		{
			// Copies the zones and generation systems of the given systems into this one; zones
			// already present are skipped by AddZone.
			foreach (var dhwSystem in dhwSystems)
			{
				foreach (var epgZone in dhwSystem.Zones)
				{
					AddZone(epgZone);
				}
				foreach (var generationSystem in dhwSystem.Generation.GenerationSystems)
				{
					Generation.AddGenerationSystem(generationSystem);
				}
			}
		}

		private void AddZone(EpgZone zone)
		{
			if (!Zones.Contains(zone))
			{
				Zones.Add(zone);
				Supply.AddSupplySystems(zone);
			}
		}

		public EpgDhwSupply Supply { get; private set; }

		public EpgDhwDistribution Distribution { get; private set; }

		public bool IsIndividualSystem
		{
			get
			{
				return Generation.IsIndividualSystem;
			}
		}

		public GardavikNuoGuiDomainModel.ProjectModel.EmissionModel.DhwSystemType SystemType
		{
			get
			{
				return Generation.SystemType;
			}
		}

		public override string ToString()
		{
			var text = "Tapwatersysteem voor zones";
			foreach (var zone in Zones)
			{
				text = $"{text} '{zone}'";
			}
			return text;
		}

	}
}
