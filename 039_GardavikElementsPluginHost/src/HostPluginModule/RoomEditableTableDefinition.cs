/*
 * Defines an editable room table whose columns are the room number and room name properties of the
 * module's room aspect data, and whose coupling is that aspect's coupling.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[TableLayout( AllowEdit = true, SuppressContainerColumns = true )]
	[Icon( IconType = ComponentModel.DataAnnotations.IconType.EditableTable )]
	public class RoomEditableTableDefinition : TableDefinitionBase
	{
		private readonly ModuleBase _module;

		/// <inheritdoc />
		public override Guid TypeId { get; } = new( "0AC3CA21-4599-4EDA-8213-3E3FE1C1EB8E" );

		public RoomEditableTableDefinition( ModuleBase module )
		{
			_module = module;
			// _module must be assigned first, because AddDataColumns reads it.
			CouplingSpecification = AddDataColumns();
		}

		/// <inheritdoc />
		public override String Caption => Resources.RoomEditableTableCaption;

		/// <inheritdoc />
		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddDataColumns()
		{
			var aspectDefinition = _module.GetOrCreateAspectDefinition<RoomEditableAspectDefinition>();
			Type editableDataType = aspectDefinition.DataType;
			// Properties are found by name on the aspect's data type, and Type.GetProperty returns
			// null for a missing name. The third argument sets the column order, number first and
			// name second.
			Columns.Add( new TableColumn( aspectDefinition, editableDataType.GetProperty( nameof( RoomEditableData.ContainerTagNumber ) )!, 0 ) );
			Columns.Add( new TableColumn( aspectDefinition, editableDataType.GetProperty( nameof( RoomEditableData.ContainerName ) )!, 1 ) );
			return aspectDefinition.CouplingSpecification;
		}
	}
}
