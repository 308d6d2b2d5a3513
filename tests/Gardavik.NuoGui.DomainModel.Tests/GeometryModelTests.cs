/*
 * Checks that re-creating the partner face of a stitch keeps the shared building part with the
 * owning face. Two 5 by 4 by 3 boxes are placed 5 apart, the facing walls are stitched in a
 * committed command, and the partner is then re-created. The test compares the building part count
 * before and after.
 */
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class GeometryModelTests
    {
        // Two rooms side by side share the wall between them; the first room's wall owns the shared part.
        [Fact]
        public void ReCreatingAStitchedFaceLeavesTheSharedPartWithItsOwnerAndNoSparePart()
        {
            using (var program = new OpenProject())
            {
                var owner = program.AddBox(0, 0, 5, 4, 3).Cell.Faces[3];
                var partner = program.AddBox(5, 0, 5, 4, 3).Cell.Faces[1];
                using (program.Area.Start("Stitch"))
                {
                    // The stitch is made inside a committed command, so it stays in place for the
                    // checks that follow.
                    owner.CreateStitch(partner);
                    program.Area.Commit();
                }
                var shared = owner.BuildingPart;
                var parts = program.Version.BuildingParts.Count;

                // Re-creating the partner on its own cell must not create a building part for it
                // or take the shared part away.
                var recreated = partner.ReCreateAndTransferData(partner.Cell);

                Assert.Same(shared, recreated.BuildingPart);
                Assert.Same(owner, shared.Face);
                Assert.Equal(parts, program.Version.BuildingParts.Count);
                // No building part may be left without a face.
                Assert.All(program.Version.BuildingParts, part => Assert.NotNull(part.Face));
            }
        }
    }
}
