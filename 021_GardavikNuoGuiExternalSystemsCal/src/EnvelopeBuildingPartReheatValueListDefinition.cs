/*
 * Defines a hidden value-list table that shows reheat results for envelope building parts. The
 * constructor gets an EnvelopeBuildingPartResultsDefinition from the module. AddResultsColumns
 * then adds seventeen columns, each read by property name from that definition's data type, and
 * returns the definition's CouplingSpecification, which becomes this table's own. Rows come from
 * the function passed to the base constructor.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false )]
	[TableLayout( SuppressContainerColumns = true, ShowAsValueList = true, TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Centimeter, TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter )]
	public class EnvelopeBuildingPartReheatValueListDefinition : TableDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "3C71457B-5197-480F-96AD-A23B9F508C21" );

		public EnvelopeBuildingPartReheatValueListDefinition( ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> envelopeBuildingPartsFunc )
			: base( envelopeBuildingPartsFunc, false )
		{
			// The factory lambda passes the module on to the results definition. The room tables
			// in this namespace build theirs without arguments.
			var envelopeBuildingPartResultsDefinition = module.GetOrCreateResultDefinition( () => new EnvelopeBuildingPartResultsDefinition( module ) );

			// CouplingSpecification is a get-only auto-property, so this constructor assignment is
			// the only place it is set. It reuses the coupling of the results definition rather
			// than building a new one.
			CouplingSpecification = AddResultsColumns( envelopeBuildingPartResultsDefinition );
		}

		public override string Caption => Resources.ReheatCaption2023;

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Each column pairs the results definition with a property found through Type.GetProperty,
		/// which returns null when the type has no public property of that name. The strings must
		/// therefore match the data type's property names. The third argument rises in the order
		/// columns are added, and 14.5 sits between SpecificReheat at 14 and ReheatTotal at 15.
		/// </summary>
		private CouplingSpecification AddResultsColumns( EnvelopeBuildingPartResultsDefinition definition )
		{
			var dataType = definition.DataType;

			Columns.Add( new TableColumn( definition, dataType.GetProperty( "OperationMode" ), 0 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ControlMode" ), 1 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "CoolingType" ), 2 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeResidential" ), 3 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeNonResidentialFree" ), 4 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "NightSetbackTypeNonResidentialLimited" ), 5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "AirChangeType" ), 6 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ThermalMassTypeReheat" ), 7 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeResidential" ), 8 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeNonResidentialFree" ), 9 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTimeTypeNonResidentialLimited" ), 10 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "EquivalentAreaInternalMass" ), 11 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatReductionNightSetback" ), 12 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatColdSurfaces" ), 13 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "SpecificReheat" ), 14 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatPercentage" ), 14.5 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "ReheatTotal" ), 15 ) );
			
			return definition.CouplingSpecification;
		}
	}
}
