/*
 * Saving is refused while a room's aspect is overridden but has no custom data. The check runs
 * once on a valid project and once after that one change.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Xunit;

namespace Gardavik.Elements.Operations.Tests
{
    public class ProjectPersistValidatorTests
    {
        [Fact]
        public void AnOverriddenRoomAspectWithoutDataStopsTheProjectFromBeingSaved()
        {
            using (var program = new ProgramSetup())
            {
                var room = new Room();
                program.Version.Rooms.Add(room);
                var validator = new ProjectPersistValidator();
                Assert.Empty(validator.Validate(program.ProjectManager.CurrentProject));

                // Single asserts that the room's emission aspect has exactly one variant aspect.
                var variantAspect = room.Emission.VariantAspects.Single();
                variantAspect.IsOverridden = true;
                // Overridden with no custom data yields exactly one validation message.
                variantAspect.Custom = null;

                Assert.Single(validator.Validate(program.ProjectManager.CurrentProject));
            }
        }
    }
}
