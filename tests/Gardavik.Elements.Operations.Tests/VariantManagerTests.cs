/*
 * Duplicating a variant copies each room's aspect data into separate objects for the copy.
 * Changing the current variant publishes the old variant and switches the room's actual data.
 * Removing variants then follows the rule that the current one cannot go.
 */
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Xunit;

namespace Gardavik.Elements.Operations.Tests
{
    public class VariantManagerTests
    {
        [Fact]
        public void ADuplicatedVariantCarriesTheAspectsOfItsOriginalAndCanBeRemovedAgain()
        {
            using (var program = new ProgramSetup())
            {
                var room = new Room();
                program.Version.Rooms.Add(room);
                var baseVariant = program.Version.CurrentVariant;
                // Set before duplicating, so the copy must carry Kitchen.
                room.Organisation.ActualData.RoomType = RoomType.Kitchen;

                var copy = program.VariantManager.DuplicateVariant(baseVariant);

                Assert.Equal(new[] { baseVariant, copy }, program.Version.Variants);
                Assert.Contains(baseVariant.Name, copy.Name);
                Assert.Equal(RoomType.Kitchen, room.Organisation.GetActualData(copy).RoomType);
                // The copy has its own data object, not a shared one.
                Assert.NotSame(room.Organisation.GetActualData(baseVariant), room.Organisation.GetActualData(copy));

                VariantChange change = null;
                // Captures the event argument to check which variant was left.
                program.EventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(x => change = x);
                program.VariantManager.ChangeCurrentVariant(copy);
                Assert.Same(copy, program.Version.CurrentVariant);
                Assert.Same(baseVariant, change.OldVariant);
                Assert.Same(room.Organisation.GetActualData(copy), room.Organisation.ActualData);

                // The copy is now current, so removing it throws. Removing the base variant
                // succeeds and leaves one aspect per room.
                Assert.Throws<ElementsException>(() => program.VariantManager.RemoveVariant(copy));
                program.VariantManager.RemoveVariant(baseVariant);

                Assert.Equal(new[] { copy }, program.Version.Variants);
                Assert.Single(room.Organisation.VariantAspects);
            }
        }
    }
}
