using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Tests
{
    /// <summary>
    /// One building whose template sets the floor, roof and wall constructions, the settings of the test's app.config,
    /// and the plug-in host with the model module and the given calculation module.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject(Construction floor, Construction roof, Construction wall, ModuleBase calculationModule)
        {
            using (var summary = File.Create(Path.Combine(Folder, "ra2008t1.xml")))
            {
                new XmlSerializer(typeof(ClimateSummary)).Serialize(summary, new ClimateSummary { Id = "ra2008t1", BaseFileName = "ra2008t1.dat", Latitude = 52.1 });
            }
            File.WriteAllText(Path.Combine(Folder, "ra2008t1.dat"), "");
            Open(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "ClimateFiles", Folder }, { "TempLocation", Folder } }), new UserSettings());
            JoinHost(new ObservableCollection<DefinitionBase> { new BuildingGroupDefinition(), new EpgSpaceGroupDefinition() }, new ModuleBase[0], calculationModule);
            AddBuilding(floor, roof, wall);
        }

        /// <summary>
        /// A box east of the given box at the origin, in a second building, its west wall stitched to that box's east wall,
        /// the shared wall of the given construction.
        /// </summary>
        public Room AddNeighbourInOtherBuilding(Room room, double width, double depth, double height, Construction wall)
        {
            var neighbour = AddCell(width, 0, width, depth, height, AreaType.CentreToCentreDimensions).Room;
            var other = new Building();
            using (Area.Start("Neighbour"))
            {
                room.Cell.Faces[3].CreateStitch(neighbour.Cell.Faces[1]);
                room.Cell.Faces[3].BuildingPart.HasConstruction = true;
                room.Cell.Faces[3].BuildingPart.Construction = wall;
                other.SetNumberedName(Version.Buildings);
                Version.Buildings.Add(other);
                Building.DeassociateRoom(neighbour);
                other.AssociateRoom(neighbour);
                Area.Commit();
            }
            return neighbour;
        }
    }
}
