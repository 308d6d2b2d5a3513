/*
 * Checks consistency rules of the project model inside an open project. These cover the collective
 * hot water system type and lookups of parent groups that fail. They also cover the usage area
 * correction of a zone and the occupancy level of a parking room.
 */
using System;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class ModelConsistencyTests
    {
        [Fact]
        public void ACollectiveHotWaterHeatExchangerWithStorageTakesNoExchangerWithoutStorageBesideIt()
        {
            using (new OpenProject())
            {
                // The generation is collective, so the generators' collective subtypes decide the
                // hot water system type.
                var generation = new GenerationData { SystemUse = SystemIntegrationType.Collective };
                // Adds a hot water generator of the given collective subtype to this generation.
                void AddExchanger(DomesticHotWaterGeneratorTypeCollective subtype)
                {
                    var generator = new Generator(generation) { Type = GeneratorType.DomesticHotWaterGenerator };
                    generator.DomesticHotWaterGeneratorData.SubtypeCollective = subtype;
                    generation.Generators.Add(generator);
                }

                AddExchanger(DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage);
                // A lone exchanger with storage gives the indirect system with storage.
                Assert.Equal(DhwSystemType.CollectiveIndirectWithStorage, generation.GetDhwSystemType());

                AddExchanger(DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithoutStorage);
                // When an exchanger without storage is placed beside it, reading the system type
                // fails. The raised diagnostic carries the rule's error key as its event id.
                var error = Assert.Throws<DiagnosticException>(() => generation.GetDhwSystemType());
                Assert.Equal(ErrorKey.GenerationDataOnlyHeatExchangerWithStorageAllowed, error.LogEvent.Id);
            }
        }

        // Removing a room or group from the project deassociates it from each of these parents.
        [Fact]
        public void ALookupThatFindsNoParentGroupAddsNoParentGroup()
        {
            using (var program = new OpenProject())
            {
                var room = program.AddBox(5, 4, 3).Room;
                var group = new GroupOfRooms(Guid.NewGuid());
                program.Version.Groups.Add(group);
                // The room's parents are taken before the lookups, so that any group added by a
                // failed lookup would show up below.
                var roomParents = room.GetParentGroups().ToArray();

                // An unknown id finds no parent for either the room or the group.
                Assert.False(room.TryGetParentGroup(Guid.NewGuid(), out _));
                Assert.False(group.TryGetParentGroup(Guid.NewGuid(), out _));

                // The failed lookups left the parent lists as they were.
                Assert.Equal(roomParents, room.GetParentGroups());
                Assert.Empty(group.GetParentGroups());
            }
        }

        [Fact]
        public void AUsageAreaOverrideOnAZoneWithoutUsageAreaLeavesTheRoomAreasAsTheyAre()
        {
            using (var program = new OpenProject())
            {
                var zone = new EpgSpace();
                // The zone's own usage area of 80 is switched on, but the zone has no usage area
                // from rooms to scale.
                zone.ZoneData.HasUserDefinedUsageArea = true;
                zone.ZoneData.UsageArea = 80;

                // A factor of 1.0 leaves the room areas unchanged.
                Assert.Equal(1.0, (double)zone.ZoneData.UsageAreaCorrectionFactor(program.Variant));
            }
        }

        [Fact]
        public void AParkingForMotorVehiclesOfOtherUsageTakesItsOccupancyLevel()
        {
            using (new OpenProject())
            {
                var organisation = new OrganisationData
                {
                    UsageFunction = UsageFunction.OtherFunction,
                    RoomType = RoomType.ParkingOfMotorVehicles,
                    OccupancyLevel = OccupancyLevel.B3,
                };

                // A parking room of other usage returns the occupancy level set on it, and marks
                // that level as relevant.
                Assert.Equal(OccupancyLevel.B3, organisation.GetActualOccupancyLevel(out var isRelevant));
                Assert.True(isRelevant);
            }
        }
    }
}
