/*
 * Abstract base for hidden building-part tables. The rows come from the supplied function over the
 * data container context, and the constructor fills the column list from two sources. Three
 * descriptive columns come from the building part aspect definition obtained from the module.
 * Seven result columns come from the building part results definition. The table's coupling
 * specification is taken from that aspect definition, so the table couples at whatever level the
 * aspect uses.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[IconAttribute(IconType = IconType.None)]
	[VisibleAttribute(false)]
	[TableLayout(SuppressContainerColumns = true, UseShortColumnHeaders = true)]
	public abstract class BuildingPartTableDefinitionBase : TableDefinitionBase
	{
		private readonly HeatLossCalculationModule _module;

		/// <summary>
		/// The module field must be set before the two column helpers run, because both read it.
		/// The aspect helper also supplies the value for the getter-only CouplingSpecification
		/// property.
		/// </summary>
		protected BuildingPartTableDefinitionBase(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(buildingPartsFunc, false)
		{
			_module = module;
			CouplingSpecification = AddBuildingPartAspectColumns();
			AddBuildingPartResultsColumns();
		}

		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddBuildingPartAspectColumns()
		{
			var buildingPartAspectDefinition = _module.GetExternalDefinition<BuildingPartAspectDefinition>();
			var aspectType = buildingPartAspectDefinition.DataType;
			// Properties are looked up by name on the data type, so renaming a property there
			// needs the same string changed here.
			Columns.Add(new TableColumn(buildingPartAspectDefinition, aspectType.GetProperty("ConstructionName"), 0));
			Columns.Add(new TableColumn(buildingPartAspectDefinition, aspectType.GetProperty("BuildingPartType"), 1));
			Columns.Add(new TableColumn(buildingPartAspectDefinition, aspectType.GetProperty("Orientation"), 2));
			return buildingPartAspectDefinition.CouplingSpecification;
		}

		private void AddBuildingPartResultsColumns()
		{
			var buildingPartResultsDefinition = _module.GetOrCreateResultDefinition<BuildingPartResultsDefinition>(
				() => new BuildingPartResultsDefinition());
			var resultType = buildingPartResultsDefinition.DataType;
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("Area"), 5));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("UEquivalentValue"), 6));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("ThermalBridgeHeatConduction"), 7));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("AdjacentTemperature"), 8));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("TemperatureGradient"), 9));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("CorrectionFactor"), 10));
			Columns.Add(new TableColumn(buildingPartResultsDefinition, resultType.GetProperty("Transmission"), 11));
		}
	}
}
