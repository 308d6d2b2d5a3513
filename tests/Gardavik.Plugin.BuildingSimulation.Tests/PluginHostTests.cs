/*
 * Copies the built simulation plugin into a Plugins subfolder of a fresh temp directory, with the
 * framework assembly at the root. It then checks that the plugin info provider finds exactly this
 * plugin file and its single module, with the expected ids and display name.
 */
using System;
using System.IO;
using System.Linq;
using Gardavik.Plugin.Host;
using Xunit;

namespace Gardavik.Plugin.BuildingSimulation.Tests
{
    public class PluginHostTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new name, and Dispose removes the directory with everything in
        /// it.
        /// </summary>
        private readonly string _pluginDirectory = Path.Combine(Path.GetTempPath(), "GardavikPlugins_" + Guid.NewGuid().ToString("N"));

        public PluginHostTests()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(_pluginDirectory, "Plugins"));
            File.Copy(Path.Combine(baseDirectory, "Gardavik.Plugin.BuildingSimulation.dll"), Path.Combine(_pluginDirectory, "Plugins", "Gardavik.Plugin.BuildingSimulation.dll"));
            // The framework assembly sits at the root but is not counted as a plugin file, as
            // Assert.Single below requires.
            File.Copy(Path.Combine(baseDirectory, "Gardavik.Plugin.Framework.dll"), Path.Combine(_pluginDirectory, "Gardavik.Plugin.Framework.dll"));
        }

        public void Dispose()
        {
            Directory.Delete(_pluginDirectory, true);
        }

        [Fact]
        public void FindsTheBuildingSimulationPluginAndItsModule()
        {
            var provider = new PluginInfoProvider();

            var pluginFile = Assert.Single(provider.FindPluginFiles(_pluginDirectory));
            var module = Assert.Single(provider.FindModules(pluginFile.FilePath));

            Assert.Equal(new Guid("965c3219-c5ef-4412-85e4-b7a6b9e925d3"), pluginFile.Id);
            Assert.Equal(typeof(Module), module.ModuleType);
            Assert.Equal(new Guid("3B524645-E7D0-40F1-B957-82D386E5906B"), module.Id);
            Assert.Equal("Gardavik building simulation plugin", module.DisplayName);
        }
    }
}
