/*
 * Checks that the consistency guard keeps the open version in order as items are added to or
 * removed from its collections. Rooms join a building, an EPG space and their groups; each
 * building gets a group; one template stays the default; and groups get parent groups from the
 * definitions. Each test builds a ProgramSetup with the group definitions it needs. It asserts
 * right after each collection change with no further call, so the guard must react to the change
 * itself.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Xunit;

namespace Gardavik.Elements.Operations.Tests
{
    public class ConsistencyGuardTests
    {
        [Fact]
        public void ARoomAddedToTheProjectJoinsABuildingAnEpgSpaceAndItsGroupsAndLeavesThemWhenRemoved()
        {
            // A definition coupled at room level, so each room added gets a group of this kind.
            var zones = new GroupDefinition("Zone", CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room));
            using (var program = new ProgramSetup(zones))
            {
                var room = new Room();
                program.Version.Rooms.Add(room);

                // Single asserts that adding the room left exactly one building, and that building
                // becomes the calculated one.
                var building = program.Version.Buildings.Single();
                Assert.True(building.UseInCalculations);
                Assert.Same(building, program.Version.CalculatedBuilding);
                Assert.Equal(new[] { room }, building.GetRooms());
                Assert.True(program.Version.EpgSpaces.Single().IsAssociatedToRoom(room));
                // Parent groups are looked up by the definition's TypeId.
                Assert.True(room.TryGetParentGroup(zones.TypeId, out var zone));
                Assert.Equal(new object[] { room }, zone.GetDataContainers());

                // Removal undoes every membership, including the parent-group links held on the
                // room itself.
                program.Version.Rooms.Remove(room);

                Assert.Empty(building.GetRooms());
                Assert.False(program.Version.EpgSpaces.Single().IsAssociatedToRoom(room));
                Assert.Empty(zone.GetDataContainers());
                Assert.Empty(room.GetParentGroups());
            }
        }

        [Fact]
        public void EachBuildingHasItsOwnGroupWhichGoesWithIt()
        {
            using (var program = new ProgramSetup())
            {
                var first = new Building();
                var second = new Building();
                program.Version.Buildings.Add(first);
                program.Version.Buildings.Add(second);

                // Building groups are reached only through this try-style access on the guard.
                Assert.True(program.Guard.TryGetBuildingGroupAccess(out var access));
                var secondGroup = access.GetOrCreateBuildingGroup(second);
                Assert.NotSame(access.GetOrCreateBuildingGroup(first), secondGroup);
                Assert.True(access.TryGetBuilding(secondGroup, out var found));
                Assert.Same(second, found);
                // Only the first building is used in calculations; the second is not.
                Assert.True(first.UseInCalculations);
                Assert.False(second.UseInCalculations);

                program.Version.Buildings.Remove(second);

                // Removing a building takes its group out of the version's groups, and the first
                // building's group stays.
                Assert.DoesNotContain(secondGroup, program.Version.Groups);
                Assert.Contains(access.GetOrCreateBuildingGroup(first), program.Version.Groups);
            }
        }

        [Fact]
        public void ATemplateCollectionKeepsOneDefaultTemplate()
        {
            using (var program = new ProgramSetup())
            {
                var templates = program.Version.Templates.OrganisationTemplates;
                var first = new OrganizationTemplate();
                var second = new OrganizationTemplate();
                templates.Add(first);
                templates.Add(second);

                // The first template added becomes the default. Removing it passes the flag to the
                // remaining template and clears it on the removed one.
                Assert.True(first.IsDefaultTemplate);
                Assert.False(second.IsDefaultTemplate);

                templates.Remove(first);

                Assert.False(first.IsDefaultTemplate);
                Assert.True(second.IsDefaultTemplate);
            }
        }

        [Fact]
        public void AGroupGetsAParentGroupFromTheDefinitionsAndMembersKnowTheirGroups()
        {
            var rooms = new GroupDefinition("Rooms", CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room));
            // Clusters couple to groups of the Rooms definition, so adding such a group must
            // create a GroupOfGroups parent in the version.
            var clusters = new GroupDefinition("Clusters", CouplingSpecificationFactory.CreateCouplingSpecification(rooms));
            using (var program = new ProgramSetup(rooms, clusters))
            {
                var group = (GroupOfRooms)new GroupFactory().CreateGroup(rooms);
                program.Version.Groups.Add(group);

                Assert.True(group.TryGetParentGroup(clusters.TypeId, out var cluster));
                Assert.IsType<GroupOfGroups>(cluster);
                Assert.Contains(cluster, program.Version.Groups);

                var room = new Room();
                group.Rooms.Add(room);
                Assert.Contains(group, room.GetParentGroups());

                // Removing the group empties its cluster and unlinks its rooms.
                program.Version.Groups.Remove(group);

                Assert.Empty(cluster.GetDataContainers());
                Assert.DoesNotContain(group, room.GetParentGroups());
            }
        }
    }
}
