/*
 * Defines a hidden value-list table of project-level heat loss conditions. The constructor obtains
 * a ProjectConditionsResultsDefinition2023 from the module, adds three columns taken by property
 * name from its data type, and adopts that definition's CouplingSpecification as its own.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	[TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 8, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
	public class ProjectConditionsValueListDefinition2023 : TableDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "0653BB32-39DB-482E-9129-56C4C667C5FF" );

		public override string Caption => Resources.Caption_HeatLossConditions;

		/// <summary>
		/// No row function is passed, unlike the room and envelope tables, so the base class's
		/// parameterless constructor runs implicitly.
		/// </summary>
		public ProjectConditionsValueListDefinition2023( ModuleBase module )
		{
			// Uses the generic overload with no factory lambda.
			var projectResultsDefinition = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition2023>();
			CouplingSpecification = AddProjectConditionsResultsColumns( projectResultsDefinition );
		}

		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddProjectConditionsResultsColumns( ProjectConditionsResultsDefinition2023 definition )
		{
			var dataType = definition.DataType;

			Columns.Add( new TableColumn( definition, dataType.GetProperty( "CalculationMethod" ), 0 ) );
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "CalculationDetail" ), 1 ) );	
			Columns.Add( new TableColumn( definition, dataType.GetProperty( "UValueWindowCalculationType" ), 2 ) );

			return definition.CouplingSpecification;
		}
	}
}
