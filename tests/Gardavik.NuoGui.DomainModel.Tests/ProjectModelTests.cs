/*
 * Checks how a room is set up inside a project that has a building and an architectural template.
 * The room takes the building and the template, six main building parts, and heights that follow
 * from the template's floor and roof constructions. The file also checks the text shown for a
 * ventilation system type.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class ProjectModelTests
    {
        [Fact]
        public void RoomHeightsFollowTheFloorAndRoofConstructionsOfItsTemplate()
        {
            using (var program = new OpenProject())
            {
                var version = program.Version;
                var template = new ArchitecturalTemplate();
                template.Data.Envelope.Floors.Construction = program.AddConstruction(ConstructionType.Floor, 200);
                template.Data.Envelope.FlatRoofs.Construction = program.AddConstruction(ConstructionType.FlatRoof, 300);
                // The template is added before the building is given its default templates, so
                // that the template is among the defaults.
                version.Templates.ArchitecturalTemplates.Add(template);
                var building = new Building();
                building.SetNumberedName(version.Buildings);
                // The default templates are set before the building is added, so a room created
                // later inherits them.
                version.SetDefaultTemplates(building);
                version.Buildings.Add(building);

                var room = program.AddBox(5, 4, 3).Room;

                Assert.Same(building, room.GetBuilding());
                Assert.Same(template, room.Architectural.TemplateData);
                // A box has four walls, a floor and a roof.
                Assert.Equal(6, room.GetMainBuildingParts().Count);
                // The same room gives 3.0 from centre to centre, 2.7 internally below the plenum
                // and 3.5 externally. The floor and roof constructions account for the
                // differences.
                Assert.Equal(3.0, room.GetMaxHeight(LengthType.CentreToCentreDimensions, program.Variant), 6);
                Assert.Equal(2.7, room.GetMaxHeight(LengthType.InternalDimensionsBelowPlenum, program.Variant), 6);
                Assert.Equal(3.5, room.GetMaxHeight(LengthType.ExternalDimensions, program.Variant), 6);
            }
        }

        // The emission and air handling screens show this text as the ventilation system; it began with a description.
        [Fact]
        public void TheVentilationSystemReadsAsSystemAndItsType()
        {
            // The second argument is true, and the expected text puts the type in brackets after
            // the system letter.
            Assert.Equal("System C (Exhaust (Type C))", AhuData.GetVentilationSystemTypeAsString(VentilationSystemType.C, true));
        }
    }
}
