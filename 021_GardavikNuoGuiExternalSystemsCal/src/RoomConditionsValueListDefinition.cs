/*
 * Defines a hidden value-list table of per-room heat loss conditions. The constructor takes a
 * HeatLossRoomResultsDefinition2023 from the module. AddRoomConditionsResultsColumns then adds
 * seventeen columns named after properties of its data type, and the definition's
 * CouplingSpecification is adopted for this table. Rows come from the room function handed to the
 * base constructor.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false )]
	[TableLayout( SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 12.5, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter )]
	public class RoomConditionsValueListDefinition : TableDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "59079C54-8928-42D8-9098-1A01BCC1CFC2" );

		public RoomConditionsValueListDefinition( ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc )
			: base( roomsFunc, false )
		{
			var roomResultsDefinition = module.GetOrCreateResultDefinition( () => new HeatLossRoomResultsDefinition2023() );

			CouplingSpecification = AddRoomConditionsResultsColumns( roomResultsDefinition );
		}

		public override string Caption => Resources.Caption_HeatLossConditions;

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Property names are looked up as strings with Type.GetProperty, which yields null for a
		/// name the data type lacks. Renaming a result property therefore means changing the
		/// matching string here.
		/// </summary>
		private CouplingSpecification AddRoomConditionsResultsColumns( HeatLossRoomResultsDefinition2023 definition )
		{
			Type dataType = definition.DataType;

			// The third argument starts at -1 for IssoPublication and rises with each added column
			// up to 3, using fractional steps such as 0.01, 0.03 and 0.1 between whole numbers.
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "IssoPublication" ), -1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "RoomType" ), 0 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "UsageFunction" ), 0.01 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "DetailedUsageFunction" ), 0.03 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "IsUnheatedOutsideThermalEnvelope" ), 0.1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "UsageArea" ), 0.2 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NetVolumeNen2580" ), 0.3 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "VentilationSystem" ), 0.4 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "VentilationSystemType" ), 0.6 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "HeatingSystemType" ), 1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "HeatingSystemTypeIsso57" ), 1.5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "DesignTemperature" ), 2 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "CorrectionFactor" ), 2.1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "PersonalInfluenceTemperatureRise" ), 2.3 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AirTemperature" ), 2.5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AirCirculationReductionFactor" ), 2.7 ) );
			// IsOutsideThermalEnvelope is added last, at 3, apart from
			// IsUnheatedOutsideThermalEnvelope at 0.1.
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "IsOutsideThermalEnvelope" ), 3 ) );

			return definition.CouplingSpecification;
		}
	}
}
