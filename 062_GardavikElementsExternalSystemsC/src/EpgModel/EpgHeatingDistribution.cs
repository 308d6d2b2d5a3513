/*
 * Collects the distribution nets and air distribution objects of one heating system and merges
 * them into single worst-case views: low temperature, internal distribution, air distribution and
 * circulation pumps. Each merged view is built on first read from the lists as they are at that
 * moment and then cached, so every net and air object must be added before any of these properties
 * is read. Duplicate additions are ignored, and an empty list yields a merged object with default
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgHeatingDistribution
	{
		#region Various types

		/// <summary>
		/// Values are powers of two, so several transport types can be combined with bitwise OR.
		/// </summary>
		[Flags]
		public enum DistributionTransportType
		{
			Local = 1,

			Water = 2,

			Air = 4,

			Other = 8
		}

		#endregion

		/// <summary>
		/// Null means not yet computed; set once on the first read of IsLowTemperature.
		/// </summary>
		private bool? _isLowTemperature;

		/// <summary>
		/// Cached merge of all nets; null until InternalDistribution is first read, and never reset
		/// when nets are added later.
		/// </summary>
		private InternalDistribution _aggregatedInternalDistribution;

		private AirDistribution _aggregatedAirDistribution;

		private CirculationPumpsRoomConditioning _aggregatedCirculationPumps;

		public EpgHeatingDistribution(EpgHeatingSystem heatingSystem)
		{
			ParentSystem = heatingSystem;
			DistributionNets = new List<LibraryItem<DistributionNetData>>();
			AirDistributionObjects = new List<AirDistribution>();
			// Zero matches no named flag, so no transport type is set until a caller assigns one.
			TransportType = 0;
		}

		public EpgHeatingSystem ParentSystem { get; private set; }

		public IList<LibraryItem<DistributionNetData>> DistributionNets { get; private set; }

		public IList<AirDistribution> AirDistributionObjects { get; private set; }

		public DistributionTransportType TransportType { get; set; }

		public void AddDistributionNet(LibraryItem<DistributionNetData> distributionNet)
		{
			if (!DistributionNets.Contains(distributionNet))
			{
				DistributionNets.Add(distributionNet);
				// The net is already in the list when this check fails, so a caller that catches
				// the exception still has the net in DistributionNets.
				if (!distributionNet.Data.CheckGenerationConfiguration())
				{
					throw new EpgCalculationException(string.Format("Distribution net '{0}' is not connected to a generation configuration or to a generation configuration of the wrong type", distributionNet), this);
				}
			}
		}

		public void AddAirDistribution(AirDistribution airDistribution)
		{
			if (!AirDistributionObjects.Contains(airDistribution))
			{
				AirDistributionObjects.Add(airDistribution);
			}
		}

		/// <summary>
		/// Het verwarmingssysteem is 'laagsysteem' als de aanvoertemperatuur van het verwarmingssysteem
		/// kleiner is dan de minimale aanvoertemperatuur voor hoogsysteem.
		/// </summary>
		public bool IsLowTemperature
		{
			get
			{
				if (!_isLowTemperature.HasValue)
				{
					// All returns true on an empty list, so a system without nets counts as low
					// temperature.
					_isLowTemperature = DistributionNets.All(net => net.Data.IsLowTemperature);
				}
				return _isLowTemperature.Value;
			}
		}

		public InternalDistribution InternalDistribution
		{
			get
			{
				if (_aggregatedInternalDistribution == null)
				{
					// With no nets the loop never runs and the new object keeps its default
					// values.
					_aggregatedInternalDistribution = new InternalDistribution();
					bool first = true;
					foreach (LibraryItem<DistributionNetData> libraryItem in DistributionNets)
					{
						var internalDistribution = libraryItem.Data.InternalDistribution;
						if (first)
						{
							first = false;
							// The first net seeds every field so the later AND and OR merges have
							// a starting value.
							_aggregatedInternalDistribution.Structure = internalDistribution.Structure;
							_aggregatedInternalDistribution.IsInsulated = internalDistribution.IsInsulated;
							_aggregatedInternalDistribution.HasRefrigerantAsMedium = internalDistribution.HasRefrigerantAsMedium;
							_aggregatedInternalDistribution.BufferTankIsInUnheatedSpace = internalDistribution.BufferTankIsInUnheatedSpace;
						}
						else
						{
							// The structure with the higher order wins: PipesAlongFacade (1)
							// followed by UninsulatedDistributor (3) gives UninsulatedDistributor.
							if (GetStructureOrder(internalDistribution.Structure) > GetStructureOrder(_aggregatedInternalDistribution.Structure))
							{
								_aggregatedInternalDistribution.Structure = internalDistribution.Structure;
							}
							// Insulated and refrigerant only if all nets are; a buffer tank in an
							// unheated space is kept if any net has one.
							_aggregatedInternalDistribution.IsInsulated &= internalDistribution.IsInsulated;
							_aggregatedInternalDistribution.HasRefrigerantAsMedium &= internalDistribution.HasRefrigerantAsMedium;
							_aggregatedInternalDistribution.BufferTankIsInUnheatedSpace |= internalDistribution.BufferTankIsInUnheatedSpace;
						}
					}
				}
				return _aggregatedInternalDistribution;
			}
		}

		/// <summary>
		/// Ranks structures by their losses; any other value throws.
		/// </summary>
		private static int GetStructureOrder(InternalDistributionStructure structure)
		{
			switch (structure)
			{
				case InternalDistributionStructure.PipesAlongFacade:
					return 1;

				case InternalDistributionStructure.InsulatedDistributor:
					return 2;

				case InternalDistributionStructure.UninsulatedDistributor:
					return 3;
			}
			throw new ArgumentOutOfRangeException("structure");
		}

		public AirDistribution AirDistribution
		{
			get
			{
				if (_aggregatedAirDistribution == null)
				{
					// As with the internal distribution, no air objects leave the defaults
					// untouched.
					_aggregatedAirDistribution = new AirDistribution();
					bool first = true;
					foreach (AirDistribution distribution in AirDistributionObjects)
					{
						if (first)
						{
							first = false;
							_aggregatedAirDistribution.Structure = distribution.Structure;
							_aggregatedAirDistribution.IsInsulated = distribution.IsInsulated;
							_aggregatedAirDistribution.IsInsideBuilding = distribution.IsInsideBuilding;
							_aggregatedAirDistribution.AirTightnessClass = distribution.AirTightnessClass;
						}
						else
						{
							// Only supply at the facades can replace the first structure; any other
							// later value leaves the current one.
							if (distribution.Structure == AirDistributionStructure.SupplyAtFacades)
							{
								_aggregatedAirDistribution.Structure = distribution.Structure;
							}
							_aggregatedAirDistribution.IsInsulated &= distribution.IsInsulated;
							// The aggregate is inside the building only if every air distribution
							// is.
							_aggregatedAirDistribution.IsInsideBuilding &= distribution.IsInsideBuilding;
							// A higher rank means a tighter duct, so the aggregate ends up with
							// the leakiest class of all, e.g. Leaky (1) and Tight (3) give Leaky.
							if (GetAirTightnessOrder(distribution.AirTightnessClass) < GetAirTightnessOrder(_aggregatedAirDistribution.AirTightnessClass))
							{
								_aggregatedAirDistribution.AirTightnessClass = distribution.AirTightnessClass;
							}
						}
					}
				}
				return _aggregatedAirDistribution;
			}
		}

		/// <summary>
		/// Ranks duct tightness from Unknown (1) to ClassD (5); any other value throws.
		/// </summary>
		private static int GetAirTightnessOrder(DuctAirTightnessClass airTightness)
		{
			switch (airTightness)
			{
				case DuctAirTightnessClass.ClassD:
					return 5;

				case DuctAirTightnessClass.ClassC:
					return 4;

				case DuctAirTightnessClass.ClassB:
					return 3;

				case DuctAirTightnessClass.ClassA:
					return 2;

				case DuctAirTightnessClass.Unknown:
					return 1;
			}
			throw new ArgumentOutOfRangeException("airTightness");
		}

		public CirculationPumpsRoomConditioning CirculationPumps
		{
			get
			{
				if (_aggregatedCirculationPumps == null)
				{
					// Built once from the nets present at first read; no nets leave the defaults.
					_aggregatedCirculationPumps = new CirculationPumpsRoomConditioning();
					bool first = true;
					foreach (LibraryItem<DistributionNetData> libraryItem in DistributionNets)
					{
						var pumps = libraryItem.Data.CirculationPumps;
						if (first)
						{
							first = false;
							_aggregatedCirculationPumps.MainPumpsAreControlled = pumps.MainPumpsAreControlled;
							_aggregatedCirculationPumps.HasAdditionalPumps = pumps.HasAdditionalPumps;
						}
						else
						{
							// Main pumps count as controlled only if every net controls them,
							// while additional pumps count if any net has them.
							_aggregatedCirculationPumps.MainPumpsAreControlled &= pumps.MainPumpsAreControlled;
							_aggregatedCirculationPumps.HasAdditionalPumps |= pumps.HasAdditionalPumps;
						}
					}
				}
				return _aggregatedCirculationPumps;
			}
		}
	}
}
