/*
 * Supplies the per-item answers that the framework asks of an item method provider, here for
 * applied aspect items. Only three answers depend on the item: the workflow step, the icon type
 * and the visibility. All other queries report that nothing is available by returning false with
 * null outputs. The workflow step comes from the coupling level of the item definition's coupling
 * specification. The icon and the visibility come from the runtime type of the definition, through
 * extension methods on Type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class AppliedAspectItemMethodProvider : FrameworkItemMethodProviderBase<AppliedAspectItem>
    {
        #region FrameworkItemMethodProviderBase<AppliedAspectItem> Members

        /// <summary>
        /// Attempts to retrieve an optional workflow step given the specified item.
        /// </summary>
        public override bool TryGetWorkflowStep(AppliedAspectItem item, out WorkflowStep workflowStep)
        {
            // The null check comes before item.Definition is dereferenced, so a null item throws
            // here instead of being answered with false.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            bool result;
            // For example, a definition coupled at Project level returns true with
            // WorkflowStep.ProjectData. Every other listed level returns false.
            switch (item.Definition.CouplingSpecification.CouplingLevel)
            {
                case CouplingLevel.Project:
                    result = true;
                    workflowStep = WorkflowStep.ProjectData;
                    break;

                // These levels have no workflow step of their own, so they report
                // WorkflowStep.None. This assigns the out parameter on every path that does not
                // throw.
                case CouplingLevel.None:
                case CouplingLevel.Group:
                case CouplingLevel.Room:
                case CouplingLevel.BuildingPart:
                case CouplingLevel.Construction:
                case CouplingLevel.ConstructionLayer:
                    result = false;
                    workflowStep = WorkflowStep.None;
                    break;

                // A CouplingLevel value not listed above, such as an undefined number cast to the
                // enum, throws instead of being silently treated as having no step.
                default:
                    throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, item.Definition.CouplingSpecification.CouplingLevel));
            }

            return result;
        }

        /// <summary>
        /// Attempts to retrieve an optional module given the specified item.
        /// </summary>
        public override bool TryGetModule(AppliedAspectItem item, out ModuleBase module)
        {
            // The item is never read, so a null item also returns false without throwing.
            module = null;
            return false;
        }

        /// <summary>
        /// Attempts to retrieve an optional activation action given the specified item.
        /// </summary>
        public override bool TryGetActivationAction(AppliedAspectItem item, out Action action)
        {
            action = null;
            return false;
        }

        /// <summary>
        /// Attempts to retrieve an optional settings activation action given the specified item.
        /// </summary>
        public override bool TryGetSettingsActivationAction(AppliedAspectItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(AppliedAspectItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The lookup uses the definition's runtime type, not the item's type. Items whose
            // definitions share a type therefore get the same icon result.
            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(AppliedAspectItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Visibility also depends only on the definition's type.
            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, AppliedAspectItem item, out IFrameworkItem clone)
        {
            // Cloning is not offered, and the cluster configuration is ignored.
            clone = null;
            return false;
        }

        /// <summary>
        /// This reports that nothing was removed, whatever typeId is passed.
        /// </summary>
        public override bool RemoveFrameworkItem(Guid typeId)
        {
            return false;
        }

        /// <summary>
        /// Applied aspect items are never treated as output related.
        /// </summary>
        public override bool IsOutputRelated(AppliedAspectItem item)
        {
            return false;
        }

        #endregion
    }
}
