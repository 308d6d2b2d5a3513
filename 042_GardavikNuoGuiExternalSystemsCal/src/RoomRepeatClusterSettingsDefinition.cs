/*
 * Settings definition for the room repeat cluster. It shows a RepeatClusterSettingsView captioned
 * with the public resource text, and it lazily creates a single RoomRepeatClusterSettings object
 * that it keeps for its whole lifetime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class RoomRepeatClusterSettingsDefinition : SettingsDefinition<RoomRepeatClusterSettings>
    {
        private RoomRepeatClusterSettings _settings;

        public sealed override Guid TypeId { get; } = new Guid("44B4FD30-4A01-4119-83E7-DFCBE282EBE8");

        public RoomRepeatClusterSettingsDefinition()
        {
        }

        public override string Caption => PublicResources.Report_RoomRepeatCluster;

        public override IDataView CreateControl()
        {
            // A new view is built on every call, always with the current Caption.
            return new RepeatClusterSettingsView(Caption);
        }

        protected override RoomRepeatClusterSettings CreateTypedData()
        {
            // The first call creates the settings and later calls return that same instance, so
            // changes made through the view are kept.
            if (_settings != null) return _settings;
            _settings = new RoomRepeatClusterSettings();
            return _settings;
        }
    }
}
