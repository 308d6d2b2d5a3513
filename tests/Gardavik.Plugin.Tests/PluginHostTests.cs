/*
 * Checks the plugin info provider against a fresh temp directory. The directory holds the
 * ventilation plugin one folder down, the framework assembly at the root and a text file named
 * like an assembly. The provider must search subfolders, pass over the framework and the
 * unreadable file without throwing, and report each plugin file's modules with their ids and
 * display names. Each test instance gets its own directory, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Host;
using Gardavik.Plugin.Ventilation.VentilationCheck;
using Xunit;

namespace Gardavik.Plugin.Tests
{
    public class PluginHostTests : IDisposable
    {
        private readonly string _pluginDirectory = Path.Combine(Path.GetTempPath(), "GardavikPlugins_" + Guid.NewGuid().ToString("N"));

        public PluginHostTests()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(_pluginDirectory, "Sub"));
            File.Copy(Path.Combine(baseDirectory, "Gardavik.Plugin.Ventilation.dll"), Path.Combine(_pluginDirectory, "Sub", "Gardavik.Plugin.Ventilation.dll"));
            File.Copy(Path.Combine(baseDirectory, "Gardavik.Plugin.Framework.dll"), Path.Combine(_pluginDirectory, "Gardavik.Plugin.Framework.dll"));
            // This file is not an assembly image, and FindPluginFiles must pass over it rather
            // than fail.
            File.WriteAllText(Path.Combine(_pluginDirectory, "NotAnAssembly.dll"), "no image");
        }

        public void Dispose()
        {
            Directory.Delete(_pluginDirectory, true);
        }

        [Fact]
        public void FindsThePluginFileAndItsModulesTheWayTheProgramDoes()
        {
            var provider = new PluginInfoProvider();

            var pluginFiles = provider.FindPluginFiles(_pluginDirectory);
            // Modules are gathered from the path of each plugin file found.
            var modules = pluginFiles.SelectMany(pf => provider.FindModules(pf.FilePath)).ToArray();

            var pluginFile = Assert.Single(pluginFiles);
            Assert.Equal(new Guid("255ab3a5-4801-4098-bf22-2280df27d3d4"), pluginFile.Id);
            Assert.Equal("Gardavik.Plugin.Ventilation.dll", Path.GetFileName(pluginFile.FilePath));
            // The ventilation plugin carries three modules; only the check module is examined in
            // detail.
            Assert.Equal(3, modules.Length);
            var check = Assert.Single(modules, m => m.ModuleType == typeof(VentilationCheckModule));
            Assert.Equal(new Guid("34EFE6BA-8ECB-437F-A555-48B53399E56E"), check.Id);
            Assert.Equal("Ventilation check", check.DisplayName);
        }

        [Fact]
        public void FindsTheReverberationTimeAndMockPluginsBesideTheOthers()
        {
            foreach (var fileName in new[] { "Gardavik.Plugin.ReverberationTime.dll", "Gardavik.Plugin.PluginMock1.dll" })
            {
                // Both extra assemblies go to the root, next to the framework.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), Path.Combine(_pluginDirectory, fileName));
            }
            var provider = new PluginInfoProvider();

            var pluginFiles = provider.FindPluginFiles(_pluginDirectory);
            var modules = pluginFiles.SelectMany(pf => provider.FindModules(pf.FilePath)).ToArray();

            // The ventilation plugin plus the two copied files make three; the framework and the
            // text file are still left out.
            Assert.Equal(3, pluginFiles.Count);
            var reverberationTime = Assert.Single(modules, m => m.ModuleType == typeof(ReverberationTime.Module));
            Assert.Equal(new Guid("3BFC2331-9B9D-4B38-80E9-AF32AB1A70F0"), reverberationTime.Id);
            Assert.Equal("Reverberation time", reverberationTime.DisplayName);
            var mock = Assert.Single(modules, m => m.ModuleType == typeof(PluginMock1.ModuleOne));
            Assert.Equal(new Guid("DE07EDDD-EB82-4F05-B630-FA3EFB72CD64"), mock.Id);
            Assert.Equal("Plugin mock 1, module one", mock.DisplayName);
            ((ModuleBase)Activator.CreateInstance(mock.ModuleType)).Validate();
        }

        [Fact]
        public void MissingPluginDirectoryYieldsNoPlugins()
        {
            // A directory that does not exist gives an empty result instead of an exception.
            Assert.Empty(new PluginInfoProvider().FindPluginFiles(Path.Combine(_pluginDirectory, "Missing")));
        }
    }
}
