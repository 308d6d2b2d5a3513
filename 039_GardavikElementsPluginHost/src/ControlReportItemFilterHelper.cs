/*
 * Watches report definitions of every kind but puts only control report definitions into the
 * framework item filter, as ControlReportItem objects; clearing removes the ControlReport
 * activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    using Gardavik.Plugin.Framework;

    internal class ControlReportItemFilterHelper : FrameworkItemFilterHelper<ReportDefinitionBase>
    {
        public ControlReportItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// Returning null for other report kinds is how they are skipped: the base Add drops null
        /// items before they reach the filter.
        /// </summary>
        protected internal override IFrameworkItem CreateFrameworkItem(ReportDefinitionBase definition)
        {
            return definition is ControlReportDefinitionBase controlReportDefinition
                ? new ControlReportItem(controlReportDefinition)
                : null;
        }

        /// <summary>
        /// Ids are taken from every removed report definition, including kinds that never produced
        /// an item here.
        /// </summary>
        protected internal override Guid GetDefinitionId(ReportDefinitionBase definition)
        {
            return definition.TypeId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.ControlReport);
        }
    }
}
