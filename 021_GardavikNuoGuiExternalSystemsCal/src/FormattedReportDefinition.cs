/*
 * Defines the heat loss calculation's formatted report. It pairs a cluster definition that lays
 * out the report body with a definition for its text results, both passed in through the
 * constructor. Its caption and long module name come from Resources and its short module name from
 * PublicResources. Its attributes give it a report icon, interactive rendering and a hidden
 * caption.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using ProcessAttribute = Gardavik.ComponentModel.DataAnnotations.ProcessAttribute;
using PublicResources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[IconAttribute(IconType = IconType.Report)]
	[ProcessAttribute(RenderingType = RenderingType.Interactive)]
	[LayoutAttribute(SuppressCaption = true)]
	public class FormattedReportDefinition : FormattedReportWithTextResultsDefinition
	{
		public override Guid TypeId { get; } = new Guid("BADF027A-12F0-434C-B1A3-87000BA1FEBF");

		/// <summary>
		/// Both arguments are stored as given, and the matching properties return these same
		/// instances.
		/// </summary>
		public FormattedReportDefinition(ClusterDefinitionBase clusterDefinition, ReportTextResultsDefinitionBase reportTextResultsDefinition)
		{
			ClusterDefinition = clusterDefinition;
			ReportTextResultsDefinition = reportTextResultsDefinition;
		}

		public override string Caption
		{
			get { return Resources.HeatLossCalculation_Report; }
		}

		public override string ModuleShortName
		{
			get { return PublicResources.HeatLossCalculation_DisplayName; }
		}

		public override string ModuleLongName
		{
			get { return Resources.ModuleLongName; }
		}

		public override string Version
		{
			get { return null; }
		}

		public override ClusterDefinitionBase ClusterDefinition { get; }

		public override ReportTextResultsDefinitionBase ReportTextResultsDefinition { get; }
	}
}
