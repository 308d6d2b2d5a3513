/*
 * Supplies framework-item behaviour for aspect template items. The workflow step comes from the
 * definition's coupling level and template flag, while the icon and visibility come from the
 * definition's runtime type. Module lookup, activation actions, cloning, removal and output
 * relation are all declined by returning false, with null for any out value. The methods share no
 * state and can be called in any order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    [SuppressMessage("ReSharper", "UnusedVariable")]
    [ExcludeFromCodeCoverage]
    internal class AspectTemplatesItemMethodProvider : FrameworkItemMethodProviderBase<AspectTemplatesItem>
    {
        /// <summary>
        /// Worked cases: a template definition at Room level returns true with Templates. A
        /// non-template definition at Room level returns false with None. A Group-level definition
        /// returns false with None whatever its template flag.
        /// </summary>
        public override bool TryGetWorkflowStep(AspectTemplatesItem item, out WorkflowStep workflowStep)
        {
            if (item == null)
            {
                // The null check runs before the definition is read, so a null item fails with
                // this exception and not with a null reference.
                throw new ArgumentNullException(nameof(item));
            }

            bool success;
            AspectDefinitionBase moduleAspect = item.Definition;
            // The coupling level is read from the definition's coupling specification, so the step
            // depends only on the definition and not on other data in the item.
            CouplingLevel couplingLevel = moduleAspect.CouplingSpecification.CouplingLevel;
            // Group and None levels never give a step; other known levels give one only for
            // template definitions, and any unknown level throws so new enum values are not
            // silently ignored.
            switch (couplingLevel)
            {
                case CouplingLevel.Group:
                case CouplingLevel.None:
                    success = false;
                    workflowStep = WorkflowStep.None;
                    break;
                case CouplingLevel.Room:
                case CouplingLevel.BuildingPart:
                case CouplingLevel.Construction:
                case CouplingLevel.ConstructionLayer:
                    if (moduleAspect.IsTemplate)
                    {
                        success = true;
                        workflowStep = WorkflowStep.Templates;
                    }
                    else
                    {
                        success = false;
                        workflowStep = WorkflowStep.None;
                    }
                    break;
                // Project-level templates lead to the Resources step instead of Templates.
                case CouplingLevel.Project:
                    if (moduleAspect.IsTemplate)
                    {
                        success = true;
                        workflowStep = WorkflowStep.Resources;
                    }
                    else
                    {
                        success = false;
                        workflowStep = WorkflowStep.None;
                    }
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Properties.Resources.Exception_ValueNotHandled,
                            couplingLevel));
            }

            return success;
        }

        /// <summary>
        /// Every item reports no module, with a null out value.
        /// </summary>
        public override bool TryGetModule(AspectTemplatesItem item, out ModuleBase module)
        {
            module = null;
            return false;
        }

        /// <summary>
        /// No activation action exists for these items, so callers get false and a null action.
        /// </summary>
        public override bool TryGetActivationAction(AspectTemplatesItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetSettingsActivationAction(AspectTemplatesItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(AspectTemplatesItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // The lookup is keyed on the definition's runtime type, so every item whose definition
            // is of the same type gets the same icon.
            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(AspectTemplatesItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Visibility is decided per definition type, like the icon above.
            return item.Definition.GetType().GetIsVisible();
        }

        /// <summary>
        /// Cloning is declined for every cluster configuration and item.
        /// </summary>
        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, AspectTemplatesItem item, out IFrameworkItem clone)
        {
            clone = null;
            return false;
        }

        /// <summary>
        /// Returns false for every type id.
        /// </summary>
        public override bool RemoveFrameworkItem(Guid typeId)
        {
            return false;
        }

        /// <summary>
        /// These items are never treated as output related.
        /// </summary>
        public override bool IsOutputRelated(AspectTemplatesItem item)
        {
            return false;
        }
    }
}
