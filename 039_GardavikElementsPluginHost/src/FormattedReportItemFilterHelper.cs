/*
 * Observes report definitions of all kinds and adds only the formatted ones to the framework item
 * filter as FormattedReportItem objects; clearing removes the FormattedReport activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    internal class FormattedReportItemFilterHelper : FrameworkItemFilterHelper<ReportDefinitionBase>
    {
        public FormattedReportItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// Non-formatted definitions yield null, which the base Add filters out; for example, a
        /// collection holding one formatted and one control report definition adds exactly one
        /// FormattedReportItem.
        /// </summary>
        protected internal override IFrameworkItem CreateFrameworkItem(ReportDefinitionBase definition)
        {
            return definition is FormattedReportDefinitionBase formattedReportDefinition
                ? new FormattedReportItem(formattedReportDefinition)
                : null;
        }

        protected internal override Guid GetDefinitionId(ReportDefinitionBase definition)
        {
            return definition.TypeId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.FormattedReport);
        }
    }
}
