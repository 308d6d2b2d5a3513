using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Tests
{
    /// <summary>
    /// One building whose template sets the floor, roof and wall constructions and whose rooms share one AHU, the
    /// settings of the test's app.config, and the plug-in host with the host's project, construction, building part,
    /// organization and model modules and the given calculation module. The building and AHU group definitions, which no
    /// host module exposes yet, are handed in as in the sibling test.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject(Construction floor, Construction roof, Construction wall, ModuleBase calculationModule)
        {
            using (var summary = File.Create(Path.Combine(Folder, "ra2008t1.xml")))
            {
                new XmlSerializer(typeof(ClimateSummary)).Serialize(summary, new ClimateSummary { Id = "ra2008t1", Name = "Test year", BaseFileName = "ra2008t1.dat", Latitude = 52.1, PeriodStart = new DateTime(1964, 1, 1), PeriodLength = 366 });
            }
            // A year of hourly weather: date, hour, temperature, humidity and global radiation, warm by day.
            File.WriteAllLines(Path.Combine(Folder, "ra2008t1.dat"), Enumerable.Range(0, 366 * 24).Select(h => new DateTime(1964, 1, 1).AddHours(h))
                .Select(t => $"{t:yyyyMMdd} {t.Hour} {15 + 8 * Math.Sin((t.Hour - 9) * Math.PI / 12)} 70 {Math.Max(0, 600 * Math.Sin((t.Hour - 6) * Math.PI / 12))}"));
            // No flexible reports: the host here has no report producer.
            Open(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "ClimateFiles", Folder }, { "TempLocation", Folder } }), new UserSettings { EnableFlexibleReports = false });
            var hostModules = new ModuleBase[] { new NativeProjectModule(), new NativeConstructionModule(), new NativeBuildingPartModule(), new NativeOrganizationModule() };
            JoinHost(new ObservableCollection<DefinitionBase> { new BuildingGroupDefinition(), new EpgSpaceGroupDefinition(), new AhuGroupDefinition() }, hostModules, calculationModule);
            AddBuilding(floor, roof, wall, AddAhu());
        }
    }
}
