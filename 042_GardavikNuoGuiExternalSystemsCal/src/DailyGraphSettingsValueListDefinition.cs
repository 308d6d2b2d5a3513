/*
 * Abstract base for value-list tables that show the calendar date and period of daily-graph
 * settings. It copies its caption and coupling from the settings definition it is given and binds
 * two columns to that definition's data type.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Reflection;

    using Gardavik.Plugin.Framework;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;

    [Gardavik.ComponentModel.DataAnnotations.TableLayout(SuppressCaption = true, SuppressContainerColumns = true, ShowAsValueList = true)]
    public abstract class DailyGraphSettingsValueListDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Caption and coupling are copied once here, so later changes on the settings definition
        /// are not reflected.
        /// </summary>
        protected DailyGraphSettingsValueListDefinition([Presenters.Library.Annotations.NotNull] DailyGraphSettingsDefinition dailyGraphSettingsDefinition)
        {
            if (dailyGraphSettingsDefinition == null)
            {
                throw new ArgumentNullException(nameof(dailyGraphSettingsDefinition));
            }

            Caption = dailyGraphSettingsDefinition.Caption;
            CouplingSpecification = dailyGraphSettingsDefinition.CouplingSpecification;

            Type type = dailyGraphSettingsDefinition.DataType;
            // Columns use nameof, so a property rename on DailyGraphDisplaySettings updates these
            // lookups at compile time.
            Columns.Add(new TableColumn(dailyGraphSettingsDefinition, type.GetProperty(nameof(DailyGraphDisplaySettings.CalendarDate)), 0));
            Columns.Add(new TableColumn(dailyGraphSettingsDefinition, type.GetProperty(nameof(DailyGraphDisplaySettings.Period)), 1));
        }

        public override string Caption { get; }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
