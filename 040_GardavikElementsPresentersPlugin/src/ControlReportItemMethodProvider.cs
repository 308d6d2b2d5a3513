/*
 * Answers framework queries for control report items. Every item is placed in the Results workflow
 * step and reported as output related. Its module is the single container that the injected report
 * definition filter returns for the item's definition. Activation, settings activation, cloning
 * and removal are not offered. The icon and the visibility come from the runtime type of the
 * item's definition.
 */
using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class ControlReportItemMethodProvider : FrameworkItemMethodProviderBase<ControlReportItem>
    {
        /// <summary>
        /// The filter is set in the constructor and never null-checked there, so a null filter only
        /// fails later, when TryGetModule uses it.
        /// </summary>
        private readonly ReportDefinitionFilter _reportDefinitionFilter;

        public ControlReportItemMethodProvider(ReportDefinitionFilter reportDefinitionFilter)
        {
            _reportDefinitionFilter = reportDefinitionFilter;
        }

        #region FrameworkItemMethodProviderBase<ControlReportItem> Members

        /// <summary>
        /// Attempts to retrieve an optional workflow step given the specified item.
        /// </summary>
        public override bool TryGetWorkflowStep(ControlReportItem item, out WorkflowStep workflowStep)
        {
            // The item is not inspected, so even a null item gets Results and true.
            workflowStep = WorkflowStep.Results;
            return true;
        }

        /// <summary>
        /// Attempts to retrieve an optional module given the specified item.
        /// </summary>
        public override bool TryGetModule(ControlReportItem item, out ModuleBase module)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Single() throws InvalidOperationException when the filter yields zero containers or
            // more than one. As a result this method never returns false: it either finds exactly
            // one module or throws.
            module = _reportDefinitionFilter.GetContainers(item.Definition).Single();
            return true;
        }

        /// <summary>
        /// Attempts to retrieve an optional activation action given the specified item.
        /// </summary>
        public override bool TryGetActivationAction(ControlReportItem item, out Action action)
        {
            action = null;
            return false;
        }

        /// <summary>
        /// Attempts to retrieve an optional settings activation action given the specified item.
        /// </summary>
        public override bool TryGetSettingsActivationAction(ControlReportItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(ControlReportItem item, out ComponentModel.DataAnnotations.IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The result depends on the definition's runtime type, so definitions of the same type
            // share an icon.
            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(ControlReportItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.Definition.GetType().GetIsVisible();
        }

        /// <summary>
        /// Cloning is not offered, and the cluster configuration is ignored.
        /// </summary>
        public override bool TryCloneFrameworkItem(NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterConfiguration clusterConfiguration, ControlReportItem item, out IFrameworkItem clone)
        {
            clone = null;
            return false;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            return false;
        }

        public override bool IsOutputRelated(ControlReportItem item)
        {
            // Every control report item counts as output related, regardless of its contents.
            return true;
        }

        #endregion
    }
}
