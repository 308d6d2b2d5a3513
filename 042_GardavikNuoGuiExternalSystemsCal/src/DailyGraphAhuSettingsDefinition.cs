/*
 * Ahu-specific pair of a daily-graph settings definition and its value-list render definition.
 * Each one only fixes a type identifier, and its typed constructor parameter ensures it is paired
 * with the Ahu image or the Ahu settings.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.Plugin.Framework;

    public class DailyGraphAhuSettingsValueListDefinition : DailyGraphSettingsValueListDefinition
    {
        public override Guid TypeId => new Guid("5233A0D7-5CFB-4586-8D48-CFB66DC69245");

        public DailyGraphAhuSettingsValueListDefinition(DailyGraphAhuSettingsDefinition dailyGraphSettingsDefinition)
            : base(dailyGraphSettingsDefinition)
        {
        }
    }

    public class DailyGraphAhuSettingsDefinition : DailyGraphSettingsDefinition
    {
        /// <summary>
        /// Initialised once per instance, unlike the expression-bodied identifiers elsewhere, but
        /// the value is the same for every instance.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("9232C7FC-D728-4E2A-993D-6DCF7E89E80C");

        public DailyGraphAhuSettingsDefinition(DailyGraphAhuImageDefinition dailyGraphImageDefinition)
            : base(dailyGraphImageDefinition)
        {
        }
    }
}
