/*
 * Describes the top-level formatted report. It carries the icon, processing and layout attributes,
 * and takes its caption and module names from resources. It also holds the cluster definition and
 * the text-results definition given to its constructor.
 */
using System;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Properties = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Report)]
    [Process(RenderingType = RenderingType.PlaceholderReport)]
    [Layout(SuppressCaption = true)]
    public class FormattedReportDefinition : FormattedReportWithTextResultsDefinition
    {
        public override Guid TypeId { get; } = new Guid("B95BA2BF-C37F-4BFF-9CA3-06E6E30D3D76");

        public FormattedReportDefinition(ClusterDefinitionBase clusterDefinition, ReportTextResultsDefinitionBase reportTextResultsDefinition)
        {
            // Both arguments are stored unchanged and served through the read-only
            // ClusterDefinition and ReportTextResultsDefinition properties.
            ClusterDefinition = clusterDefinition;
            ReportTextResultsDefinition = reportTextResultsDefinition;
        }

        public override string Caption => Properties.Resources.BuildingSimulation_Report;

        public override string ModuleShortName => Properties.PublicResources.BuildingSimulation_DisplayName;

        public override string ModuleLongName => Properties.Resources.ModuleLongName;

        /// <summary>
        /// No version string is supplied, so callers receive null here.
        /// </summary>
        public override string Version => null;

        public override ClusterDefinitionBase ClusterDefinition { get; }

        public override ReportTextResultsDefinitionBase ReportTextResultsDefinition { get; }
    }
}
