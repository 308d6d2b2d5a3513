/*
 * Runs the financial calculation on box rooms and checks the building's cost totals. The first
 * test prices the floor and roof constructions and traces investment, yearly maintenance, the cost
 * over the life span and the running costs by year, including a re-investment each time a life
 * span ends. The second test shows that per-m2 emission costs count only habitable floor area
 * while yearly flat costs count every room. The third test shows that every generator adds to the
 * building's costs, whatever kind of room it serves.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.FinancialModel;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Tests
{
    public class FinancialCalculationTests
    {
        [Fact]
        public void YearlyCostsBookEachConstructionsInvestmentOncePerLifeSpanAndItsMaintenanceEveryYear()
        {
            // The arguments are the investment in euro per m2, the maintenance in euro per m2 per
            // year and the life span in years. Floor and roof are each 5 x 4 = 20 m2.
            var floor = Priced(ConstructionType.Floor, 50, 2, 10);
            var roof = Priced(ConstructionType.FlatRoof, 80, 1, 40);
            using (var program = new OpenProject(floor, roof))
            {
                program.AddBox(0, 0, 5, 4, 3);
                var calculation = new FinancialCalculation.FinancialCalculation(program.Version);

                calculation.Calculate();

                Assert.True(calculation.HasSucceeded);
                var building = (FinancialBuildingResults)calculation.Results.BuildingResults.ResultsList[program.Building];
                // 50 x 20 = 1000 for the floor and 80 x 20 = 1600 for the roof. Maintenance is 2 x
                // 20 + 1 x 20.
                Assert.Equal(1000 + 1600, building.ArchitecturalCosts.Investment, 6);
                Assert.Equal(40 + 20, building.ArchitecturalCosts.Maintenance, 6);
                // Over a 30-year period the floor with a 10-year life span is paid 30 / 10 = 3
                // times. The roof with a 40-year life span counts as 30 / 40 = 0.75 of its
                // investment, and maintenance is paid every year.
                Assert.Equal(1000 * 3 + 40 * 30 + 1600 * 0.75 + 20 * 30, building.ArchitecturalCosts.LifeSpanCosts, 6);
                var cumulative = building.RunningCosts;
                // One cumulative entry for each year from 0 to 30.
                Assert.Equal(31, cumulative.Count);
                Assert.Equal(2600, cumulative[0], 6);
                Assert.Equal(2600 + 9 * 60, cumulative[9], 6);
                // At year 10 the floor's life span ends, so its 1000 is paid again on top of ten
                // years of 60 maintenance.
                Assert.Equal(2600 + 10 * 60 + 1000, cumulative[10], 6);
                // By year 30 the floor has been paid again at 10, 20 and 30, which adds 3000. The
                // roof's 40 years have not run out, so it is not paid again.
                Assert.Equal(2600 + 30 * 60 + 3000, cumulative.Last(), 6);
            }
        }

        [Fact]
        public void EmissionCostsPerSquareMetreScaleWithTheGrossFloorAreaOfHabitableRoomsOnlyAndFlatCostsDoNot()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                var living = program.AddBox(0, 0, 5, 4, 3);
                var storage = program.AddBox(10, 0, 5, 4, 3);
                var variant = program.Version.CurrentVariant;
                foreach (var room in new[] { living, storage })
                {
                    // Both rooms get a 24 m2 floor area by external dimensions, which the per-m2
                    // emission cost is scaled by.
                    room.GetBuildingParts().First(part => part.IsFloor(room)).SetArea(null, AreaType.ExternalDimensions, (Area)24.0, variant);
                    var device = new EmissionDevice();
                    device.Cost.InvestmentCost.Cost = 10;
                    device.Cost.InvestmentCost.Unit = EmissionDeviceInvestmentCostUnit.EuroPerMeter2;
                    device.Cost.MaintenanceCost.Cost = 100;
                    device.Cost.MaintenanceCost.Unit = EmissionDeviceMaintenanceCostUnit.EuroPerYear;
                    room.GetActualEmission(variant).EmissionDevices.Add(device);
                }
                living.GetActualOrganization(variant).RoomType = RoomType.LivingRoom;
                storage.GetActualOrganization(variant).RoomType = RoomType.WasteStorage;
                var calculation = new FinancialCalculation.FinancialCalculation(program.Version);

                calculation.Calculate();

                var building = (FinancialBuildingResults)calculation.Results.BuildingResults.ResultsList[program.Building];
                // 10 x 24 = 240 comes from the living room alone. The waste storage is not
                // habitable, so its floor area adds nothing.
                Assert.Equal(240, building.EmissionCosts.Investment, 6);
                // The 100 per year is a flat cost, so both rooms count and give 200.
                Assert.Equal(200, building.EmissionCosts.Maintenance, 6);
            }
        }

        [Fact]
        public void EachGeneratorAddsItsCostsToTheBuildingAlsoWhenItServesOnlyNonHabitableRooms()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                var living = program.AddBox(0, 0, 5, 4, 3);
                var storage = program.AddBox(10, 0, 5, 4, 3);
                var variant = program.Version.CurrentVariant;
                living.GetActualOrganization(variant).RoomType = RoomType.LivingRoom;
                storage.GetActualOrganization(variant).RoomType = RoomType.WasteStorage;
                living.GetBuildingParts().First(part => part.IsFloor(living)).SetArea(null, AreaType.ExternalDimensions, (Area)24.0, variant);
                foreach (var (room, investment) in new[] { (living, 1000.0), (storage, 500.0) })
                {
                    var generation = new Generation();
                    var generator = new Generator(generation.Data);
                    generator.Cost.InvestmentCost.Cost = investment;
                    generator.Cost.InvestmentCost.Unit = GeneratorInvestmentCostUnit.Euro;
                    generator.Cost.LifeSpan = new LifeSpan(15);
                    generation.Data.Generators.Add(generator);
                    var net = new DistributionNet();
                    net.Data.DistributionType = DistributionType.Heating;
                    net.Data.Generation = generation;
                    program.Version.Libraries.GenerationLibrary.Add(generation);
                    program.Version.Libraries.DistributionNetLibrary.Add(net);
                    // The device links the room to the net, which links to the generation that
                    // holds the priced generator.
                    room.GetActualEmission(variant).EmissionDevices.Add(new EmissionDevice { DistributionNet1 = net });
                }
                var calculation = new FinancialCalculation.FinancialCalculation(program.Version);

                calculation.Calculate();

                var building = (FinancialBuildingResults)calculation.Results.BuildingResults.ResultsList[program.Building];
                // 1000 + 500, so the generator that serves only the waste storage still counts.
                // Year 0 holds this investment, since no generator's 15-year life span has ended
                // yet.
                Assert.Equal(1500, building.GenerationCosts.Investment, 6);
                Assert.Equal(1500, building.RunningCosts[0], 6);
            }
        }

        /// <summary>
        /// A non-layered 200-thick opaque construction with the given per-m2 investment and yearly
        /// maintenance and the given life span in years.
        /// </summary>
        private static Construction Priced(ConstructionType type, double investment, double maintenance, double lifeSpan)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            construction.Data.OpaqueConstructionData.StandardConstruction.Thickness = 200;
            construction.Data.Cost.InvestmentCost = new CostInEuroPerMeter2(investment);
            construction.Data.Cost.MaintenanceCost = new CostInEuroPerMeter2Year(maintenance);
            construction.Data.Cost.LifeSpan = new LifeSpan(lifeSpan);
            return construction;
        }
    }
}
