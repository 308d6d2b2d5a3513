using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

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
    }
}
