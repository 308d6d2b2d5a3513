/*
 * Maps an ActivationType to a new user control that implements IModuleChildControl, creating a
 * fresh instance on every call. The caller owns the returned control; ModuleChildForm takes it in
 * its constructor, adds it to its Controls and docks it to fill the form. The method is virtual,
 * so a subclass can replace the mapping or return other controls.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// Factory to create user controls for child forms of plugin modules.
    /// </summary>
    internal class ModuleChildControlFactory
    {
        /// <summary>
        /// Creates the requested user control.
        /// </summary>
        /// <param name="activationType">Type of user control to create.</param>
        /// <returns>The requested user control.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the control is passed on to the child form, making this form responsible for disposing the control.")]
        public virtual IModuleChildControl CreateModuleChildControl(ActivationType activationType)
        {
            // Each case returns a new object, so two calls with the same type never share a
            // control. Adding an ActivationType value needs a case here, or that value reaches the
            // default branch.
            switch (activationType)
            {
                case ActivationType.AppliedAspect:
                    return new ProjectDataControl();
                case ActivationType.AspectTemplates:
                    return new ModuleAspectTemplatesUserControl();
                case ActivationType.ControlReport:
                    return new ModuleControlReportUserControl();
                case ActivationType.FormattedReport:
                    return new FormattedReportUserControl();
                case ActivationType.Groups:
                    return new GroupsPropertiesUserControl();
                case ActivationType.TableDefinition:
                    return new OutputTableDefinitionControl();
                // Editable and read-only table definitions are separate activation types with
                // separate control classes.
                case ActivationType.EditableTableDefinition:
                    return new EditableTableDefinitionControl();
                case ActivationType.TableConfiguration:
                    return new OutputTableConfigurationControl();
                case ActivationType.Column3DVisualization:
                    return new Column3DVisualizationControl();
                case ActivationType.FlowVisualization:
                    return new FlowVisualizationControl();
                case ActivationType.ClusterDefinition:
                    return new ClusterDefinitionControl();
                case ActivationType.ClusterConfiguration:
                    return new ClusterConfigurationControl();
                // Any value without a case, including undefined enum values, throws
                // ArgumentOutOfRangeException carrying the rejected value.
                default:
                    throw new ArgumentOutOfRangeException(nameof(activationType), activationType, null);
            }
        }
    }
}
