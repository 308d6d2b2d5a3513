/*
 * Defines a hidden table listing the layers of the nearest construction in the context. Its six
 * columns are read by reflection from the external construction-layer aspect definition: air gap
 * flag, thickness, heat resistance, heat conductivity, specific mass and specific heat. The row
 * source yields the construction's layers, or no rows when there is no construction or it reports
 * no layers. The coupling specification comes from the same aspect definition that supplies the
 * columns.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Icon(IconType = IconType.None)]
	[Visible(false)]
	[TableLayout(SuppressCaption = true,
		SuppressVisibilityChange = true,
		ContainerNameColumnWidth = 4.5,
		ContainerNameColumnWidthUnit = TypographyWidthUnit.Number)]
	public class ConstructionLayerTableDefinition : TableDefinitionBase
	{
		private readonly HeatLossCalculationModule _module;

		public ConstructionLayerTableDefinition(HeatLossCalculationModule module)
			: base(ConstructionLayersFunc, true)
		{
			_module = module;
			CouplingSpecification = AddConstructionLayerColumns();
		}

		private static IEnumerable<ConstructionLayerBase> ConstructionLayersFunc(DataContainerContext dataContainerContext)
		{
			var lastConstruction = dataContainerContext.GetLastDataContainer<ConstructionBase>();
			// The null check short-circuits, so TryGetLayers is only called on an existing
			// construction. A false result gives an empty array rather than null, so the table
			// simply has no rows.
			return lastConstruction != null && lastConstruction.TryGetLayers(out var constructionLayers)
				? constructionLayers
				: Array.Empty<ConstructionLayerBase>();
		}

		public override Guid TypeId => new Guid("21DF67F4-55B0-4102-A47E-7065E131B4B8");

		public override string Caption => Resources.HeatLossCalculation_ConstructionLayerData;

		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddConstructionLayerColumns()
		{
			var constructionLayerDefinition = _module.GetExternalDefinition<
				ConstructionLayerAspectDefinition>();

			Type constructionLayerDefinitionType = constructionLayerDefinition.DataType;

			// These property names are plain strings, checked only at run time. They must match
			// properties on the aspect definition's DataType, since Type.GetProperty returns null
			// for a name it cannot find.
			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("IsAirGap"), 0));

			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("Thickness"), 1));

			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("HeatResistance"), 2));

			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("HeatConductivity"), 3));

			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("SpecificMass"), 4));

			Columns.Add(new TableColumn(constructionLayerDefinition,
				constructionLayerDefinitionType.GetProperty("SpecificHeat"), 5));

			return constructionLayerDefinition.CouplingSpecification;
		}
	}
}
