/*
 * Tests of domain model rules, each inside a freshly opened project that is disposed at the end.
 * They check range validation reported by property path, the ordering rule for heating power
 * temperatures, and conversion of air flow units to m³/h from the room's volume and floor area.
 * They also check that a room takes its constructions from an architectural template by
 * orientation until overridden, and that undo restores both the template and the room's own data.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class ModelRulesTests
    {
        [Fact]
        public void ValuesOutsideTheRangeOfTheirQuantityTypeAreReportedOnTheirProperty()
        {
            using (var program = new OpenProject())
            {
                // Takes the first main building part of a 5 x 4 x 3 box.
                var part = program.AddBox(5, 4, 3).Room.GetMainBuildingParts().First();
                part.OpenableFraction = 0.5;
                part.BoundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround = 0.4;
                // With values inside their ranges nothing is reported; this is the baseline for
                // the second validation.
                Assert.Empty(part.Validate(true));

                part.OpenableFraction = 1.5;
                part.BoundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround = 500;

                // Errors carry the full dotted path from the validated part. The paths are sorted,
                // so the assertion does not depend on the order of reporting.
                Assert.Equal(
                    new[] { "BoundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround", "OpenableFraction" },
                    part.Validate(true).Select(e => e.PropertyPath).OrderBy(p => p));
            }
        }

        [Fact]
        public void AHeatingPowerNeedsSupplyAboveReturnAboveAmbientTemperature()
        {
            using (new OpenProject())
            {
                var power = new EmissionDevice { Type = EmissionDeviceType.Heating }.PowerHeating;
                power.PowerIsUnlimited = false;
                // With power limited and no default specification, the three hand-set temperatures
                // are checked; 70 > 50 > 20 passes.
                power.HasDefaultSpecification = false;
                power.SupplyTemperature = 70;
                power.ReturnTemperature = 50;
                power.AmbientTemperature = 20;
                Assert.Empty(power.Validate(false));

                power.ReturnTemperature = 70;
                power.AmbientTemperature = 75;

                // Supply 70 not above return 70 flags SupplyTemperature and ReturnTemperature.
                // Return 70 not above ambient 75 flags ReturnTemperature and AmbientTemperature.
                // That gives the four paths in this order, unsorted, with ReturnTemperature twice.
                Assert.Equal(
                    new[] { "SupplyTemperature", "ReturnTemperature", "ReturnTemperature", "AmbientTemperature" },
                    power.Validate(false).Select(e => e.PropertyPath));
            }
        }

        [Fact]
        public void AirFlowRatesAreConvertedToCubicMetresPerHourOfTheRoom()
        {
            using (var program = new OpenProject())
            {
                var room = program.AddBox(5, 4, 3).Room;
                var variant = program.Variant;
                // The figures the geometry engine stores for the room.
                room.SetVolume(VolumeType.InternalDimensionsBelowPlenum, 60, variant);
                // The conversions below use this volume of 60 m³ and floor area of 20 m².
                room.GetMainBuildingParts().Single(p => p.IsFloor(room)).SetArea(room, AreaType.InternalDimensionsBelowPlenum, 20, variant);

                double ToMeter3PerHour(double flowRate, FlowRateUnit unit) =>
                    room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.HeatLoss, new AirFlowRateValue(flowRate, unit), variant);

                // 2 air changes per hour × 60 m³ = 120 m³/h.
                Assert.Equal(120, ToMeter3PerHour(2, FlowRateUnit.PerHour), 6);
                // 0.9 dm³/s per m² × 20 m² = 18 dm³/s, × 3.6 = 64.8 m³/h.
                Assert.Equal(64.8, ToMeter3PerHour(0.9, FlowRateUnit.DeciMeter3PerSecPerMeter2Floor), 6);
                Assert.Equal(36, ToMeter3PerHour(10, FlowRateUnit.DeciMeter3PerSec), 6);
                // 10 dm³/s × 3.6 and 0.01 m³/s × 3600 both give 36 m³/h.
                Assert.Equal(36, ToMeter3PerHour(0.01, FlowRateUnit.Meter3PerSec), 6);
            }
        }

        [Fact]
        public void ARoomTakesItsConstructionsFromItsTemplateByOrientationUntilItIsOverridden()
        {
            using (var program = new OpenProject())
            {
                var north = program.AddConstruction(ConstructionType.Wall, 300);
                var east = program.AddConstruction(ConstructionType.Wall, 250);
                var template = new ArchitecturalTemplate();
                // The extended facades must be switched on for the per-orientation constructions
                // to be used.
                template.Data.Envelope.Facades.IsExtended = true;
                template.Data.Envelope.Facades.Extended.Constructions.ConstructionNorth = north;
                template.Data.Envelope.Facades.Extended.Constructions.ConstructionEast = east;
                // The template is added before the box, and the new room takes it up as its
                // template data.
                program.Version.Templates.ArchitecturalTemplates.Add(template);
                var room = program.AddBox(5, 4, 3).Room;
                var walls = room.GetMainBuildingParts().Where(p => p.BuildingPartType == BuildingPartType.Wall).ToList();

                Assert.Same(template, room.Architectural.TemplateData);
                // Orientation 0 from north is the north wall; orientation 90 is the east wall.
                Assert.Same(north, walls.Single(w => w.GetOrientationFromNorth(room) == 0).GetActualConstruction(program.Variant));
                Assert.Same(east, walls.Single(w => w.GetOrientationFromNorth(room) == 90).GetActualConstruction(program.Variant));

                // The override is made and committed in an undo-area transaction, so that Undo can
                // reverse it.
                using (program.Area.Start("Override"))
                {
                    room.Architectural.IsOverriden = true;
                    program.Area.Commit();
                }
                // Once overridden, the room uses its own architectural data, which has no
                // construction set.
                Assert.Null(walls.First().GetActualConstruction(program.Variant));

                program.Area.Undo();
                // After undo the room's actual architectural data is the template's again.
                Assert.Same(template.Data, room.GetActualArchitectural(program.Variant));
            }
        }

        [Fact]
        public void UndoingTheSwitchBackToTheTemplateRestoresTheOwnData()
        {
            using (var program = new OpenProject())
            {
                var aspect = new VariantAspect<VentilationData>(null, new VentilationTemplate { Data = new VentilationData() });
                aspect.IsOverridden = true;
                var own = aspect.Custom;
                // Switching on exposes the aspect's own Custom data; switching off returns the
                // aspect to the template.
                aspect.IsOverridden = false;

                // The undo reverses only the switch back to the template, so the aspect's own data
                // is active again as the same instance.
                program.Area.Undo();

                Assert.Same(own, aspect.Actual);
            }
        }
    }
}
