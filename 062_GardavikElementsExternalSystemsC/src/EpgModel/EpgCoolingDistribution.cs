/*
 * Collects the hydronic distribution nets and air distribution objects of one cooling system and
 * merges each group into one aggregated description. The Add methods ignore duplicates, and adding
 * a net also checks its generation configuration. Each aggregate is built on first read and then
 * cached, so every net and air object must be added before any aggregate property is read; later
 * additions are not reflected. During merging, the first item seeds all fields. Later items
 * combine booleans with AND where every item must share the property, or with OR where one item is
 * enough. Enum fields keep the highest-ranked value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgCoolingDistribution
	{
		/// <summary>
		/// A null value means the flag has not been computed yet; the three aggregate fields use
		/// the same lazy caching.
		/// </summary>
		private bool? _isLowTemperature;
		private InternalDistribution _aggregatedInternalDistribution;
		private AirDistribution _aggregatedAirDistribution;
		private CirculationPumpsRoomConditioning _aggregatedCirculationPumps;

		public EpgCoolingDistribution ( EpgCoolingSystem coolingSystem )
		{
			ParentSystem = coolingSystem;
			DistributionNets = new List<LibraryItem<DistributionNetData>> ();
			AirDistributionObjects = new List<AirDistribution> ();
		}

		public EpgCoolingSystem ParentSystem { get; private set; }

		public IList<LibraryItem<DistributionNetData>> DistributionNets { get; private set; }

		public IList<AirDistribution> AirDistributionObjects { get; private set; }

		public void AddDistributionNet ( LibraryItem<DistributionNetData> distributionNet )
		{
			// A duplicate net is skipped completely, so its configuration is checked only the
			// first time it is added.
			if ( DistributionNets.Contains ( distributionNet ) == false )
			{
				DistributionNets.Add ( distributionNet );

				// The net is added before this check, so it stays in the list even when the
				// exception is thrown.
				if ( distributionNet.Data.CheckGenerationConfiguration () == false )
					throw new EpgCalculationException ( String.Format ( "Distribution net '{0}' is not connected to a generation configuration or to a generation configuration of the wrong type", distributionNet ), this );
			}
		}

		public void AddAirDistribution ( AirDistribution airDistribution )
		{
			if ( AirDistributionObjects.Contains ( airDistribution ) == false )
				AirDistributionObjects.Add ( airDistribution );
		}

		public bool IsLowTemperature
		{
			get
			{
				if ( _isLowTemperature == null )
					_isLowTemperature = DistributionNets.All ( net => net.Data.IsLowTemperature );

				return _isLowTemperature.Value;
			}
		}

		public InternalDistribution InternalDistribution
		{
			get
			{
				if ( _aggregatedInternalDistribution == null )
				{
					// With no nets, the result is a freshly constructed InternalDistribution with
					// its default values.
					_aggregatedInternalDistribution = new InternalDistribution ();

					bool first = true;
					foreach ( var distributionNet in DistributionNets )
					{
						var internalDist = distributionNet.Data.InternalDistribution;

						// Seeding from the first net gives the &= and |= merges a real starting
						// value instead of the constructor defaults.
						if ( first )
						{
							first = false;
							_aggregatedInternalDistribution.Structure = internalDist.Structure;
							_aggregatedInternalDistribution.IsInsulated = internalDist.IsInsulated;
							_aggregatedInternalDistribution.HasRefrigerantAsMedium = internalDist.HasRefrigerantAsMedium;
							_aggregatedInternalDistribution.BufferTankIsInUnheatedSpace = internalDist.BufferTankIsInUnheatedSpace;
						}
						else
						{
							// The highest rank wins: PipesAlongFacade (1) followed by
							// UninsulatedDistributor (3) yields UninsulatedDistributor.
							if ( GetStructureOrder ( internalDist.Structure ) > GetStructureOrder ( _aggregatedInternalDistribution.Structure ) )
								_aggregatedInternalDistribution.Structure = internalDist.Structure;

							// Insulation and refrigerant medium hold only if every net has them; a
							// buffer tank in unheated space holds if any net has one.
							_aggregatedInternalDistribution.IsInsulated &= internalDist.IsInsulated;
							_aggregatedInternalDistribution.HasRefrigerantAsMedium &= internalDist.HasRefrigerantAsMedium;
							_aggregatedInternalDistribution.BufferTankIsInUnheatedSpace |= internalDist.BufferTankIsInUnheatedSpace;
						}
					}
				}

				return _aggregatedInternalDistribution;
			}
		}

		/// <summary>
		/// Ranks the structures for the merge above; any unlisted value throws.
		/// </summary>
		private static int GetStructureOrder ( InternalDistributionStructure structure )
		{
			switch ( structure )
			{
				case InternalDistributionStructure.PipesAlongFacade: return 1;
				case InternalDistributionStructure.InsulatedDistributor: return 2;
				case InternalDistributionStructure.UninsulatedDistributor: return 3;
				default:
					throw new ArgumentOutOfRangeException ( "structure" );
			}
		}

		public AirDistribution AirDistribution
		{
			get
			{
				if ( _aggregatedAirDistribution == null )
				{
					_aggregatedAirDistribution = new AirDistribution ();

					bool first = true;
					foreach ( var airDistribution in AirDistributionObjects )
					{
						if ( first )
						{
							first = false;
							_aggregatedAirDistribution.Structure = airDistribution.Structure;
							_aggregatedAirDistribution.IsInsulated = airDistribution.IsInsulated;
							_aggregatedAirDistribution.IsInsideBuilding = airDistribution.IsInsideBuilding;
							_aggregatedAirDistribution.AirTightnessClass = airDistribution.AirTightnessClass;
						}
						else
						{
							// Only supply at the facades overrides the seeded structure; other values
							// keep the first duct's structure.
							if ( airDistribution.Structure == AirDistributionStructure.SupplyAtFacades )
								_aggregatedAirDistribution.Structure = airDistribution.Structure;

							// Ducts count as insulated and inside the building only if all of them
							// are.
							_aggregatedAirDistribution.IsInsulated &= airDistribution.IsInsulated;
							_aggregatedAirDistribution.IsInsideBuilding &= airDistribution.IsInsideBuilding;

							// The least airtight class is kept: ClassB (2) followed by Unknown (5)
							// yields Unknown.
							if ( GetAirTightnessOrder ( airDistribution.AirTightnessClass ) > GetAirTightnessOrder ( _aggregatedAirDistribution.AirTightnessClass ) )
								_aggregatedAirDistribution.AirTightnessClass = airDistribution.AirTightnessClass;
						}
					}
				}

				return _aggregatedAirDistribution;
			}
		}

		/// <summary>
		/// Higher number means less airtight: ClassA 1, ClassB 2, ClassC 3, ClassD 4, Unknown 5.
		/// </summary>
		private static int GetAirTightnessOrder ( DuctAirTightnessClass airTightness )
		{
			switch ( airTightness )
			{
				case DuctAirTightnessClass.Unknown:   return 5;
				case DuctAirTightnessClass.ClassD:   return 4;
				case DuctAirTightnessClass.ClassC:     return 3;
				case DuctAirTightnessClass.ClassB:     return 2;
				case DuctAirTightnessClass.ClassA:     return 1;
				default:
					throw new ArgumentOutOfRangeException ( "airTightness" );
			}
		}

		public CirculationPumpsRoomConditioning CirculationPumps
		{
			get
			{
				if ( _aggregatedCirculationPumps == null )
				{
					// Built from the nets' pump data, and cached like the other aggregates.
					_aggregatedCirculationPumps = new CirculationPumpsRoomConditioning ();

					bool first = true;
					foreach ( var distributionNet in DistributionNets )
					{
						var circPumpsData = distributionNet.Data.CirculationPumps;

						if ( first )
						{
							first = false;
							_aggregatedCirculationPumps.MainPumpsAreControlled = circPumpsData.MainPumpsAreControlled;
							_aggregatedCirculationPumps.HasAdditionalPumps = circPumpsData.HasAdditionalPumps;
						}
						else
						{
							// Main pumps count as controlled only if every net's pumps are;
							// additional pumps are present if any net has them.
							_aggregatedCirculationPumps.MainPumpsAreControlled &= circPumpsData.MainPumpsAreControlled;
							_aggregatedCirculationPumps.HasAdditionalPumps |= circPumpsData.HasAdditionalPumps;
						}
					}
				}

				return _aggregatedCirculationPumps;
			}
		}
	}
}
