/*
 * Describes a view for configuring an output table. The caller pushes in the table configuration,
 * container levels, group definitions and member definitions through setters, and reads the user's
 * choices back through the two Selected properties. It answers the request and selection-change
 * events by calling the matching Allow methods, and Finished reports its outcome through a bool
 * argument.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IOutputTableConfiguratorView : IView
    {
        void SetTableConfiguration(TableConfiguration tableConfiguration);
        void SetContainerLevels(IEnumerable<KeyValuePair<Enum, string>> containerLevels);
        void SetGroupDefinitions(IEnumerable<GroupDefinitionBase> groupDefinitions);
        void SetGroupLevelVisibility(bool visible);
        event EventHandler<BoolEventArgs> Finished;
        void SetMemberDefinitions(IEnumerable<MemberDefinition> memberDefinitions);
        IEnumerable<MemberDefinition> SelectedMemberDefinitions { get; }
        IEnumerable<TableProperty> SelectedTableProperties { get; }
        event EventHandler AddPropertiesRequested;
        event EventHandler RemovePropertiesRequested;
        event EventHandler MovePropertiesLeftRequested;
        event EventHandler MovePropertiesRightRequested;
        /// <summary>
        /// Signals a change in the set that SelectedMemberDefinitions returns.
        /// </summary>
        event EventHandler SelectedMemberDefinitionsChanged;
        event EventHandler SelectedTablePropertiesChanged;
        void AllowAddProperties(bool allowed);
        void AllowRemoveProperties(bool allowed);
        void AllowMovePropertiesLeft(bool allowed);
        void AllowMovePropertiesRight(bool allowed);

        /// <summary>
        /// Raised when the view asks for a caption for a table property.
        /// </summary>
        event EventHandler<TablePropertyCaptionEventArgs> TablePropertyCaptionRequested;
    }
}
