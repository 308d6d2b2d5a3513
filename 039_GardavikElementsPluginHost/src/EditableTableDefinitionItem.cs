/*
 * Table definition item that reports the EditableTableDefinition activation type and otherwise
 * behaves exactly like its base item.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class EditableTableDefinitionItem : TableDefinitionItem
    {
        public EditableTableDefinitionItem(TableDefinitionBase definition)
            : base(definition)
        {
            // Nothing to do here
        }

        public override ActivationType ActivationType
        {
            get { return ActivationType.EditableTableDefinition; }
        }
    }
}
