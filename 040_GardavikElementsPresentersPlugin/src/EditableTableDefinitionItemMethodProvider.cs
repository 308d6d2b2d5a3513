/*
 * A table definition method provider that sends every table definition item to the Properties
 * workflow step. It passes its dependencies straight to the base class and overrides only the step
 * lookup.
 */
using System.Collections.ObjectModel;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.Elements.Presenters.Plugin;

internal class EditableTableDefinitionItemMethodProvider : TableDefinitionItemMethodProvider
{
    public EditableTableDefinitionItemMethodProvider(TableDefinitionFilter tableDefinitionFilter,
                                                     UndoRedoArea undoRedoArea,
                                                     IProjectManager projectManager,
                                                     ReadOnlyObservableCollection<IFrameworkItem> items,
                                                     TableConfigurationFactory tableConfigurationFactory)
        : base(tableDefinitionFilter, undoRedoArea, projectManager, items, tableConfigurationFactory)
    {
    }

    /// <summary>
    /// Calls the base parameterless constructor, so none of the dependencies above are passed on.
    /// </summary>
    internal EditableTableDefinitionItemMethodProvider()
    {
    }

    /// <summary>
    /// Ignores the item. The lookup always succeeds and always yields WorkflowStep.Properties.
    /// </summary>
    public override bool TryGetWorkflowStep(TableDefinitionItem item, out WorkflowStep workflowStep)
    {
        workflowStep = WorkflowStep.Properties;
        return true;
    }
}
