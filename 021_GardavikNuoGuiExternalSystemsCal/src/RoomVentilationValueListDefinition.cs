/*
 * Defines a hidden value-list table with two ventilation temperatures per room, taken by property
 * name from a VentilationLossRoomResultsDefinition2023 that the module supplies. The definition's
 * CouplingSpecification becomes this table's own. RoomVentilationClusterDefinition places it first
 * in its row, before the ventilation loss text.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false )]
	[TableLayout( SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true, SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 12.5, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter )]
	public class RoomVentilationValueListDefinition : TableDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "CB081A6C-F6A0-4296-95D8-6BE64C343E77" );

		public RoomVentilationValueListDefinition( ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc )
			: base( roomsFunc, false )
		{
			// Uses the generic overload without a factory, as the project conditions table does.
			var roomResultsDefinition = module.GetOrCreateResultDefinition<VentilationLossRoomResultsDefinition2023>();

			CouplingSpecification = AddResultsColumns( roomResultsDefinition );
		}

		public override string Caption => Resources.VentilationCaption;

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// The order values 0 and 1 follow the order in which the columns are added. A property
		/// name that the data type lacks makes GetProperty return null, so these strings must track
		/// the result type's properties.
		/// </summary>
		private CouplingSpecification AddResultsColumns( VentilationLossRoomResultsDefinition2023 definition )
		{
			var dataType = definition.DataType;

			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReturnAirToHeatRecoveryTemperature" ), 0 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AirTemperatureAfterHeatRecovery" ), 1 ) );

			return definition.CouplingSpecification;
		}
	}
}
