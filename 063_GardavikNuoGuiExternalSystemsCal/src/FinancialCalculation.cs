/*
 * Computes financial results for a project version. For each building it totals the investment,
 * maintenance and life-span costs of constructions, room organisation and emission devices room by
 * room. It then spreads the costs of shared air handling units and generators over the buildings
 * they serve, by habitable floor area. Every cost item also feeds a yearly running-cost series per
 * building, which is turned into cumulative sums at the end. The constructor links Results to the
 * project's financial results and creates Progress, which Calculate needs; HasSucceeded is set
 * only after every step finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.FinancialModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.FinancialCalculation
{
	/// <summary>
	/// Calculate does all its work synchronously on the caller's thread.
	/// </summary>
	public class FinancialCalculation : ICalculationEngine
	{
		#region Fields

		/// <summary>
		/// Horizon in years for life-span costs and the running-cost series; the series holds
		/// runningYears + 1 entries, for year 0 through year 30.
		/// </summary>
		private const int runningYears = 30;
		private static readonly ILog logger = LogManager.GetLogger(typeof(FinancialCalculation));
		/// <summary>
		/// Backing delegate for CalculationHasExited; handlers are combined into it by the
		/// lock-free accessors and read once in OnCalculationHasExited.
		/// </summary>
		private EventHandler<CalculationHasEndedEventArgs> hasEnded;

		#endregion

		#region Interface Methods

		/// <summary>
		/// Progress and Results are reset before StartCalculation appends new building and room
		/// entries and sets HasSucceeded.
		/// </summary>
		public void Calculate()
		{
			InitProgressUpdates();
			ResetResults();
			StartCalculation();
		}

		public void Kill()
		{}

		#endregion

		#region Interface Properties

		public event EventHandler<CalculationHasEndedEventArgs> CalculationHasExited
		{
			// Lock-free subscribe: combine the current delegate with the handler and publish it
			// with CompareExchange. If another thread changed hasEnded in between, the returned
			// value differs from prev and the loop retries with the newer delegate.
			add
			{
				var @event = hasEnded;
				EventHandler<CalculationHasEndedEventArgs> prev;
				do
				{
					prev = @event;
					var next = (EventHandler<CalculationHasEndedEventArgs>) Delegate.Combine(prev, value);
					@event = System.Threading.Interlocked.CompareExchange(ref hasEnded, next, prev);
				} while (@event != prev);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that is not
			// subscribed leaves the delegate unchanged.
			remove
			{
				var @event = hasEnded;
				EventHandler<CalculationHasEndedEventArgs> prev;
				do
				{
					prev = @event;
					var next = (EventHandler<CalculationHasEndedEventArgs>) Delegate.Remove(prev, value);
					@event = System.Threading.Interlocked.CompareExchange(ref hasEnded, next, prev);
				} while (@event != prev);
			}
			
		}

		public ModuleResults Results { get; set; }
		public bool HasExited { get { return false; } }
		/// <summary>
		/// Guards against a null Results before reading the flag that StartCalculation sets as its
		/// last step.
		/// </summary>
		public bool HasSucceeded { get { return Results != null && Results.HasSucceeded; } }
		public ProcessProgress Progress { get; private set; }

		#endregion

		#region Methods

		private void InitProgressUpdates()
		{
			Progress.Reset(true);
		}

		private void StartCalculation()
		{
			Progress.UpdateProgress(0.0, "Begin");

			// First pass: prices every room and registers the building entries. The later passes
			// look buildings up in Results.BuildingResults.ResultsList, so this loop must finish
			// before CalculateAhuCosts and CalculateGenerationCosts run.
			foreach (Building building in CurrentProject.Buildings)
			{
				FinancialBuildingResults buildingResults = new FinancialBuildingResults(building);

				// Pre-fills years 0 to 30 with zeros so AddRunningCosts can index every year
				// directly; with fewer entries that indexing would throw.
				for (int i = 0; i <= runningYears; i++)
				{
                    buildingResults.RunningCosts.Add(0);
				}

				if (building.Rooms != null)
				{
					foreach (Room room in building.Rooms)
					{
						FinancialRoomResults roomResults = new FinancialRoomResults(room);

						// Only habitable rooms contribute area. A non-habitable room passes 0, so
						// its per-square-metre organisation and emission costs are zero, while
						// flat-rate costs (multiplied by 1 in GetTotalCost) are still charged.
						double surface = room.IsHabitable(CurrentProject.CurrentVariant) ? (double) room.GetFloorArea(AreaType.ExternalDimensions, CurrentProject.CurrentVariant) : 0.0;

						CalculateArchitecturalCosts(buildingResults, roomResults);
						CalculateOrganisationCosts(buildingResults, roomResults, surface);
						CalculateEmissionCosts(buildingResults, roomResults, surface);
                        
						Results.RoomResults.Add(roomResults);
					}
				}

                Progress.UpdateProgress(1.0, "End");

				Results.BuildingResults.Add(buildingResults);
			}

			// Shared systems are priced once per unit for the whole project and split over
			// buildings, so they add only to building totals and running costs, not to any room
			// result.
			CalculateAhuCosts();
			CalculateGenerationCosts();

            // totalCosts is declared outside the building loop, so the running sum carries on from
            // one building's last year into the next building's first year. Example: yearly [10,
            // 2, 2] becomes [10, 12, 14], and a following building with [5, 1] becomes [19, 20].
            double totalCosts = 0;

			foreach (Building building in CurrentProject.Buildings)
			{
				FinancialBuildingResults buildingResults = (FinancialBuildingResults) Results.BuildingResults.ResultsList[building];

				for (int i = 0; i < buildingResults.RunningCosts.Count; i++)
				{
                    buildingResults.RunningCosts[i] = buildingResults.RunningCosts[i] + totalCosts;
                    totalCosts = buildingResults.RunningCosts[i];
				}
			}

			Results.HasSucceeded = true;
		}

		private void CalculateAhuCosts()
		{
			// Each AHU library entry is priced on its own; a unit no room uses yields an empty
			// building map and adds nothing.
			foreach (LibraryItem<AhuData> ahu in CurrentProject.Libraries.AhuLibrary)
			{
				CalculateAhuCosts(ahu);
			}
		}

		private void CalculateAhuCosts(LibraryItem<AhuData> ahu)
		{
			// Maps each building served by this unit to the habitable area it serves there. A
			// building becomes a key whenever at least one of its rooms uses the unit, even if
			// that area is 0.
			Dictionary<Building, double> ahuInBuildings = new Dictionary<Building, double>();

			double totalAhuSurface = 0.0;

			foreach (Building building in CurrentProject.Buildings)
			{
				bool ahuIsUsed;

				double ahuSurfaceInBuilding = GetSurfaceOfAhuInBuilding(building, ahu, out ahuIsUsed);

				if (ahuIsUsed)
				{
					ahuInBuildings.Add(building, ahuSurfaceInBuilding);
					totalAhuSurface += ahuSurfaceInBuilding;
				}
			}

			AhuInvestmentCost ahuInvestmentCost = ahu.Data.Cost.InvestmentCost;
			bool investmentIsBasedPerFlowRate = ahuInvestmentCost.Unit == AhuInvestmentCostUnit.EuroPerMeter3Hour;

			AhuMaintenanceCost ahuMaintenanceCost = ahu.Data.Cost.MaintenanceCost;
			bool maintananceIsBasedPerFlowRate = ahuMaintenanceCost.Unit == AhuMaintenanceCostUnit.EuroPerMeter3HourYear;

			// Flow-rate pricing multiplies the cost by the supply airflow of every served room,
			// habitable or not; otherwise GetTotalCost charges per m² of habitable area or a flat
			// amount. The AHU overloads of GetTotalCost return 0 for the flow-rate units, so the
			// flow-rate branch has to be chosen here.
			double investment = investmentIsBasedPerFlowRate
				? GetFlowRatesCosts(ahu, ahuInBuildings.Keys.ToList(), ahuInvestmentCost.Cost)
				: GetTotalCost(ahuInvestmentCost, totalAhuSurface);
			double maintenance = maintananceIsBasedPerFlowRate
				? GetFlowRatesCosts(ahu, ahuInBuildings.Keys.ToList(), ahuMaintenanceCost.Cost)
				: GetTotalCost(ahuMaintenanceCost, totalAhuSurface);

			foreach (KeyValuePair<Building, double> ahuInBuilding in ahuInBuildings)
			{
				Building building = ahuInBuilding.Key;
				double ahuSurfaceInBuilding = ahuInBuilding.Value;
				FinancialBuildingResults buildingResults = (FinancialBuildingResults)Results.BuildingResults.ResultsList[building];
				ResultCosts resultCosts = buildingResults.AhuCosts;

				// Each building's share is its habitable gross floor area served by this unit
				// divided by the total. When every served room is non-habitable, the total is zero
				// and the cost is split evenly over the buildings using the unit.
				double percent = totalAhuSurface > 0 ? ahuSurfaceInBuilding / totalAhuSurface : 1.0 / ahuInBuildings.Count;

				double ahuInvestment = percent * investment;
				double ahuMaintenance = percent * maintenance;
				resultCosts.Investment += ahuInvestment;
				resultCosts.Maintenance += ahuMaintenance;
				resultCosts.LifeSpanCosts += GetLifeSpanCost(
					ahuInvestment,
					ahuMaintenance,
					ahu.Data.Cost.LifeSpan);

				// Adds this building's share to the yearly series, reinvesting every LifeSpan
				// years.
				AddRunningCosts(buildingResults, ahuInvestment, ahuMaintenance, (double) ahu.Data.Cost.LifeSpan);
			}
		}

		/// <summary>
		/// A room matches when its emission has mechanical air supply through this AHU. Any match
		/// sets ahuIsUsed, so a building whose matching rooms are all non-habitable is still
		/// counted, with area 0.
		/// </summary>
		private double GetSurfaceOfAhuInBuilding(Building building, LibraryItem<AhuData> ahu, out bool ahuIsUsed)
		{
			double area = 0.0;
			ahuIsUsed = false;

			if (building.Rooms != null)
			{
				foreach (Room room in building.Rooms)
				{
					if (room.ActualEmission != null && room.ActualEmission.HasMechanicalAirSupply &&
					    room.ActualEmission.AirHandlingUnit != null && room.ActualEmission.AirHandlingUnit.Data.Equals(ahu))
					{
						ahuIsUsed = true;
						area += room.IsHabitable(CurrentProject.CurrentVariant) ? (double) room.GetFloorArea(AreaType.ExternalDimensions, CurrentProject.CurrentVariant) : 0.0;
					}
				}
			}

			return area;
		}

		/// <summary>
		/// Receives only buildings taken from ahuInBuildings, which are added only when their Rooms
		/// is non-null, so Rooms is not checked here. Sums the per-room flow-rate cost over every
		/// room served by the unit.
		/// </summary>
		private double GetFlowRatesCosts(LibraryItem<AhuData> ahu, IEnumerable<Building> buildings, double costs)
		{
			double flowRates = 0;

			foreach (Building building in buildings)
			{
				foreach (Room room in building.Rooms)
				{
					if (room.ActualEmission != null && room.ActualEmission.HasMechanicalAirSupply &&
					    room.ActualEmission.AirHandlingUnit != null && room.ActualEmission.AirHandlingUnit.Data.Equals(ahu))
					{
						flowRates += GetFlowRatesCosts(room, costs);
					}
				}
			}

			return flowRates;
		}

		/// <summary>
		/// Prices one room by the larger of two daytime mechanical supply flows, per-user and
		/// minimum ventilation. A DomainModelException from either determination counts that flow
		/// as 0. Example: 120 and 90 m³/h at a cost of 5 gives 5 × 120 = 600.
		/// </summary>
		private double GetFlowRatesCosts(Room room, double costs)
		{
			AirFlowRateInMeter3PerHour qVanPersonen;
			VentilationBalanceFlows resultPerUser;

			try
			{
				room.TryDetermineActualFlowRatesVentilation(CalculationModuleType.VentilationPerUser, TimeOfDayType.Day, CurrentProject.CurrentVariant, out resultPerUser);
				qVanPersonen = resultPerUser.SupplyFlowRateMechanical;
			}
			catch (DomainModelException)
			{
				qVanPersonen = (AirFlowRateInMeter3PerHour) 0.0;
			}

			AirFlowRateInMeter3PerHour qBuilding;
			VentilationBalanceFlows resultMinimum;

			try
			{
				room.TryDetermineActualFlowRatesVentilation(CalculationModuleType.VentilationMinimum, TimeOfDayType.Day, CurrentProject.CurrentVariant, out resultMinimum);
				qBuilding = resultMinimum.SupplyFlowRateMechanical;
			}
			catch (DomainModelException)
			{
				qBuilding = (AirFlowRateInMeter3PerHour) 0.0;
			}

			return costs * Math.Max((double) qVanPersonen, (double) qBuilding);
		}

		private void CalculateGenerationCosts()
		{
			// A generation library entry can hold several generators, and each one is priced on
			// its own.
			foreach (LibraryItem<GenerationData> generationLibraryItem in CurrentProject.Libraries.GenerationLibrary)
			{
				foreach (Generator generator in generationLibraryItem.Data.Generators)
				{
					CalculateGeneratorCosts(generator);
				}
			}
		}

		private void CalculateGeneratorCosts(Generator generator)
		{
			Dictionary<Building, double> generatorInBuildings = new Dictionary<Building, double>();

			double totalGeneratorSurface = 0.0;

			foreach (Building building in CurrentProject.Buildings)
			{
				bool generatorIsUsed;

				double generatorSurfaceInBuilding = GetSurfaceOfGeneratorInBuilding(building, generator, out generatorIsUsed);

				if (generatorIsUsed)
				{
					generatorInBuildings.Add(building, generatorSurfaceInBuilding);
					totalGeneratorSurface += generatorSurfaceInBuilding;
				}
			}

			// Generators have no flow-rate option: both costs are per m² of the total habitable
			// area served, or flat.
			double investment = GetTotalCost(generator.Cost.InvestmentCost, totalGeneratorSurface);
			double maintenance = GetTotalCost(generator.Cost.MaintenanceCost, totalGeneratorSurface);

			foreach (KeyValuePair<Building, double> generatorInBuilding in generatorInBuildings)
			{
				Building building = generatorInBuilding.Key;
				double generatorSurfaceInBuilding = generatorInBuilding.Value;
				FinancialBuildingResults buildingResults = (FinancialBuildingResults)Results.BuildingResults.ResultsList[building];
				ResultCosts resultCosts = buildingResults.GenerationCosts;

				// Example: served areas of 300 m² and 100 m² give shares of 0.75 and 0.25, so an
				// investment of 8000 splits into 6000 and 2000; if both areas are 0, each building
				// gets 0.5.
				double percent = totalGeneratorSurface > 0 ? generatorSurfaceInBuilding / totalGeneratorSurface : 1.0 / generatorInBuildings.Count;

				double generatorInvestment = percent * investment;
				double generatorMaintenance = percent * maintenance;
				resultCosts.Investment += generatorInvestment;
				resultCosts.Maintenance += generatorMaintenance;
				resultCosts.LifeSpanCosts += GetLifeSpanCost(
					generatorInvestment,
					generatorMaintenance,
					generator.Cost.LifeSpan);

				AddRunningCosts(buildingResults, generatorInvestment, generatorMaintenance, (double) generator.Cost.LifeSpan);
			}
		}

		private double GetSurfaceOfGeneratorInBuilding(Building building, Generator generator, out bool generatorIsUsed)
		{
			double area = 0.0;
			generatorIsUsed = false;

			if (building.Rooms != null)
			{
				foreach (Room room in building.Rooms)
				{
					// Unlike the other room loops, ActualEmission is dereferenced without a null
					// check, and every net of the room is followed to its generators.
					IEnumerable<LibraryItem<DistributionNetData>> net =
						room.ActualEmission.GetAllNets(SystemType.HeatingOrAndCooling);

					// Nets without a generation system are dropped by the Where before SelectMany
					// reads their generators.
					IEnumerable<LibraryItem<GenerationData>> generationSystems =
						net.Select(x => x.Data.Generation).Where(gen => gen != null);

					IEnumerable<Generator> systemGenerators = generationSystems.SelectMany(gen => gen.Data.Generators);

					if (systemGenerators.Contains(generator))
					{
						generatorIsUsed = true;
						area += room.IsHabitable(CurrentProject.CurrentVariant) ? (double) room.GetFloorArea(AreaType.ExternalDimensions, CurrentProject.CurrentVariant) : 0.0;
					}
				}
			}

			return area;
		}

		/// <summary>
		/// Prices each building part of the room that has a construction in the current variant by
		/// the area of the part's face. The room's ArchitecturalCosts are assigned per part, so
		/// afterwards they hold only the last priced part, while building totals and running costs
		/// receive every part.
		/// </summary>
		private void CalculateArchitecturalCosts(FinancialBuildingResults buildingResults, FinancialRoomResults roomResults)
		{
			Room room = roomResults.Object;
			ResultCosts architecturalResults = roomResults.ArchitecturalCosts;

			foreach (BuildingPart buildingPart in room.GetBuildingParts())
			{
				LibraryItem<ConstructionData> construction = buildingPart.GetActualConstruction(CurrentProject.CurrentVariant);
				if (construction != null)
				{
					ConstructionCost cost = construction.Data.Cost;
					Area size = buildingPart.Face.FaceGeometryEngine.Area;

					architecturalResults.Investment = cost.InvestmentCost.Value*(double) size;
					architecturalResults.Maintenance = cost.MaintenanceCost.Value*(double) size;
					architecturalResults.LifeSpanCosts = GetLifeSpanCost(
						architecturalResults.Investment,
						architecturalResults.Maintenance,
						cost.LifeSpan);

					buildingResults.ArchitecturalCosts.Investment += architecturalResults.Investment;
					buildingResults.ArchitecturalCosts.Maintenance += architecturalResults.Maintenance;
					buildingResults.ArchitecturalCosts.LifeSpanCosts += architecturalResults.LifeSpanCosts;

					AddRunningCosts(buildingResults, architecturalResults.Investment, architecturalResults.Maintenance, (double) cost.LifeSpan);
				}
			}
		}

		/// <summary>
		/// Spreads one cost item over years 0 to runningYears: investment lands in year 0 and every
		/// lifeSpan years after, maintenance in every year from 1 on. Example: lifeSpan 10,
		/// investment 1000 and maintenance 50 add 1000 in years 0, 10, 20 and 30, and 50 in years 1
		/// to 30.
		/// </summary>
		private static void AddRunningCosts(FinancialBuildingResults buildingResults, double investment, double maintenance,
			double lifeSpan)
		{
            for (int i = 0; i <= runningYears; i++)
			{
				// The remainder is taken on doubles. A lifeSpan of 7.5 reinvests only at 0, 15 and
				// 30, and a lifeSpan of 0 gives NaN, which never equals 0, so no investment is
				// added.
				if (i % lifeSpan == 0)
				{
					buildingResults.RunningCosts[i] = buildingResults.RunningCosts[i] + investment;
				}

				if (i >= 1)
				{
					buildingResults.RunningCosts[i] = buildingResults.RunningCosts[i] + maintenance;
				}
			}
		}

		private void CalculateOrganisationCosts(FinancialBuildingResults buildingResults, 
			FinancialRoomResults roomResults, double surface)
		{
			Room room = roomResults.Object;
			// The room's organisation in the current variant supplies the OrganisationIhg groups
			// priced below and must not be null.
			OrganisationData organisation = room.GetActualOrganization(CurrentProject.CurrentVariant);

			CalculateOrganisationSeasonCosts(buildingResults, roomResults, surface, organisation.OrganisationIhg);
		}

		private static void CalculateOrganisationSeasonCosts(FinancialBuildingResults buildingResults, 
			FinancialRoomResults roomResults, double surface, OrganisationIhg organisationIhg)
		{
            foreach (OrganisationGroup organisationGroup in organisationIhg.Groups )
            {
                CalculateOrganisationIhgCosts(buildingResults, roomResults, surface, organisationGroup.Cost);
            }
		}

		/// <summary>
		/// As with constructions, the room's OrganisationCosts are overwritten per group and keep
		/// the last group's values, while building totals and running costs accumulate every group.
		/// </summary>
		private static void CalculateOrganisationIhgCosts(FinancialBuildingResults buildingResults,
			FinancialRoomResults roomResults, double surface, IhgCost ihgCost)
		{
            ResultCosts organisationResult = roomResults.OrganisationCosts;

			organisationResult.Investment = GetTotalCost(ihgCost.InvestmentCost, surface);
            organisationResult.Maintenance = GetTotalCost(ihgCost.MaintenanceCost, surface);
            organisationResult.LifeSpanCosts = GetLifeSpanCost(
				organisationResult.Investment,
				organisationResult.Maintenance,
				ihgCost.LifeSpan);

			buildingResults.OrganisationCosts.Investment += organisationResult.Investment;
			buildingResults.OrganisationCosts.Maintenance += organisationResult.Maintenance;
			buildingResults.OrganisationCosts.LifeSpanCosts += organisationResult.LifeSpanCosts;

			AddRunningCosts(buildingResults, organisationResult.Investment, organisationResult.Maintenance, (double) ihgCost.LifeSpan);
		}

		private static void CalculateEmissionCosts(FinancialBuildingResults buildingResults, FinancialRoomResults roomResults,
			double surface)
		{
			Room room = roomResults.Object;
			EmissionData emission = room.ActualEmission;
			ResultCosts emissionResult = roomResults.EmissionCosts;

			// The room's emission must not be null. Each device overwrites the room's
			// EmissionCosts, while the building totals and running series add every device.
			foreach (EmissionDevice emissionDevice in emission.EmissionDevices)
			{
				EmissionDeviceCost cost = emissionDevice.Cost;

				emissionResult.Investment = GetTotalCost(cost.InvestmentCost, surface);
				emissionResult.Maintenance = GetTotalCost(cost.MaintenanceCost, surface);
				emissionResult.LifeSpanCosts = GetLifeSpanCost(
					emissionResult.Investment,
					emissionResult.Maintenance,
					cost.LifeSpan);

				buildingResults.EmissionCosts.Investment += emissionResult.Investment;
				buildingResults.EmissionCosts.Maintenance += emissionResult.Maintenance;
				buildingResults.EmissionCosts.LifeSpanCosts += emissionResult.LifeSpanCosts;

				AddRunningCosts(buildingResults, emissionResult.Investment, emissionResult.Maintenance, (double) cost.LifeSpan);
			}
		}

		/// <summary>
		/// Converts the LifeSpan value to double and applies the fixed runningYears horizon.
		/// </summary>
		private static double GetLifeSpanCost(double investment, double maintenance, LifeSpan lifeSpan)
		{
			return GetLifeSpanCost(investment, maintenance, (double) lifeSpan, runningYears);
		}

		/// <summary>
		/// Counts replacements fractionally over the horizon. Example: investment 1000, maintenance
		/// 50 and a 20-year life over 30 years gives 1000 × 1.5 + 50 × 30 = 3000, whereas
		/// AddRunningCosts places that investment twice, in years 0 and 20.
		/// </summary>
		private static double GetLifeSpanCost(double investment, double maintenance, double lifeSpan, int totalYears)
		{
			// A lifeSpan of 0 returns 0 instead of dividing by zero, so neither investment nor
			// maintenance counts.
			if (lifeSpan == 0)
			{
				return 0;
			}

			return investment*(totalYears/lifeSpan) + maintenance*totalYears;
		}

		/// <summary>
		/// Shared by all typed overloads below: perSurface multiplies the cost by the area,
		/// otherwise the cost is a flat amount. Example: 40 per m² on 25 m² gives 1000, while a
		/// flat 40 stays 40.
		/// </summary>
		private static double GetTotalCost(double cost, double surface, bool perSurface)
		{
			return cost * (perSurface ? surface : 1);
		}

		private static double GetTotalCost(IhgInvestmentCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == IhgInvestmentCostUnit.EuroPerMeter2);
		}

		private static double GetTotalCost(IhgMaintenanceCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == IhgMaintenanceCostUnit.EuroPerMeter2Year);
		}

		private static double GetTotalCost(EmissionDeviceMaintenanceCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == EmissionDeviceMaintenanceCostUnit.EuroPerMeter2Year);
		}

		private static double GetTotalCost(EmissionDeviceInvestmentCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == EmissionDeviceInvestmentCostUnit.EuroPerMeter2);
		}

		private static double GetTotalCost(GeneratorInvestmentCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == GeneratorInvestmentCostUnit.EuroPerMeter2);
		}

		private static double GetTotalCost(GeneratorMaintenanceCost costObject, double surface)
		{
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == GeneratorMaintenanceCostUnit.EuroPerMeter2Year);
		}

		private static double GetTotalCost(AhuInvestmentCost costObject, double surface)
		{
			// Returns 0 for the flow-rate unit because that pricing needs room airflows, which
			// only GetFlowRatesCosts computes.
			if (costObject.Unit == AhuInvestmentCostUnit.EuroPerMeter3Hour)
			{
				return 0;
			}
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == AhuInvestmentCostUnit.EuroPerMeter2);
		}

		private static double GetTotalCost(AhuMaintenanceCost costObject, double surface)
		{
			if (costObject.Unit == AhuMaintenanceCostUnit.EuroPerMeter3HourYear)
			{
				return 0;
			}
			return GetTotalCost(costObject.Cost, surface, costObject.Unit == AhuMaintenanceCostUnit.EuroPerMeter2Year);
		}

		private void ResetResults()
		{
			Results.Reset();
		}

		/// <summary>
		/// Set once by the constructor; supplies the buildings, libraries, current variant and
		/// results object.
		/// </summary>
		public ProjectVersion CurrentProject { get; private set; }

		#endregion

		/// <summary>
		/// SetResults runs first so Results points at the project's own FinancialResults, which
		/// Calculate then writes into directly.
		/// </summary>
		public FinancialCalculation(ProjectVersion project)
		{
			CurrentProject = project;
			SetResults();

			Progress = new ProcessProgress("Financial calculation");
		}

		#region Events

		protected virtual void OnCalculationHasExited(CalculationHasEndedEventArgs e)
		{
			// The delegate is copied to a local so that a handler removed on another thread
			// between the null check and the call cannot cause a null invocation. The log line
			// records whether the run was killed and whether it succeeded.
			var handler = hasEnded;
			if (handler != null) handler(this, e);

			logger.InfoFormat("Financiële berekening is beëindigd: gestopt: {0}, gelukt: {1}",
				e.IsKilled ? "ja" : "nee", e.HasSucceeded ? "ja" : "nee");
		}

		#endregion

		#region SetResults

		/// <summary>
		/// Reuses the project's existing FinancialResults or creates and attaches a new one, so
		/// Results is set after construction.
		/// </summary>
		private void SetResults()
		{
			if (CurrentProject.Results.FinancialResults == null)
			{
				CurrentProject.Results.FinancialResults = new FinancialResults();
			}

			Results = CurrentProject.Results.FinancialResults;
		}

		#endregion
	}
}
