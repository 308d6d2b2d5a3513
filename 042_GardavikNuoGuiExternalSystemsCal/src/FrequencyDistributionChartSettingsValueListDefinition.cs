/*
 * Value-list table showing the period type, temperature type and temperature limit of a
 * frequency-distribution chart's settings. It copies its caption and coupling from the settings
 * definition and binds three ordered columns to that definition's data type.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Reflection;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Plugin.Framework;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;

    [Gardavik.ComponentModel.DataAnnotations.TableLayout(SuppressCaption = true, SuppressContainerColumns = true, ShowAsValueList = true)]
    public class FrequencyDistributionChartSettingsValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId => new Guid("23D18575-C2B9-4D64-925F-D2B2AE660E9F");

        /// <summary>
        /// The explicit null check backs the NotNull annotation, so a null argument fails with
        /// ArgumentNullException.
        /// </summary>
        public FrequencyDistributionChartSettingsValueListDefinition([Presenters.Library.Annotations.NotNull] FrequencyDistributionChartSettingsDefinition settingsDefinition)
        {
            if (settingsDefinition == null)
            {
                throw new ArgumentNullException(nameof(settingsDefinition));
            }

            // Caption and coupling are copied at construction and do not follow later changes.
            Caption = settingsDefinition.Caption;
            CouplingSpecification = settingsDefinition.CouplingSpecification;

            Type type = settingsDefinition.DataType;

            // Column indexes 0 to 2 fix the display order; nameof keeps the property names in step
            // with the settings type.
            Columns.Add(new TableColumn(settingsDefinition, type.GetProperty(nameof(FrequencyDistributionDisplaySettings.PeriodType)), 0));
            Columns.Add(new TableColumn(settingsDefinition, type.GetProperty(nameof(FrequencyDistributionDisplaySettings.TemperatureType)), 1));
            Columns.Add(new TableColumn(settingsDefinition, type.GetProperty(nameof(FrequencyDistributionDisplaySettings.TemperatureLimit)), 2));
        }

        public override string Caption { get; }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
