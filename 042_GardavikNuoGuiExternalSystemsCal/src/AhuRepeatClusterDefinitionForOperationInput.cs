/*
 * Defines a repeat cluster that lays out, for each container returned by the ahusFunc handed to
 * the base class, one row holding a weekday AHU operation table followed by an explanation text.
 * The constructor reads the module's external AHU group definition to build the coupling
 * specification. It then gives the table a delegate that, for the current context, picks the
 * weekday groups belonging to the current AHU group. No heading is produced per data container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false)]
	public class AhuRepeatClusterDefinitionForOperationInput : RepeatClusterDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("17139E28-A43E-4B68-970A-9638B6B1ADEE");

		public AhuRepeatClusterDefinitionForOperationInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc) : base(ahusFunc)
		{
			// Checked before the first module call, so a null module fails with
			// ArgumentNullException instead of failing inside GetExternalDefinition.
			if (module == null)
			{
				throw new ArgumentNullException(nameof(module));
			}
			HostPluginModule.AhuGroupDefinition ahuGroupDefinition = module.GetExternalDefinition<HostPluginModule.AhuGroupDefinition>();
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);
			WeekDayAhuOperationTableDefinition weekDayAhuOperationTableDefinition = new WeekDayAhuOperationTableDefinition(module.GetOrCreateResultDefinition(() => new WeekDayAhuOperationResultsDefinition(module)), delegate(DataContainerContext dataContainerContext)
			{
				AhuWeekDayGroupDefinition groupDefinition = module.GetOrCreateGroupDefinition<AhuWeekDayGroupDefinition>();
				// Runs per data container context, not at construction. The && chain only parses
				// the tag for groups whose definition id matches, and Guid.Parse throws on a
				// matching group whose tag is not a GUID. The group must also carry
				// WeekDayAhuOperationData for the current calculation process.
				return from x in module.Host.Groups
					where x.GroupDefinitionId == groupDefinition.TypeId && AhuWeekDayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId && x.GetResultData<WeekDayAhuOperationData>(dataContainerContext.CalculationProcess) != null
					select x;
			});
			WeekDayAhuOperationExplanationTextDefinition definition = new WeekDayAhuOperationExplanationTextDefinition();
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			// ClusterItem holds the same layer instance, so the items added below still appear in
			// it.
			base.ClusterItem = clusterLayer;
			clusterLayer.Items.Add(new ClusterContent(weekDayAhuOperationTableDefinition));
			clusterLayer.Items.Add(new ClusterContent(definition));
		}

		public override string Caption => Resources.AhuOperationCaption;

		/// <summary>
		/// Returning false with a null definition tells the caller to render no heading for each
		/// repeated AHU.
		/// </summary>
		public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
		{
			definition = null;
			return false;
		}

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
