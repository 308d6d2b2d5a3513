/*
 * Sets up a hidden repeat cluster that repeats a heading text and a construction-layer table for
 * each construction supplied by the caller's function. The heading comes from
 * ConstructionHeaderTextDefinition, which pairs a text template from the resources with data
 * carrying the construction's name. The table is obtained from the module. The cluster is coupled
 * at construction level.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	public class ConstructionRepeatClusterDefinition : RepeatClusterDefinitionBase
	{
		public sealed override Guid TypeId { get; } = new Guid("920366CB-55C0-418D-812B-2D08147D1CAB");

		private readonly ConstructionHeaderTextDefinition _constructionHeaderTextDefinition;

		public sealed override CouplingSpecification CouplingSpecification { get; } =
			CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

		public ConstructionRepeatClusterDefinition(
			[NotNull] HeatLossCalculationModule module,
			Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc) : base(constructionsFunc)
		{
			// The module is needed to obtain the layer table, so a null module is rejected before
			// anything is created.
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			_constructionHeaderTextDefinition = new ConstructionHeaderTextDefinition();

			var constructionLayerTableDefinition =
				module.GetOrCreateTableDefinition(() => new ConstructionLayerTableDefinition(module));

			ClusterItem = new ClusterContent(constructionLayerTableDefinition);
		}

		public override string Caption => Resources.HeatLossCalculation_ConstructionRepeatCluster;

		/// <summary>
		/// Always reports a heading, and always with the same header definition created in the
		/// constructor.
		/// </summary>
		public override bool TryGetDataContainerHeadingDefinition(
			out FormattedTextDefinitionBase definition)
		{
			definition = _constructionHeaderTextDefinition;
			return true;
		}
	}

	[Layout(SuppressCaption = true,
		SuppressVisibilityChange = true,
		SuppressPositionChange = true)]
	public class ConstructionHeaderTextDefinition : FormattedTextDefinitionBase
	{
		public override string Caption => Resources.HeatLossCalculation_ConstructionHeader;

		public override byte[] GetText(DataContainerContext dataContainerContext)
		{
			return Resources.ConstructionHeaderText;
		}

		private class DataWrapper
		{
			public string Name { get; set; }
		}

		/// <summary>
		/// The wrapper's Name is the ToString result of the last ConstructionBase in the context.
		/// </summary>
		public override object GetData(DataContainerContext dataContainerContext)
		{
			var construction = dataContainerContext.GetLastDataContainer<ConstructionBase>();
			return new DataWrapper { Name = construction.ToString() };
		}

		public override TextType TextType => TextType.Txt;

		public sealed override Guid TypeId { get; } = new Guid("E059A285-5566-4EBA-8E43-4C4AE61118C1");
	}
}
