using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Tests
{
    /// <summary>
    /// One building whose template sets the floor, roof and wall constructions and whose rooms share one AHU, the
    /// settings of the test's app.config, and the plug-in host with the host's project, construction, building part,
    /// organization and model modules and the given calculation module. The building, building complex and AHU group
    /// definitions and the building complex aspect, which no host module exposes yet, are handed in.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject(Construction floor, Construction roof, Construction wall, ModuleBase calculationModule)
        {
            // No flexible reports: the host here has no report producer.
            Open(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "TempLocation", Folder } }), new UserSettings { EnableFlexibleReports = false });
            // The 2023 method always stores formatted reports, which need the program's report views; 2017 without them does not.
            Version.Settings.HeatLossCalculationSettings.CalculationMethod = HeatLossCalculationMethod.Method2017;
            Version.Settings.EnableFlexibleReports = false;
            var buildings = new BuildingGroupDefinition();
            var complex = new BuildingComplexGroupDefinition(buildings);
            var hostModules = new ModuleBase[] { new Exposing(new BuildingComplexAspectDefinition(complex)), new NativeProjectModule(), new NativeConstructionModule(), new NativeBuildingPartModule(), new NativeOrganizationModule() };
            JoinHost(new ObservableCollection<DefinitionBase> { buildings, complex, new EpgSpaceGroupDefinition(), new AhuGroupDefinition() }, hostModules, calculationModule);
            AddBuilding(floor, roof, wall, AddAhu());
            // A building joins a building complex when the project is opened, as on loading a saved project.
            Reopen();
        }

        /// <summary>Hands in the building complex aspect, which no host module exposes yet.</summary>
        private class Exposing : ModuleBase
        {
            public Exposing(AspectDefinitionBase definition) => AspectDefinitions.Add(definition);

            public override IEnumerable<DefinitionBase> GetExposedDefinitions() => AspectDefinitions;

            public override IEnumerable<Type> RequiredExternalDefinitionTypes => new Type[0];

            public override ReportDefinitionBase DefaultReportDefinition => null;

            public override CalculationDefinitionBase CalculationDefinition => null;
        }
    }
}
