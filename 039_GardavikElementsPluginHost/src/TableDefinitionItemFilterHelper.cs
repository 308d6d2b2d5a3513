/*
 * Mirrors table definitions into the framework item filter, choosing the kind of item for each
 * definition by whether it allows editing; removal goes by TypeId.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.Plugin.Framework;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    internal class TableDefinitionItemFilterHelper : FrameworkItemFilterHelper<TableDefinitionBase>
    {
        public TableDefinitionItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// For example, a definition whose GetAllowEdit returns true becomes an
        /// EditableTableDefinitionItem, and one returning false becomes a TableDefinitionItem.
        /// </summary>
        protected internal override IFrameworkItem CreateFrameworkItem(TableDefinitionBase definition)
        {
            if (!definition.GetAllowEdit())
            {
                return new TableDefinitionItem(definition);
            }

            return new EditableTableDefinitionItem(definition);
        }

        protected internal override Guid GetDefinitionId(TableDefinitionBase definition)
        {
            return definition.TypeId;
        }

        /// <summary>
        /// Both the TableDefinition and the EditableTableDefinition activation types are removed
        /// before a reset re-adds the definitions.
        /// </summary>
        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.TableDefinition);
            this.FrameworkItemFilter.Remove(ActivationType.EditableTableDefinition);
        }
    }
}
