/*
 * Defines a hidden value-list table of reheat results for one room, built from a
 * ReheatRoomResultsDefinition2023 obtained from the module. AddRoomReheatResultsColumns adds
 * eighteen columns named after properties of that definition's data type and returns its
 * CouplingSpecification, which the constructor stores. The Visible attribute names
 * RoomReheatValueListIsVisible as the check. That check and the one in
 * RoomReheatAbsentTextDefinition never both return true for the same room.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false, "RoomReheatValueListIsVisible" )]
	[TableLayout( SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 12.5, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter )]
	public class RoomReheatValueListDefinition : TableDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "60E7FFD6-88E9-47C1-AA50-64F2FFE99F6D" );

		public RoomReheatValueListDefinition( ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc )
			: base( roomsFunc, false )
		{
			var reheatResultsDefinition = module.GetOrCreateResultDefinition( () => new ReheatRoomResultsDefinition2023() );

			CouplingSpecification = AddRoomReheatResultsColumns( reheatResultsDefinition );
		}

		public override string Caption => Resources.ReheatCaption2023;

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Compared with the envelope reheat table, this list adds RoomWithThermostatName,
		/// AreaReheat and PercentageReheat and leaves out EquivalentAreaInternalMass and
		/// ReheatColdSurfaces. The third argument rises from 0 to 9 in the order the columns are
		/// added. A name the data type lacks makes GetProperty return null.
		/// </summary>
		private CouplingSpecification AddRoomReheatResultsColumns( ReheatRoomResultsDefinition2023 definition )
		{
			var dataType = definition.DataType;

			Columns.Add( new TableColumn( definition, dataType.GetProperty( "OperationMode" ), 0 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ControlMode" ), 1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "RoomWithThermostatName" ), 1.5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "CoolingType" ), 1.7 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeResidential" ), 2 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeNonResidentialFree" ), 2.2 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeNonResidentialLimited" ), 2.4 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AirChangeType" ), 2.6 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ThermalMassTypeReheat" ), 2.8 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeResidential" ), 3 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeNonResidentialFree" ), 3.3 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeNonResidentialLimited" ), 3.6 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "SpecificReheat" ), 4 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AreaReheat" ), 5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "PercentageReheat" ), 6 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatPercentage" ), 7 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatReductionNightSetback" ), 8 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTotal" ), 9 ) );
			
			return definition.CouplingSpecification;
		}

		/// <summary>
		/// A room whose IsUnheatedOutsideThermalEnvelope holds any value hides the list. Otherwise
		/// the list shows only when the reheat result's IsUnheatedSpace is false. For example, a
		/// null value followed by IsUnheatedSpace true gives false here and true in the absent-text
		/// check.
		/// </summary>
		private static bool RoomReheatValueListIsVisible( DataContainerContext dataContainerContext )
		{
			var roomData = dataContainerContext.GetLastDataContainer<RoomBase>();
			var roomResults = roomData.GetResultData<HeatLossRoomResults2023>( dataContainerContext.CalculationProcess );

			if ( roomResults.IsUnheatedOutsideThermalEnvelope != null )
			{
				return false;
			}

			var reheatResults = roomData.GetResultData<ReheatRoomResults2023>( dataContainerContext.CalculationProcess );

			return !reheatResults.IsUnheatedSpace;
		}
	}
}
