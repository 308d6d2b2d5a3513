using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Tests
{
    /// <summary>
    /// One building whose template sets the floor and roof constructions and a plain wall, a climate of latitude 52.1 in
    /// its folder, and the plug-in host that the calculation modules see: the model module's aspects over the project,
    /// the building and space groups being the definitions that the building module exposes.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject(Construction floor, Construction roof)
        {
            using (var summary = File.Create(Path.Combine(Folder, "ra2008t1.xml")))
            {
                new XmlSerializer(typeof(ClimateSummary)).Serialize(summary, new ClimateSummary { Id = "ra2008t1", BaseFileName = "ra2008t1.dat", Latitude = 52.1 });
            }
            File.WriteAllText(Path.Combine(Folder, "ra2008t1.dat"), "");
            Open(new ApplicationSettings(new NameValueCollection { { "ClimateFiles", Folder } }));
            JoinHost(new ObservableCollection<DefinitionBase> { new BuildingGroupDefinition(), new EpgSpaceGroupDefinition() }, new ModuleBase[0]);
            AddBuilding(floor, roof, new Construction());
        }

        /// <summary>
        /// A horizontal panel of one square metre belonging to the building, as the 3D view places one.
        /// </summary>
        public PvPanel AddPvPanel(double x, double y, double z)
        {
            var geometry = Version.Geometry;
            PvPanel panel;
            using (Area.Start("Add PV panel"))
            {
                var corners = new[] { new Vertex(geometry, x, y, z), new Vertex(geometry, x + 1, y, z), new Vertex(geometry, x + 1, y + 1, z), new Vertex(geometry, x, y + 1, z) };
                panel = new PvPanel(geometry, corners) { Name = "PV", Building = Building };
                geometry.PvPanels.Add(panel);
                Area.Commit();
            }
            return panel;
        }
    }
}
