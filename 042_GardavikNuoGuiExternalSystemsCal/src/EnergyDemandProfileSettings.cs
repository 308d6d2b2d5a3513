/*
 * Provides display settings for an energy demand profile chart and a value list table that
 * presents them. The settings definition takes its caption from the chart image definition it
 * wraps. It creates one EnergyDemandDisplaySettings object on first request and returns that same
 * object afterwards. The value list definition copies the caption and coupling of a given settings
 * definition. It shows a single column, read by reflection, for the settings' PeriodType property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class EnergyDemandProfileSettingsDefinition : SettingsDefinition<EnergyDemandDisplaySettings>
    {
        private readonly EnergyDemandProfileImageDefinition _chartImageDefinition;

        public override Guid TypeId => new Guid("B01A5562-AD88-4176-A5E8-694E8C21D9BF");

        public EnergyDemandProfileSettingsDefinition(EnergyDemandProfileImageDefinition chartImageDefinition)
        {
            _chartImageDefinition = chartImageDefinition;
        }

        public override string Caption => _chartImageDefinition.Caption;

        /// <summary>
        /// Caching in _settings means every call on the same definition returns one shared object,
        /// so edits made through it persist for the life of this definition.
        /// </summary>
        protected override EnergyDemandDisplaySettings CreateTypedData()
        {
            if (_settings != null)
            {
                return _settings;
            }

            _settings = new EnergyDemandDisplaySettings();

            return _settings;
        }

        private EnergyDemandDisplaySettings _settings;
    }

    [TableLayout(SuppressCaption = true, SuppressContainerColumns = true, ShowAsValueList = true)]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global", Justification = "Instantiated via reflection.")]
    public class EnergyDemandProfileSettingsValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId => new Guid("AA044474-4DE9-4DFE-854B-8EE9C5490E05");

        public EnergyDemandProfileSettingsValueListDefinition(EnergyDemandProfileSettingsDefinition settingsDefinition)
        {
            if (settingsDefinition == null)
            {
                throw new ArgumentNullException(nameof(settingsDefinition));
            }

            Caption = settingsDefinition.Caption;
            // Reusing the settings coupling keeps the table bound at the same level as the
            // settings data it shows.
            CouplingSpecification = settingsDefinition.CouplingSpecification;
            var properties = settingsDefinition.DataType;
            // The column is resolved by reflection on the settings data type, with position 0 as
            // the only column.
            Columns.Add(new TableColumn(settingsDefinition, properties.GetProperty(nameof(EnergyDemandDisplaySettings.PeriodType)), 0d));
        }

        public override string Caption { get; }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
