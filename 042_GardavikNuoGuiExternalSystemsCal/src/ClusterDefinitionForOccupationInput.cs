/*
 * Defines a single, non-repeating cluster for occupation input. It shows an explanation text and
 * then a weekday occupation table in one row layer. The table's delegate selects project-wide
 * weekday groups of the ProjectWeekDayGroupDefinition type that carry WeekDayOccupationData for
 * the current calculation process. Because those groups are not coupled to a container, the result
 * does not depend on which container the context ends with.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false)]
	public class ClusterDefinitionForOccupationInput : ClusterDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("9BA3AE96-99BB-4AFF-8A33-D29F7A873E24");

		public ClusterDefinitionForOccupationInput([NotNull] ModuleBase module)
		{
			if (module == null)
			{
				throw new ArgumentNullException(nameof(module));
			}
			WeekDayOccupationTableDefinition weekDayOccupationTableDefinition = new WeekDayOccupationTableDefinition(module.GetOrCreateResultDefinition(() => new WeekDayOccupationResultsDefinition(module)), delegate(DataContainerContext dataContainerContext)
			{
				ProjectWeekDayGroupDefinition projectWeekDayGroupDefinition = module.GetOrCreateGroupDefinition<ProjectWeekDayGroupDefinition>();
				// Unlike the AHU and room queries, there is no tag comparison here: every project
				// weekday group with occupation data is returned.
				return from x in module.Host.Groups
					where x.GroupDefinitionId == projectWeekDayGroupDefinition.TypeId && x.GetResultData<WeekDayOccupationData>(dataContainerContext.CalculationProcess) != null
					select x;
			});
			WeekDayOccupationExplanationTextDefinition definition = new WeekDayOccupationExplanationTextDefinition();
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			base.ClusterItem = clusterLayer;
			// The text is added before the table, the reverse of the AHU, room-operation and
			// counting-hours clusters.
			clusterLayer.Items.Add(new ClusterContent(definition));
			clusterLayer.Items.Add(new ClusterContent(weekDayOccupationTableDefinition));
		}

		public override string Caption => Resources.OccupationCaption;
	}
}
