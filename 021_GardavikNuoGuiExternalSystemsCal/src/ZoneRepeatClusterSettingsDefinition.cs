/*
 * Provides the settings definitions for the zone and room repeat clusters. Each borrows its
 * caption from the cluster definition it was given and shows its settings in a repeat-cluster
 * settings view built with that caption. Each definition caches the first settings object it
 * creates and hands that same object back on later requests, so all consumers of one definition
 * share one settings instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Views.Plugin;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class ZoneRepeatClusterSettingsDefinition : SettingsDefinition<ZoneRepeatClusterSettings>
    {        
        private readonly DefinitionBase _zoneRepeatClusterDefinition;        

        public override Guid TypeId { get; } = new Guid("5DB52AB6-D055-46D1-89B8-E8AFCD087C7A"); 

        private ZoneRepeatClusterSettings _settings;        
        
        public ZoneRepeatClusterSettingsDefinition(DefinitionBase zoneRepeatClusterDefinition)
        {
            _zoneRepeatClusterDefinition = zoneRepeatClusterDefinition;
        }

        /// <summary>
        /// Read from the cluster definition on each access, so the two captions can't drift apart.
        /// </summary>
        public override string Caption => _zoneRepeatClusterDefinition.Caption;

        public override IDataView CreateControl()
        {
            return new RepeatClusterSettingsView(Caption);
        }

        protected override ZoneRepeatClusterSettings CreateTypedData()
        {
            //We're only allowing creation of a single instance of the settings object
            if (_settings != null)
            {
                // Example: the first call creates and stores the object; a second call returns
                // that same reference rather than a new, empty one.
                return _settings;
            }

            _settings = new ZoneRepeatClusterSettings();
            return _settings;
        }               
    }

    public class RoomRepeatClusterSettingsDefinition : SettingsDefinition<RoomRepeatClusterSettings>
    {
        private readonly DefinitionBase _roomRepeatClusterDefinition;

        public override Guid TypeId { get; } = new Guid("0F6C9D71-FE01-4E88-9A44-826747131E9A"); 

        private RoomRepeatClusterSettings _settings;

        public RoomRepeatClusterSettingsDefinition(DefinitionBase roomRepeatClusterDefinition)
        {
            _roomRepeatClusterDefinition = roomRepeatClusterDefinition;
        }

        public override string Caption => _roomRepeatClusterDefinition.Caption;

        public override IDataView CreateControl()
        {
            return new RepeatClusterSettingsView(Caption);
        }

        protected override RoomRepeatClusterSettings CreateTypedData()
        {
            //We're only allowing creation of a single instance of the settings object
            if (_settings != null)
            {
                // Same caching as the zone variant, kept in a separate field, so room and zone
                // settings are never the same object.
                return _settings;
            }

            _settings = new RoomRepeatClusterSettings();
            return _settings;
        }               
    }
}
